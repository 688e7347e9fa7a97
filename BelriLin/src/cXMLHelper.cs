/*
 * Checks and decodes XML messages exchanged with a socket server. GetSocketSrvXmlType maps a
 * message's top-level element name to an ESocketSrvXmlType value, ValidateXmlByEmbeddedXsd checks
 * a message against an XSD embedded in this assembly, and ParseXmlToObject deserializes a message
 * into the cSocketSrv_ class chosen by that type. Each of these methods starts by clearing a
 * per-instance error count and message and reports success when no error was added. GetLastError
 * therefore describes only the latest call, and the error state has no locking between threads.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Xml.Schema;
using System.Text;
using System.Xml.Serialization;

namespace BelriLin
{
    /// <summary>
    /// Auxiliary class for parsing and validating AnprSockeSrv xml messages. 
    /// </summary>
    public class cXMLHelper
    {
        //------------------
        private int iErrorsCount = 0;
        /// <summary>
        /// Collects every validation message of the latest call.
        /// </summary>
        private string sErrorMessage = string.Empty;
        //------------------
        private void validationHandler(object pioSender, ValidationEventArgs pioArgs)
        {
            // A CRLF goes before every message but the first, so two errors give "A\r\nB".
            if (iErrorsCount > 0)
                this.sErrorMessage += "\r\n";

            this.sErrorMessage += pioArgs.Message;
            iErrorsCount++;
        }
        //------------------
        private void clearError()
        {
            iErrorsCount = 0;
            this.sErrorMessage = string.Empty;
        }
        //------------------
        public string GetLastError()
        {
            // Empty after a successful call, because each public method clears the error first.
            return this.sErrorMessage;
        }
        //------------------
        public bool ValidateXmlByEmbeddedXsd(string pisEventDataXML, string pisValidatorXsdResourceName)
        {
            bool obOk = false;

            clearError();

            StringReader osr_xml = null;
            Stream osr_xsd = null;
            try
            {
                osr_xml = new StringReader(pisEventDataXML);
                // Needs the exact manifest resource name. A miss returns null and is reported as
                // an error rather than thrown.
                osr_xsd = Assembly.GetExecutingAssembly().GetManifestResourceStream(pisValidatorXsdResourceName);

                if (osr_xsd != null)
                {
                    XmlReaderSettings oXmlSettings = new XmlReaderSettings();
                    // With a handler attached, schema errors call validationHandler instead of
                    // throwing, so all of them are collected in one pass.
                    oXmlSettings.ValidationEventHandler += new ValidationEventHandler(validationHandler);
                    oXmlSettings.ValidationType = ValidationType.Schema;
                    // Passing null takes the target namespace from the XSD itself.
                    oXmlSettings.Schemas.Add(null, XmlReader.Create(osr_xsd));

                    // Reading to the end drives the validation. A malformed document throws, and
                    // the catch reports it.
                    XmlReader ox_rd = XmlReader.Create(osr_xml, oXmlSettings);
                    while (ox_rd.Read()) { };
                }
                else
                {
                    iErrorsCount++;
                    sErrorMessage = string.Format("Failed to validate RSOSRV xml. Embedded resource not found: `{0}`", pisValidatorXsdResourceName);
                }

                // Success means the handler was never called and the resource was found.
                obOk = iErrorsCount == 0;
            }
            catch (Exception ex)
            {
                obOk = false;
                iErrorsCount++;
                sErrorMessage = string.Format("Failed to validate RSOSRV xml. {0}", ex.Message);
            }
            finally
            {
                if (osr_xml != null)
                {
                    osr_xml.Dispose();
                    osr_xml = null;
                }

                if (osr_xsd != null)
                {
                    osr_xsd.Dispose();
                    osr_xsd = null;
                }
            }

            return obOk;
        }
        //------------------
        /// <summary>
        /// Gets the type of xml.
        /// </summary>
        /// <param name="pisXmlData"></param>
        /// <param name="poeXmlType"></param>
        /// <returns></returns>
        public bool GetSocketSrvXmlType(string pisXmlData, out ESocketSrvXmlType poeXmlType)
        {
            clearError();
            poeXmlType = ESocketSrvXmlType.Undefined;

            XmlDocument oxd_reg = new XmlDocument();
            // A null resolver keeps LoadXml from fetching external DTDs or entities.
            oxd_reg.XmlResolver = null;
            try
            {
                string[] ostrXmlTypes = Enum.GetNames(typeof(ESocketSrvXmlType));

                oxd_reg.LoadXml(pisXmlData);

                // Each top-level node, including any declaration or comment node, is compared
                // case-insensitively with the enum names, and the first match wins. For example, a
                // root <carevent> maps to CarEvent.
                for (int i = 0; i < oxd_reg.ChildNodes.Count && poeXmlType == ESocketSrvXmlType.Undefined; i++)
                    if (oxd_reg.ChildNodes[i] != null && oxd_reg.ChildNodes[i].Name != null)
                        for (int j = 0; j < ostrXmlTypes.Length && poeXmlType == ESocketSrvXmlType.Undefined; j++)
                            if (string.Compare(ostrXmlTypes[j], oxd_reg.ChildNodes[i].Name, true) == 0)
                                poeXmlType = (ESocketSrvXmlType)Enum.Parse(typeof(ESocketSrvXmlType), ostrXmlTypes[j]);

                // An XML with no matching element is an error. The message quotes the XML with
                // CRLF replaced by spaces.
                if (poeXmlType == ESocketSrvXmlType.Undefined)
                {
                    iErrorsCount++;
                    sErrorMessage = string.Format("Not valid RSOSRV xml arrived: `{0}`.", pisXmlData.Replace("\r\n", " "));
                }
            }
            catch (Exception ex)
            {
                iErrorsCount++;
                sErrorMessage = string.Format("Failed to retrieve the type of the RSOSRV xml. {0}", ex.Message);
            }

            return iErrorsCount == 0;
        }
        //------------------
        public bool ParseXmlToObject(string pisXmlData, ESocketSrvXmlType pieXmlType, out object pooResult)
        {
            pooResult = null;
            clearError();

            StringReader osr_xml = null;
            XmlTextReader oxtr_xml = null;

            try
            {
                osr_xml = new StringReader(pisXmlData);
                oxtr_xml = new XmlTextReader(osr_xml);
                // As above, no external resources are resolved while deserializing.
                oxtr_xml.XmlResolver = null;

                XmlSerializer oxs_dynam = null;

                #region Create serializer by ESocketSrvXmlType identifier

                // Each message type maps to its generated class. Undefined and unknown values set
                // an error, which skips deserialization.
                switch (pieXmlType)
                {
                    case ESocketSrvXmlType.Accept:
                        oxs_dynam = new XmlSerializer(typeof(cSocketSrv_Accept));
                        break;
                    case ESocketSrvXmlType.Close:
                        oxs_dynam = new XmlSerializer(typeof(cSocketSrv_Close));
                        break;
                    case ESocketSrvXmlType.Connect:
                        oxs_dynam = new XmlSerializer(typeof(cSocketSrv_Connect));
                        break;
                    case ESocketSrvXmlType.CarEvent:
                        oxs_dynam = new XmlSerializer(typeof(cSocketSrv_CarEvent));
                        break;
                    case ESocketSrvXmlType.GetCarEventImage:
                        oxs_dynam = new XmlSerializer(typeof(cSocketSrv_GetCarEventImage));
                        break;
                    case ESocketSrvXmlType.CarEventImage:
                        oxs_dynam = new XmlSerializer(typeof(cSocketSrv_CarEventImage));
                        break;
                    case ESocketSrvXmlType.Ping:
                        oxs_dynam = new XmlSerializer(typeof(cSocketSrv_Ping));
                        break;
                    case ESocketSrvXmlType.Pong:
                        oxs_dynam = new XmlSerializer(typeof(cSocketSrv_Pong));
                        break;
                    case ESocketSrvXmlType.Reject:
                        oxs_dynam = new XmlSerializer(typeof(cSocketSrv_Reject));
                        break;
                    case ESocketSrvXmlType.Undefined:
                        iErrorsCount++;
                        sErrorMessage = string.Format("Failed to parse RSOSRV xml data. Invalid xml type: `{0}`.", pieXmlType);
                        break;
                    default:
                        iErrorsCount++;
                        // Unknown values are logged by number because they have no enum name.
                        sErrorMessage = string.Format("Failed to parse RSOSRV xml data. Unhandled xml type: `{0}`.", (int)pieXmlType);
                        break;
                }

                #endregion

                if (iErrorsCount == 0)
                    pooResult = oxs_dynam.Deserialize(oxtr_xml);
            }
            catch (Exception ex)
            {
                iErrorsCount++;
                sErrorMessage = string.Format("Failed to parse RSOSRV xml data. {0}", ex.Message);
            }
            finally
            {
                // Both readers are released whether or not parsing succeeded.
                if (oxtr_xml != null)
                {
                    oxtr_xml.Close();
                    oxtr_xml = null;
                }

                if (osr_xml != null)
                {
                    osr_xml.Dispose();
                    osr_xml = null;
                }
            }

            return iErrorsCount == 0;
        }
        //------------------
        /// <summary>
        /// StringWriter that reports a custom encoding.
        /// </summary>
        public class StringWriterWithEncoding : StringWriter
        {
            private readonly Encoding m_Encoding;

            public StringWriterWithEncoding(Encoding encoding)
            {
                m_Encoding = encoding;
            }

            /// <summary>
            /// StringWriter otherwise reports UTF-16. An XmlWriter over this writer declares the
            /// encoding given to the constructor instead.
            /// </summary>
            public override Encoding Encoding
            {
                get { return m_Encoding; }
            }
        }
    }
}
