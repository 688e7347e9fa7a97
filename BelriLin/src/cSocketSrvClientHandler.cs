/*
 * Serves one accepted TCP client of a framed XML request/response protocol. The constructor starts
 * an asynchronous receive, and ReadCallback rebuilds framed messages from the byte stream, checks
 * each XML payload against an embedded schema and handles it according to its type. A Connect
 * request authenticates the client, sets its event subscription and adopts the protocol version
 * from its header. Ping and GetCarEventImage are answered only after that, and only when their Key
 * matches the communication key. Replies and pushed car events go out through the Send overloads
 * as a header followed by a UTF-8 XML body. A protocol violation, a Close request, a remote
 * shutdown or a receive error raises ClientDisconnected, while Dispose sends Close to an
 * authenticated client before closing the socket.
 */
using CaldaZa;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace BelriLin
{
	/// <summary>
	/// Instances are touched both from the receive callback thread and by callers of Send or
	/// Dispose, and bDisposing is the only field marked volatile for that.
	/// </summary>
	internal class cSocketSrvClientHandler : IDisposable
	{
		/// <summary>
		/// Passed to Socket.Close as the number of seconds to wait for queued outgoing data before
		/// the socket closes.
		/// </summary>
		public const int SOCKET_CLOSE_TIMEOUTSEC = 5;
		protected Socket sockClient; // csak a csatlakoztatott kliens kommunikációjához
		/// <summary>
		/// This is the target of every BeginReceive. Its length also caps the frame size an
		/// unauthenticated client may announce, and ReadCallback reuses it to carry leftover bytes
		/// of a following message into the next loop pass.
		/// </summary>
		protected byte[] ayCommBuffer; // közös traffic buffer szerver és kliens irányba is
		/// <summary>
		/// Holds the bytes of the message being assembled, header included, and is cleared after
		/// each complete message.
		/// </summary>
		protected List<byte> lstReceivedDataWithHeader;
		/// <summary>
		/// Stays null until enough bytes for a header have arrived. It is reset to null once its
		/// message is handled, so the next bytes are parsed as a new header.
		/// </summary>
		protected cSocketSrvHeader oHeaderReceived;
		private IPEndPoint ipeClientEndpoint; // MI infók
		/// <summary>
		/// Both start at the current protocol version and are overwritten with the client's version
		/// on a successful Connect, so every later outgoing header repeats the version the client
		/// sent.
		/// </summary>
		private byte yProtocolVersionMajor;
		private byte yProtocolVersionMinor;
		/// <summary>
		/// Read on the receive callback thread; once it is set, ReadCallback neither re-arms the
		/// receive nor logs receive errors.
		/// </summary>
		private volatile bool bDisposing;
		private bool bClientRequestedClose;
		private cXMLHelper oXmlHelper;
		/// <summary>
		/// Shared by every handler instance; logging is skipped without notice while it is null.
		/// </summary>
		private static dlgIntf_Log onLog = null;

		/// <summary>
		/// Written into the Key of every outgoing message and compared with the Key of incoming
		/// Ping and GetCarEventImage requests.
		/// </summary>
		public string sCommunicationKey { get; private set; }
		public bool bAuthenticated { get; private set; }
		/// <summary>
		/// Set only by a successful Connect, from its EventSubscribe text.
		/// </summary>
		public ESocketSrvSubScribeEvent eSubscribeEvent { get; private set; }

		internal delegate void dlgClientDisconnectedEventHandler(cSocketSrvClientHandler sender, cClientDisconnectedEventArgs e);
		public event dlgClientDisconnectedEventHandler ClientDisconnected;
		public class cClientDisconnectedEventArgs
		{
			public string sRemoteIPAddress {
				get;
				internal set;
			}

			public int iRemotePort {
				get;
				internal set;
			}


			public DateTime dtEventTime {get; private set;}


			/// <summary>
			/// Stamps the event with the local current time.
			/// </summary>
			public cClientDisconnectedEventArgs(string pisRemoteIPAddress, int piiRemotePort) : this(DateTime.Now, pisRemoteIPAddress, piiRemotePort)
			{
			}

			public cClientDisconnectedEventArgs(DateTime pidtEventTime, string pisRemoteIPAddress, int piiRemotePort)
			{
				this.dtEventTime = pidtEventTime;
				this.sRemoteIPAddress = pisRemoteIPAddress;
				this.iRemotePort = piiRemotePort;
			}

			public override string ToString()
			{
				// Writes the time to the millisecond, followed by ';', the address, ':' and the
				// port.
				return string.Format("{0};{1}:{2}", this.dtEventTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), this.sRemoteIPAddress, this.iRemotePort);
			}
		}

		/// <summary>
		/// Subscriber exceptions are caught and logged so that a failing handler cannot escape into
		/// the receive callback.
		/// </summary>
		private void raiseClientDisconnectedEvent()
		{
			try {
				if (this.ClientDisconnected != null)
				{
					this.ClientDisconnected(this, new cClientDisconnectedEventArgs(this.ipeClientEndpoint.Address.ToString(), this.ipeClientEndpoint.Port));
				}
			} catch (Exception e) {
				log(string.Format("RSOSRV: failed to raise event `ClientDisconnected`. " + e.Message), eVC_LogLevel.SZR_Error);
			}
		}

		/// <summary>
		/// Replaces the log target for all instances, because the field is static.
		/// </summary>
		public static void SetOnLog(dlgIntf_Log pidlgOnLog)
		{
			onLog = pidlgOnLog;
		}

		private static void log(string pisMessage, eVC_LogLevel pieLogLevel)
		{
			if (onLog != null)
			{
				onLog(pisMessage, pieLogLevel);
			}
		}

		/// <summary>
		/// The receive loop starts before the constructor returns, so ReadCallback may run on
		/// another thread while the caller is still storing the new handler.
		/// </summary>
		public cSocketSrvClientHandler(ref Socket pisockClient, int piiDataBufferSize, string pisCommunicationKey)
		{
			sockClient = pisockClient;
			ayCommBuffer = new byte[piiDataBufferSize];
			sCommunicationKey = pisCommunicationKey;
			yProtocolVersionMajor = cSocketSrvHeader.HEADER_PROTOCOLVERMAJOR_CURRENT;
			yProtocolVersionMinor = cSocketSrvHeader.HEADER_PROTOCOLVERMINOR_CURRENT;
			bDisposing = false;
			bAuthenticated = false;
			bClientRequestedClose = false;
			oHeaderReceived = null;
			lstReceivedDataWithHeader = new List<byte>();
			oXmlHelper = new cXMLHelper();

			// MI elérhetőség
			ipeClientEndpoint = (IPEndPoint)pisockClient.RemoteEndPoint;

			try
			{
				this.sockClient.BeginReceive(this.ayCommBuffer, 0, this.ayCommBuffer.Length, SocketFlags.None, new AsyncCallback(ReadCallback),
					null);

			} catch (Exception e) {
				log(string.Format("RSOSRV client handler: data receive failed. {0}", e.Message), eVC_LogLevel.SZR_Error);
				raiseClientDisconnectedEvent();
			}
		}

		~cSocketSrvClientHandler()
		{
			Dispose();
		}

		/// <summary>
		/// bDisposing is set first so that a receive completing during shutdown is not re-armed. An
		/// authenticated client that has not asked to close is sent a Close message, with a 50 ms
		/// pause before the socket closes. Errors are swallowed, and finalization is suppressed in
		/// every case.
		/// </summary>
		public void Dispose() // do not overload or modify the output parameterlist!
		{
			try {
				try {
					bDisposing = true;
					if (sockClient != null) {
						if (bAuthenticated && !bClientRequestedClose) {
							// Client close request nélküli bontás esetén illene bontást kérni. Ha ez sikertelen, akkor bontjuk a socket-et és exceptiont is kapunk.
							sendClose();
							Thread.Sleep(50);
						}
						sockClient.Close(SOCKET_CLOSE_TIMEOUTSEC);
					}
				} catch {
					//nothing to do, cannot console log
				}
			} finally {
				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// Kliens végpont lekérdezése
		/// </summary>
		public IPEndPoint GetClientEndpoint()
		{
			return this.ipeClientEndpoint;
		}

		public string GetClientEndpointStr()
		{
			return string.Format("{0}:{1}", this.ipeClientEndpoint.Address, this.ipeClientEndpoint.Port);
		}

		/// <summary>
		/// The event's Key is overwritten with this handler's key before serializing. Serialization
		/// errors surface as an ApplicationException rather than as a false result.
		/// </summary>
		public bool Send(cSocketSrv_CarEvent pioEvent)
		{
			pioEvent.Key = this.sCommunicationKey;
			return Send(serializeObjectToXml(pioEvent));
		}

		public bool Send(string pisMessage)
		{
			// The header length is the UTF-8 byte count, not the character count: the message "é"
			// has Length 1 but announces 2 bytes.
			return Send(new cSocketSrvHeader(this.yProtocolVersionMajor, this.yProtocolVersionMinor, (uint)Encoding.UTF8.GetByteCount(pisMessage)), pisMessage);
		}

		/// <summary>
		/// Header and body go out in two blocking Send calls, and the body is skipped if the header
		/// fails or the message is empty. Socket errors are logged with the client endpoint and
		/// turned into a false result instead of an exception.
		/// </summary>
		public bool Send(cSocketSrvHeader pioHeader, string pisMessage)
		{
			bool bResult = true;

			byte[] ayHeader = pioHeader.ToByteArray();
			try {
				this.sockClient.Send(ayHeader, SocketFlags.None);
			} catch (SocketException sockEx) {
				bResult = false;
				log(string.Format("RSOSRV: a socket exception occured while sending header to client {0}. Socket error code: {1}. {2}", GetClientEndpointStr(), sockEx.ErrorCode, sockEx.Message), eVC_LogLevel.SZR_Error);
			} catch (Exception ex) {
				bResult = false;
				log(string.Format("RSOSRV: an exception occured while sending header to client {0}. {1}", GetClientEndpointStr(), ex.Message), eVC_LogLevel.SZR_Error);
			}
			if (bResult) {
				if (pisMessage.Length > 0) {
					try {
						this.sockClient.Send(Encoding.UTF8.GetBytes(pisMessage));
					} catch (SocketException sockEx) {
						bResult = false;
						log(string.Format("RSOSRV: a socket exception occured while sending payload to client {0}. Socket error code: {1}. {2}", GetClientEndpointStr(), sockEx.ErrorCode, sockEx.Message), eVC_LogLevel.SZR_Error);
					} catch (Exception ex) {
						bResult = false;
						log(string.Format("RSOSRV: an exception occured while sending payload to client {0}. {1}", GetClientEndpointStr(), ex.Message), eVC_LogLevel.SZR_Error);
					}
				}
			}

			return bResult;
		}

		/// <summary>
		/// The XmlSerializer is built for the runtime type, so derived message types serialize with
		/// their own members. Any failure is rethrown as an ApplicationException with the original
		/// as inner exception, and the writers are closed in finally either way.
		/// </summary>
		private string serializeObjectToXml(object pioSource)
		{
			string sResult;
			cXMLHelper.StringWriterWithEncoding swXml = null;
			XmlTextWriter xtwToSerialize = null;

			try {
				swXml = new cXMLHelper.StringWriterWithEncoding(Encoding.UTF8);
				xtwToSerialize = new XmlTextWriter(swXml);

				XmlSerializer xmlFormat = new XmlSerializer(pioSource.GetType());
				xmlFormat.Serialize(xtwToSerialize, pioSource);

				sResult = swXml.ToString();
			} catch (Exception ex) {
				throw new ApplicationException(string.Format("Failed to serialize object to xml. {0}", ex.Message), ex);
			} finally {
				if (xtwToSerialize != null) {
					xtwToSerialize.Close();
					xtwToSerialize = null;
				}
				if (swXml != null) {
					swXml.Dispose();
					swXml = null;
				}
			}

			return sResult;
		}

		/// <summary>
		/// The Pong, Close and Accept replies are built the same way: write the communication key,
		/// serialize, and frame the result with a header that carries the current protocol version
		/// and the UTF-8 byte length.
		/// </summary>
		private bool sendPong()
		{
			cSocketSrv_Pong oPong = new cSocketSrv_Pong();
			oPong.Key = this.sCommunicationKey;
			string sInnerMessage = serializeObjectToXml(oPong);
			return Send(new cSocketSrvHeader(this.yProtocolVersionMajor, this.yProtocolVersionMinor, (uint)Encoding.UTF8.GetByteCount(sInnerMessage)), sInnerMessage);
		}

		private bool sendClose()
		{
			cSocketSrv_Close oClose = new cSocketSrv_Close();
			oClose.Key = this.sCommunicationKey;
			string sInnerMessage = serializeObjectToXml(oClose);
			return Send(new cSocketSrvHeader(this.yProtocolVersionMajor, this.yProtocolVersionMinor, (uint)Encoding.UTF8.GetByteCount(sInnerMessage)), sInnerMessage);
		}

		private bool sendAccept()
		{
			cSocketSrv_Accept oAccept = new cSocketSrv_Accept();
			oAccept.Key = this.sCommunicationKey;
			string sInnerMessage = serializeObjectToXml(oAccept);
			return Send(new cSocketSrvHeader(this.yProtocolVersionMajor, this.yProtocolVersionMinor, (uint)Encoding.UTF8.GetByteCount(sInnerMessage)), sInnerMessage);
		}

		/// <summary>
		/// Builds the reject and sends it in one step.
		/// </summary>
		private bool sendReject(ESocketSrvRejectCode pieRejectCode, string pisReason)
		{
			return sendReject(createRejectMessage(pieRejectCode, pisReason));
		}
		private bool sendReject(cSocketSrv_Reject pioReject)
		{
			string sInnerMessage = serializeObjectToXml(pioReject);
			return Send(new cSocketSrvHeader(this.yProtocolVersionMajor, this.yProtocolVersionMinor, (uint)Encoding.UTF8.GetByteCount(sInnerMessage)), sInnerMessage);
		}

		/// <summary>
		/// The image bytes travel inside the XML body, and XmlSerializer writes a byte array as
		/// base64 text, so the announced length is larger than the raw image.
		/// </summary>
		private bool sendCarEventImage(cSocketSrv_CarEventImage pioCarEventImage)
		{
			string sInnerMessage = serializeObjectToXml(pioCarEventImage);
			return Send(new cSocketSrvHeader(this.yProtocolVersionMajor, this.yProtocolVersionMinor, (uint)Encoding.UTF8.GetByteCount(sInnerMessage)), sInnerMessage);
		}

		/// <summary>
		/// The Reason starts with the code name: InvalidRequest with "bad" gives "InvalidRequest:
		/// bad", while a null or empty reason gives just "InvalidRequest". RejectCode carries the
		/// enum's integer value.
		/// </summary>
		private cSocketSrv_Reject createRejectMessage(ESocketSrvRejectCode pieRejectCode, string pisReason)
		{
			cSocketSrv_Reject oReject = new cSocketSrv_Reject();
			oReject.Key = this.sCommunicationKey;
			oReject.RejectCode = (int)pieRejectCode;
			if (!string.IsNullOrEmpty(pisReason)) {
				oReject.Reason = string.Format("{0}: {1}", pieRejectCode.ToString(), pisReason);
			} else {
				oReject.Reason = pieRejectCode.ToString();
			}

			return oReject;
		}

		/// <summary>
		/// Copies the request's identifying fields into the reply so the client can match it to its
		/// request.
		/// </summary>
		private cSocketSrv_CarEventImage createCarEventImage(cSocketSrv_GetCarEventImage pioGetCarEventImage, byte[] piayImage)
		{
			cSocketSrv_CarEventImage oCarEventImage = new cSocketSrv_CarEventImage();
			oCarEventImage.Image = piayImage;
			oCarEventImage.Key = this.sCommunicationKey;
			oCarEventImage.EventFinished = pioGetCarEventImage.EventFinished;
			oCarEventImage.ImageIndex = pioGetCarEventImage.ImageIndex;
			oCarEventImage.SpotID = pioGetCarEventImage.SpotID;
			oCarEventImage.TransactionID = pioGetCarEventImage.TransactionID;

			return oCarEventImage;
		}

		/// <summary>
		/// Only credentials whose rights equal Admin are accepted. Unknown users, any other rights
		/// and any exception from the lookup all give false.
		/// </summary>
		private bool checkAuthentication(cSocketSrv_Connect pioConnect)
		{
			bool bResult = false;

			try {
				int iOutUserRights;
				if (cCommons.GetUserRight(pioConnect.LoginName, pioConnect.Password, out iOutUserRights)) {
					bResult = (iOutUserRights == (int)EUserRight.Admin);
				} else {
					bResult = false;
				}

			} catch (Exception ex) {
				bResult = false;
				log(string.Format("RSOSRV: failed to authenticate user (client: {0}). {1}", GetClientEndpointStr(), ex.Message), eVC_LogLevel.SZR_Error);
			}

			return bResult;
		}

		/// <summary>
		/// On true, pooEventImage is set and pooReject is null. On false, pooReject gives the
		/// reason and pooEventImage is null. Any exception is turned into an OtherError reject
		/// carrying the exception message.
		/// </summary>
		private bool findCarEventImage(cSocketSrv_GetCarEventImage pioRequest, out cSocketSrv_CarEventImage pooEventImage, out cSocketSrv_Reject pooReject)
		{
			bool bCarEventImageFound = false;
			pooReject = null;
			pooEventImage = null;

			System.Data.DataTable oCarEvents = null;

			try {
				// The window covers the whole second of EventFinished because the format drops
				// fractions: 08:26:01.538 selects opening times from '08:26:01' inclusive to
				// '08:26:02' exclusive.
				string sCarEventQuery = "select evn_ID, evn_FileName from tblEvent where spt_ID = {0} and evn_OpeningDate >= '{1}' and evn_OpeningDate < '{2}'";
				// json dátumformátum: "2020-09-03T08:26:01.538+02:00",
				string sExecQuery = string.Format(sCarEventQuery, pioRequest.SpotID, pioRequest.EventFinished.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), pioRequest.EventFinished.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
				Exception ex;
				if (CDBInterface.ExecSQLCommandToDataTable(sExecQuery, out oCarEvents, out ex))
				{
					// Only the first returned row is used when several events opened within the
					// same second.
					if (oCarEvents.Rows.Count > 0) {
						// Az ANPR file megkeresése
						if (!Convert.IsDBNull(oCarEvents.Rows[0]["evn_FileName"])) {
							// Kamera fájlok olvasása
							List<byte[]> lstCamImages = getCameraImages(oCarEvents.Rows[0]["evn_FileName"].ToString());
							// Index 0 is the ANPR image and higher indexes are the extra camera
							// files. An index at or beyond the count is reported as a bad
							// parameter unless no file was found at all. A negative index throws
							// from the list and ends as OtherError through the catch.
							if (pioRequest.ImageIndex < lstCamImages.Count) {
								pooEventImage = createCarEventImage(pioRequest, lstCamImages[pioRequest.ImageIndex]);

								bCarEventImageFound = true;
							} else {
								if (lstCamImages.Count > 0) {
									pooReject = createRejectMessage(ESocketSrvRejectCode.InvalidParameterImageIndex, "Invalid parameter: ImageIndex.");
								} else {
									pooReject = createRejectMessage(ESocketSrvRejectCode.OtherError, "ANPR image file does not exist.");
								}
							}
						} else {
							pooReject = createRejectMessage(ESocketSrvRejectCode.OtherError, "ANPR image field is null.");
						}
					} else {
						pooReject = createRejectMessage(ESocketSrvRejectCode.EventNotFound, "Event not found.");
					}
				} else {
					pooReject = createRejectMessage(ESocketSrvRejectCode.OtherError, "Event query failed (database error).");
					// Logs the database exception message when one was returned, otherwise the
					// query text.
					log(string.Format("RSOSRV: event query failed (findCarEvent)! `{0}`", (ex != null ? ex.Message : sExecQuery)), eVC_LogLevel.SZR_Error);
				}
			} catch (Exception ex) {
				pooEventImage = null;
				pooReject = createRejectMessage(ESocketSrvRejectCode.OtherError, ex.Message);
			} finally {
				if (oCarEvents != null) {
					oCarEvents.Dispose();
					oCarEvents = null;
				}
			}

			return bCarEventImageFound;
		}

		/// <summary>
		/// Returns an empty list when the ANPR file is missing. Otherwise the ANPR bytes come
		/// first, followed by each file in the same folder named after it with a '-' suffix and the
		/// same extension: for "ANPR.jpg" the pattern is "ANPR-*.jpg". The extra files keep the
		/// order Directory.GetFiles returns them in.
		/// </summary>
		private List<byte[]> getCameraImages(string pisANPRFileName)
		{
			List<byte[]> lstResult = new List<byte[]>();

			if (File.Exists(pisANPRFileName)) {
				lstResult.Add(File.ReadAllBytes(pisANPRFileName)); // ANPR feltétlenül kell legyen!

				string sCamXFolder = Path.GetDirectoryName(pisANPRFileName);
				string sCamXSearchPattern = string.Format("{0}{1}*{2}", Path.GetFileNameWithoutExtension(pisANPRFileName), "-" /* pl.: ANPR-2 */, Path.GetExtension(pisANPRFileName));
				string[] sCamXFileNames = Directory.GetFiles(sCamXFolder, sCamXSearchPattern, SearchOption.TopDirectoryOnly);
				foreach (string filename in sCamXFileNames) {
					// The case-insensitive comparison keeps the ANPR file from being added twice.
					if (string.Compare(filename, pisANPRFileName, true) != 0) {
						lstResult.Add(File.ReadAllBytes(filename));
					}
				}
			}

			return lstResult;
		}

		// Data has arrived from client
		protected virtual void ReadCallback(IAsyncResult ar)
		{
			// Each completed receive appends its bytes to the message list, then handles as many
			// complete messages as the list holds before re-arming the receive.
			// GetDataLength(true) serves as the full frame size including the header, so a frame
			// is complete once that many bytes are buffered.
			bool bToDisconnect = false;
			bool bRepeat = true;

			try {
				// A read of zero bytes means the peer has shut down the connection, and it leads
				// straight to a disconnect.
				int iBytesRead = sockClient.EndReceive(ar);

				if (iBytesRead > 0) {
					// Each pass appends the first iBytesRead bytes of ayCommBuffer. Passes after
					// the first take those bytes from leftover data copied back into the buffer,
					// not from the socket.
					while (bRepeat) {
						bRepeat = false;

						lstReceivedDataWithHeader.AddRange(ayCommBuffer.Take(iBytesRead));

						byte[] ayHeaderData = null;

						// Header
						if (oHeaderReceived == null) {
							// Parsing waits until at least HEADER_SIZE bytes are buffered; a
							// partial header stays in the list until the next receive.
							if (lstReceivedDataWithHeader.Count >= cSocketSrvHeader.HEADER_SIZE) {
								ayHeaderData = lstReceivedDataWithHeader.ToArray();
								try {
									oHeaderReceived = cSocketSrvHeader.Parse(ayHeaderData);
									// Before authentication, a frame larger than ayCommBuffer is
									// refused outright, which limits how much a client that has
									// not connected can make the handler buffer.
									if (!bAuthenticated && oHeaderReceived != null && oHeaderReceived.GetDataLength(true) > ayCommBuffer.Length) {
										bToDisconnect = true;
										log(string.Format("RSOSRV header: data length exceeds the buffer size for unauthenticated client. Client: {0}.", GetClientEndpointStr()), eVC_LogLevel.SZR_Error);
									}
								} catch (Exception ex) {
									bToDisconnect = true;
									log(string.Format("Failed to parse RSOSRV header due to the following error: {0} Header data: `{1}`.", ex.Message, BitConverter.ToString(ayHeaderData)), eVC_LogLevel.SZR_Error);
								}
							}
						}

						// Payload
						if (!bToDisconnect && oHeaderReceived != null && lstReceivedDataWithHeader.Count >= oHeaderReceived.GetDataLength(true)) {
							// Example: with a frame size of 100 and 130 bytes buffered, the
							// payload is bytes HEADER_SIZE through 99, and the last 30 bytes
							// belong to the next message.
							byte[] ayPayLoad = lstReceivedDataWithHeader.Skip((int)cSocketSrvHeader.HEADER_SIZE).Take((int)oHeaderReceived.GetDataLength(true) - (int)cSocketSrvHeader.HEADER_SIZE).ToArray();
							// Data check
							if (ayPayLoad != null && ayPayLoad.Length > 0) {
								// Xml check
								string sRequestXML = Encoding.UTF8.GetString(ayPayLoad);
								ESocketSrvXmlType eRequestType;
								// Type detection, and then validation against the embedded XSD
								// named after the lower-cased type, must both pass before the XML
								// is turned into an object.
								if (oXmlHelper.GetSocketSrvXmlType(sRequestXML, out eRequestType)) {
									if (oXmlHelper.ValidateXmlByEmbeddedXsd(sRequestXML, string.Format("BelriLin.SocketSrvSchemes.{0}.xsd", eRequestType.ToString().ToLower()))) {
										// Parse prepared request
										object ooRequest;
										oXmlHelper.ParseXmlToObject(sRequestXML, eRequestType, out ooRequest);

										bool bInvalidKey = false;
										bool bClientAuthenticationFail = false;
										string sSubscribeEvent;
										switch (eRequestType) {
											case ESocketSrvXmlType.Connect:
												// A valid login still fails when EventSubscribe is
												// empty or names no enum member (matched
												// case-insensitively), because Enum.Parse throws and
												// the client is disconnected. Only after that
												// succeeds are the header's protocol versions
												// adopted, the client marked authenticated and
												// Accept sent.
												if (checkAuthentication((cSocketSrv_Connect)ooRequest)) {
													sSubscribeEvent = !string.IsNullOrEmpty(((cSocketSrv_Connect)ooRequest).EventSubscribe) ? ((cSocketSrv_Connect)ooRequest).EventSubscribe : "";
													try {
														this.eSubscribeEvent = (ESocketSrvSubScribeEvent)Enum.Parse(typeof(ESocketSrvSubScribeEvent), sSubscribeEvent, true);
														this.yProtocolVersionMajor = oHeaderReceived.yProtocolVersionMajor;
														this.yProtocolVersionMinor = oHeaderReceived.yProtocolVersionMinor;
														bAuthenticated = true;
														log(string.Format("RSOSRV: client connected. Origin: {0}. Client: {1}.", ((cSocketSrv_Connect)ooRequest).Origin, GetClientEndpointStr()), eVC_LogLevel.SZR_Info);
														sendAccept();
													} catch (Exception ex) {
														bToDisconnect = true;
														log(string.Format("RSOSRV: invalid `SubscribeEvent` value: `{0}`! Request: {1}. Client: {2}. {3}", sSubscribeEvent, eRequestType, GetClientEndpointStr(), ex.Message), eVC_LogLevel.SZR_Error);
													}
												} else {
													bToDisconnect = true;
													log(string.Format("RSOSRV: access denied! Request: {0}. Client: {1}.", eRequestType, GetClientEndpointStr()), eVC_LogLevel.SZR_Error);
												}
												break;
											// The connection is dropped without a reply and
											// without checking authentication or key.
											case ESocketSrvXmlType.Close:
												bToDisconnect = true;
												log(string.Format("RSOSRV: Close request arrived from client {0}.", GetClientEndpointStr()), eVC_LogLevel.SZR_Info);
												break;
											case ESocketSrvXmlType.Ping:
												// Ping and GetCarEventImage need both an earlier
												// Connect and a matching Key. Either failure gets no
												// reply and leads to a disconnect after the switch.
												bClientAuthenticationFail = !bAuthenticated;
												bInvalidKey = sCommunicationKey != ((cSocketSrv_Ping)ooRequest).Key;
												if (!bClientAuthenticationFail && !bInvalidKey) {
													sendPong();
												}
												break;
											case ESocketSrvXmlType.GetCarEventImage:
												bClientAuthenticationFail = !bAuthenticated;
												bInvalidKey = sCommunicationKey != ((cSocketSrv_GetCarEventImage)ooRequest).Key;
												if (!bClientAuthenticationFail && !bInvalidKey) {
													cSocketSrv_CarEventImage oEventImage;
													cSocketSrv_Reject oReject;
													if (findCarEventImage((cSocketSrv_GetCarEventImage)ooRequest, out oEventImage, out oReject)) {
														sendCarEventImage(oEventImage);
													} else {
														sendReject(oReject);
													}
												}
												break;
											// Other recognized types get an UnknownRequest reject
											// once the client is authenticated; before that they
											// cause a disconnect.
											default:
												bClientAuthenticationFail = !bAuthenticated;
												if (!bClientAuthenticationFail) {
													sendReject(ESocketSrvRejectCode.UnknownRequest, string.Empty);
												}
												break;
										}
										// Flags set in the switch are turned into a disconnect
										// here, with one log line per flag.
										if (bClientAuthenticationFail) {
											bToDisconnect = true;
											log(string.Format("RSOSRV: Authentication required! Request: {0}. Client: {1}.", eRequestType, GetClientEndpointStr()), eVC_LogLevel.SZR_Error);
										}
										if (bInvalidKey) {
											bToDisconnect = true;
											log(string.Format("RSOSRV: Invalid key! Request: {0}. Client: {1}.", eRequestType, GetClientEndpointStr()), eVC_LogLevel.SZR_Error);
										}
									} else {
										// A schema failure is rejected with the validation error
										// for an authenticated client but closes the connection
										// for one that has not connected yet. Unknown types and
										// empty payloads follow the same rule.
										log(string.Format("RSOSRV: invalid request arrived! {0} Client: {1}.", oXmlHelper.GetLastError(), GetClientEndpointStr()), eVC_LogLevel.SZR_Error);
										if (this.bAuthenticated) {
											sendReject(ESocketSrvRejectCode.InvalidRequest, oXmlHelper.GetLastError());
										} else {
											bToDisconnect = true;
										}
									}
								} else {
									log(string.Format("RSOSRV: unknown request! {0} Client: {1}.", oXmlHelper.GetLastError(), GetClientEndpointStr()), eVC_LogLevel.SZR_Error);
									if (bAuthenticated) {
										sendReject(ESocketSrvRejectCode.UnknownRequest, oXmlHelper.GetLastError());
									} else {
										bToDisconnect = true;
									}
								}
							} else {
								log(string.Format("RSOSRV header: invalid data length. Header data: `{0}`. Client: {1}.", BitConverter.ToString(ayHeaderData), GetClientEndpointStr()), eVC_LogLevel.SZR_Error);
								if (bAuthenticated) {
									sendReject(ESocketSrvRejectCode.InvalidRequest, "Invalid data length: 0");
								} else {
									bToDisconnect = true;
								}
							}

							// Levágva az első kliens üzenet, van-e több mint egy üzenet,  akkor újra feldolgozásra és maradék átvitele a bufferbe
							if (lstReceivedDataWithHeader.Count > oHeaderReceived.GetDataLength(true)) {
								bRepeat = true;

								iBytesRead = lstReceivedDataWithHeader.Count - (int)oHeaderReceived.GetDataLength(true);
								Buffer.BlockCopy(lstReceivedDataWithHeader.Skip((int)oHeaderReceived.GetDataLength(true)).ToArray(), 0, ayCommBuffer, 0, iBytesRead);

							}

							// The clear and the header reset must come after the leftover copy,
							// because that copy reads from the list.
							lstReceivedDataWithHeader.Clear();
							oHeaderReceived = null;
						}
					}

					// Not re-arming on disconnect ends the receive loop; the socket itself is left
					// open here.
					if (!bToDisconnect) {
						if (!bDisposing) {
							// Get the rest of the data.
							sockClient.BeginReceive(ayCommBuffer, 0, ayCommBuffer.Length, 0, new AsyncCallback(ReadCallback), null);
						}
					}
				} else {
					bToDisconnect = true;
				}
			} catch (Exception ex) {
				// Errors that occur while disposing are not logged, but the disconnect event is
				// still raised.
				bToDisconnect = true;
				if (!bDisposing) {
					log(string.Format("RSOSRV data receive failed. {0}. Client: {1}.", ex.Message, GetClientEndpointStr()), eVC_LogLevel.SZR_Error);
				}
			}

			// Every disconnect decision made in this callback ends here, which logs the disconnect
			// and raises the event once.
			if (bToDisconnect) {
				log(string.Format("RSOSRV: Client disconnected: {0}.", GetClientEndpointStr()), eVC_LogLevel.SZR_Info);
				raiseClientDisconnectedEvent();
			}
		}
	}
}
