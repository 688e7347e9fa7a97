/*
 * Runs a TCP server that pushes finished car events from registered spots to connected clients
 * that are authenticated and subscribed to car events. The constructor starts a sender thread at
 * once. Start launches a listener thread that accepts connections one at a time and wraps each in
 * a client handler, up to ten at a time. Spot event handlers copy each event into a bounded queue
 * and signal the sender thread, which drains the queue under its lock and sends under the
 * handler-list lock. Dispose unsubscribes from spots, stops the sender and then the listener, and
 * closes every connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using CaldaZa;

namespace BelriLin
{
    /// <summary>
    /// output throu socket
    /// </summary>
    public class cSocketSrv : IDisposable
    {
        /// <summary>
        /// Cap on queued events; when full, the oldest is dropped to make room.
        /// </summary>
        private const int SENDDATATOCLIENT_QUEUE_MAXITEMS = 50;
        /// <summary>
        /// Milliseconds Stop waits for the listener thread before aborting it.
        /// </summary>
        private const int LISTENER_CLOSETIMEOUT = 5000;
        /// <summary>
        /// Milliseconds Dispose waits for the sender thread before aborting it.
        /// </summary>
        private const int SENDDATATOCLIENT_CLOSETIMEOUT = 2000;
        /// <summary>
        /// Backlog passed to Listen for connections not yet accepted.
        /// </summary>
        private const int MAX_PENDING_CONNECTION_COUNT = 10;
        /// <summary>
        /// At this many handlers, AcceptCallback closes any new socket at once.
        /// </summary>
        private const int MAX_CONCURRENT_CONNECTION_COUNT = 10;
        /// <summary>
        /// Buffer size handed to every new client handler.
        /// </summary>
        private const int DATABUFFER_SIZE = 8192;

        /// <summary>
        /// Static, so one log sink serves every instance; SetOnLog also passes it to
        /// cSocketSrvClientHandler.
        /// </summary>
        private static dlgIntf_Log onLog = null;

        public IPAddress ipaListenerIP { get; private set; }
        public int iListenerPort { get; private set; }

        // listener thread
        private EventWaitHandle[] aewhListener = null;
        private Thread thrListener = null;

        // client data sender thread
        private object oLockSendDataToClient;
        /// <summary>
        /// Guarded by oLockSendDataToClient: filled by spot event handlers and drained by the
        /// sender thread.
        /// </summary>
        private Queue<cSocketSrv_CarEvent> queSendDataToClient;
        private AutoResetEvent[] areSendDataToClient = null;
        private Thread thrSendDataToClient = null;

        /// <summary>
        /// Guards lstClientHandlers for adding, removing and the send loop.
        /// </summary>
        private object oLockClientHandler;
        private List<cSocketSrvClientHandler> lstClientHandlers;

        /// <summary>
        /// Volatile so callbacks on other threads see Stop's write; when true, errors from the
        /// closing listener socket are not logged.
        /// </summary>
        private volatile bool bStopped;
        private int iCommDataBufferSize;
        private cControl oSpotControl;
        /// <summary>
        /// The sender thread starts here, so events can be queued before Start opens the listener.
        /// It keeps running until Dispose signals it.
        /// </summary>
        public cSocketSrv(IPAddress piipaListenerIPAddress, int piiListenerPort)
        {
            bStopped = false;
            oSpotControl = null;

            ipaListenerIP = piipaListenerIPAddress;
            iListenerPort = piiListenerPort;

            iCommDataBufferSize = DATABUFFER_SIZE;

            oLockClientHandler = new object();
            oLockSendDataToClient = new object();

            lstClientHandlers = new List<cSocketSrvClientHandler>();
            queSendDataToClient = new Queue<cSocketSrv_CarEvent>();

            // listener
            thrListener = null;
            // data sendind
            thrSendDataToClient = null;
            // Index 0 asks the listener to stop and index 1 reports an accepted connection. Both
            // are manual-reset, so the listener thread resets whichever one it handled.
            aewhListener = new EventWaitHandle[2];
            aewhListener[0] = new ManualResetEvent(false);
            aewhListener[1] = new ManualResetEvent(false);
            Thread.Sleep(100);

            // Index 0 stops the sender thread and index 1 signals queued data. Both are
            // auto-reset, so each Set wakes the thread once.
            areSendDataToClient = new AutoResetEvent[2];
            areSendDataToClient[0] = new AutoResetEvent(false);
            areSendDataToClient[1] = new AutoResetEvent(false);

            thrSendDataToClient = new Thread(new ThreadStart(sendDataToClientThread));
            thrSendDataToClient.Name = "RSOSRV-SendData";
            thrSendDataToClient.Start();

        }

        /// <summary>
        /// Calls Dispose, which suppresses further finalization.
        /// </summary>
        ~cSocketSrv()
        {
            Dispose();
        }

        public static void SetOnLog(dlgIntf_Log pidlgOnLog)
        {
            onLog = pidlgOnLog;
            cSocketSrvClientHandler.SetOnLog(pidlgOnLog);
        }

        /// <summary>
        /// Does nothing while no sink is set.
        /// </summary>
        private static void log(string pisMessage, eVC_LogLevel pieLogLevel)
        {
            if (onLog != null)
            {
                onLog(pisMessage, pieLogLevel);
            }
        }

        /// <summary>
        /// Calling Stop first means a repeated Start replaces the listener thread instead of adding
        /// a second one. bStopped is cleared afterwards so the new thread logs its errors again.
        /// </summary>
        public void Start()
        {
            Stop();

            bStopped = false;

            thrListener = new Thread(new ThreadStart(listenerThread));
            thrListener.Name = string.Format("RSOSRV p{0}", iListenerPort);
            thrListener.Start();
        }

        /// <summary>
        /// Stops only the listener. It signals event 0, waits up to LISTENER_CLOSETIMEOUT and then
        /// aborts. The sender thread and open client connections stay alive. The thread reference
        /// is cleared in finally even if stopping fails.
        /// </summary>
        public void Stop()
        {
            try
            {
                try
                {
                    bStopped = true; // Main thread stopping, will cause Read CallBacks to error. Stop them from accessing ports
                    if (thrListener != null &&
                        thrListener.IsAlive)
                    {
                        aewhListener[0].Set();  // stopping thread

                        if (!thrListener.Join(LISTENER_CLOSETIMEOUT))
                        {
                            thrListener.Abort();
                            log("RSOSRV listener thread does not respond to shutdown request. Aborting thread...", eVC_LogLevel.Level0);
                        }
                        log("RSOSRV listener thread stopped.", eVC_LogLevel.Level1);
                    }
                }
                catch (Exception ex)
                {
                    log("RSOSRV listener thread aborted. " + ex.Message, eVC_LogLevel.Level2);
                }
            }
            finally
            {
                // Clearing the reference lets the next Start or Stop treat the listener as absent.
                if (thrListener != null)
                {
                    thrListener = null;
                }
            }
        }


        #region cControl

        /// <summary>
        /// register cControl instance
        /// </summary>
        /// <param name="pioSpotControl"></param>
        public void RegisterSpotControl(cControl pioSpotControl)
        {
            // Subscribes to CarEventFinished on each spot present in dicSpots at call time. Each
            // call adds one subscription per spot, so call UnregisterSpotControl before
            // registering again, or each event is queued twice.
            try
            {
                oSpotControl = pioSpotControl;
                // register event handlers
                foreach(cSpot spot in oSpotControl.dicSpots.Values)
                {
                    spot.CarEventFinished += new cSpot.dlgCarEventFinishedEventHandler(Spot_CarEventFinished);
                }
            }
            catch (Exception ex)
            {
                log(string.Format("RSOSRV: failed to register spot event handlers. {0}", ex.Message), eVC_LogLevel.Level2);
            }
        }

        /// <summary>
        /// unregister cControl instance
        /// </summary>
        public void UnregisterSpotControl()
        {
            // A new delegate with the same target and method matches the one added, so -= removes
            // it. Nulling oSpotControl makes a second call a no-op.
            try
            {
                if (oSpotControl != null)
                {
                    foreach (cSpot spot in oSpotControl.dicSpots.Values)
                    {
                        spot.CarEventFinished -= new cSpot.dlgCarEventFinishedEventHandler(Spot_CarEventFinished);
                    }
                    oSpotControl = null;
                }
            }
            catch (Exception ex)
            {
                log(string.Format("RSOSRV: failed to unregister spot event handlers. {0}", ex.Message), eVC_LogLevel.Level2);
            }
        }

        /// <summary>
        /// handle car event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spot_CarEventFinished(cSpot sender, cEventData e)
        {
            // Runs on whatever thread raises the spot event. It copies the event into a transfer
            // object so the sender thread never touches cEventData.
            try
            {
                cSocketSrv_CarEvent oCarEvent = new cSocketSrv_CarEvent();
                oCarEvent.Key = "";
                oCarEvent.BlackListed = e.BlackListed;
                oCarEvent.CorrectedNumberPlate = e.CorrectedNumberPlate;
                oCarEvent.EventFinished = e.LeaveLoopTime;
                oCarEvent.EventStarted = e.EventDate;
                // Enum names are sent upper-cased; Direction is cast to cEventData.EDirection
                // first so its name is sent, not its number.
                oCarEvent.EventType = e.EventType.ToString().ToUpper();
                oCarEvent.NumberPlate = e.NumberPlate;
                // An absent login name is sent as an empty string.
                oCarEvent.Operator = cParameterWrapper.UserLoginName != null ? cParameterWrapper.UserLoginName : "";
                oCarEvent.ParkingFee = e.ParkingFee;
                oCarEvent.Permitted = e.Permitted;
                oCarEvent.SpotID = e.SpotID;
                oCarEvent.SpotName = sender.oSpotData.Name;
                oCarEvent.TimeSpentIn = e.TimeSpentIn;
                oCarEvent.Direction = ((cEventData.EDirection) e.Direction).ToString().ToUpper();

                // enqueue, to send to client
                lock (oLockSendDataToClient)
                {
                    // Example: with 50 items queued, a new event dequeues the oldest and the count
                    // stays at 50.
                    if (queSendDataToClient.Count >= SENDDATATOCLIENT_QUEUE_MAXITEMS)   // prevent that socket server backs up the queue
                    {                                                           // and will fill up with data till it crashes
                        // remove oldest element
                        queSendDataToClient.Dequeue();
                    }

                    queSendDataToClient.Enqueue(oCarEvent);       // enqueue data to be sent to the client
                }
                // Set outside the lock. Several Sets while the sender is busy collapse into one
                // wake-up, which is enough because the sender drains the whole queue each time.
                areSendDataToClient[1].Set();                                   // signal thread
            }
            catch (Exception ex)
            {
                log("RSOSRV: failed to enqueue client data. " + ex.Message, eVC_LogLevel.Level2);
            }
        }

        #endregion // cControl

        #region client sender thread

        /// <summary>
        /// thread that sends data to all connected clients
        /// </summary>
        public void sendDataToClientThread()
        {
            // Loops until Dispose sets event 0. Each data signal drains the queue completely.
            bool bStop = false;
            cSocketSrv_CarEvent oCarEvent;

            try
            {
                log("RSOSRV client data sender thread started.", eVC_LogLevel.Level1);
                while (!bStop)
                {
                    // wait for signal
                    switch (WaitHandle.WaitAny(areSendDataToClient, -1, false))
                    {
                        case 1:         // data recived
                            try
                            {
                                // data handling
                                while(queSendDataToClient.Count > 0)
                                {
                                    oCarEvent = null;
                                    // dequeue
                                    lock (oLockSendDataToClient)
                                    {
                                        if (queSendDataToClient.Count > 0)
                                            oCarEvent = queSendDataToClient.Dequeue();                                        
                                    }

                                    if (oCarEvent != null)
                                    {
                                        // send 
                                        lock (oLockClientHandler)
                                        {
                                            // Handlers that are not authenticated or not
                                            // subscribed to CarEvent never receive this event,
                                            // even later.
                                            foreach (cSocketSrvClientHandler handler in lstClientHandlers)
                                            {
                                                if (handler.bAuthenticated && handler.eSubscribeEvent == ESocketSrvSubScribeEvent.CarEvent)
                                                {
                                                    handler.Send(oCarEvent);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                log(string.Format("RSOSRV: clientDataSenderThread failed. {0}", e.Message), eVC_LogLevel.Level2);
                                // continue
                            }
                            break;
                        case 0:         // stopping
                            bStop = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                log(string.Format("RSOSRV: an unexpected error occured in the client sender thread: {0}", ex.Message), eVC_LogLevel.Level2);
            }
        }
        #endregion  // client sender thread

        /// <summary>
        /// Subscribing to ClientDisconnected lets a handler remove and dispose itself when its
        /// client goes away.
        /// </summary>
        private void addConnection(cSocketSrvClientHandler pioClientHandler)
        {
            try
            {
                lock (oLockClientHandler)
                {
                    lstClientHandlers.Add(pioClientHandler);

                    pioClientHandler.ClientDisconnected += new cSocketSrvClientHandler.dlgClientDisconnectedEventHandler(pioClientHandler_ClientDisconnected);
                }
            }
            catch (Exception ex)
            {
                log(string.Format("RSOSRV: failed to register client connection {0}. {1}", pioClientHandler.GetClientEndpointStr(), ex.Message), eVC_LogLevel.Level2);
            }
        }

        private void pioClientHandler_ClientDisconnected(cSocketSrvClientHandler sender, cSocketSrvClientHandler.cClientDisconnectedEventArgs e)
        {
            // remove client
            closeConnection(sender);
        }

        /// <summary>
        /// Linear search matching the address string case-insensitively and the port exactly. It
        /// returns the first match or null.
        /// </summary>
        private cSocketSrvClientHandler getConnection(string pisClientIPAddress, int piiClientPort)
        {
            cSocketSrvClientHandler oResultConnection = null;

            IPEndPoint ep;
            for (int i = 0; i < lstClientHandlers.Count && (oResultConnection == null); i++)
            {
                ep = lstClientHandlers[i].GetClientEndpoint();
                if (string.Compare(ep.Address.ToString(), pisClientIPAddress, true) == 0 &&
                    ep.Port == piiClientPort)
                {
                    oResultConnection = lstClientHandlers[i];
                }
            }

            return oResultConnection;
        }

        /// <summary>
        /// Removes, unsubscribes and disposes the handler under the list lock, so the send loop
        /// never holds a disposed handler. A handler already removed is still disposed again.
        /// </summary>
        private void closeConnection(cSocketSrvClientHandler pioClientHandler)
        {
            try
            {
                lock (oLockClientHandler)
                {
                    lstClientHandlers.Remove(pioClientHandler);
                    pioClientHandler.ClientDisconnected -= new cSocketSrvClientHandler.dlgClientDisconnectedEventHandler(pioClientHandler_ClientDisconnected);
                    pioClientHandler.Dispose();
                }
            }
            catch (Exception ex)
            {
                log(string.Format("RSOSRV: failed to unregister client connection {0}. {1}", pioClientHandler.GetClientEndpointStr(), ex.Message), eVC_LogLevel.Level2);
            }
        }

        /// <summary>
        /// Iterates backwards because closeConnection removes entries; a forward index would skip
        /// every other handler.
        /// </summary>
        private void closeAllConnections()
        {
            for (int i = lstClientHandlers.Count - 1; i >= 0; i--)
            {
                closeConnection(lstClientHandlers[i]);
            }
        }



        #region listenerThread

        /// <summary>
        /// client connection listener thread
        /// </summary>
        private void listenerThread()
        {
            // Binds, listens and keeps exactly one BeginAccept outstanding. After each accept it
            // waits for AcceptCallback to set event 1 before issuing the next.
            bool bStop = false;
            Socket listenerSocket = null;
            try
            {
                IPEndPoint localEndPoint = new IPEndPoint(ipaListenerIP, iListenerPort);
                // InterNetwork means IPv4 only. A non-IPv4 ipaListenerIP makes Bind throw; the
                // error is logged and the thread ends.
                listenerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                listenerSocket.Bind(localEndPoint);
                
                listenerSocket.Listen(MAX_PENDING_CONNECTION_COUNT);

                log(string.Format("RSOSRV listener started on {0}:{1}.", localEndPoint.Address, localEndPoint.Port), eVC_LogLevel.Level1);

                while (!bStop)
                {
                    listenerSocket.BeginAccept(new AsyncCallback(AcceptCallback), listenerSocket);

                    // wait
                    switch (WaitHandle.WaitAny(aewhListener, -1, false))
                    {
                        case 1:         // new connection accepted
                            // Manual-reset, so without this reset WaitAny would return 1 again at
                            // once and keep issuing BeginAccept calls.
                            aewhListener[1].Reset();
                            break;
                        case 0:         // end
                            aewhListener[0].Reset();
                            bStop = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors during shutdown are expected and not logged.
                if (!bStopped)
                {
                    log(string.Format("RSOSRV: an unexpected error occured in the listener thread: {0}", ex.Message), eVC_LogLevel.Level2);
                }
            }
            finally
            {
                try
                {
                    if (listenerSocket != null)
                    {
                        // Closing the socket completes any pending BeginAccept. Its callback's
                        // EndAccept then throws, and that error is not logged once bStopped is
                        // set.
                        listenerSocket.Close();
                        listenerSocket = null;
                    }
                }
                catch { }
            }

        }

        /// <summary>
        /// new connection callback
        /// </summary>
        /// <param name="ar"></param>
        private void AcceptCallback(IAsyncResult ar)
        {
            try
            {
                // Signalled before EndAccept so the listener issues the next BeginAccept even if
                // this connection fails.
                aewhListener[1].Set();

                Socket listenerSocket = (Socket)ar.AsyncState;

                Socket handlerSocket = listenerSocket.EndAccept(ar);

                // Example: with 10 handlers registered, the eleventh socket is closed and logged.
                if (lstClientHandlers.Count < MAX_CONCURRENT_CONNECTION_COUNT)
                {
                    // Each connection gets a fresh GUID string as its identifier.
                    string sConnectionID = Guid.NewGuid().ToString();
                    // create client handler
                    cSocketSrvClientHandler oClientHandler = new cSocketSrvClientHandler(ref handlerSocket, iCommDataBufferSize, sConnectionID);
                    // register
                    addConnection(oClientHandler);
                }
                else
                {
                    log(string.Format("RSOSRV listener: client connection rejected: too many connections."), eVC_LogLevel.Level2);
                    // reject client connection
                    try
                    {
                        handlerSocket.Close();
                    }
                    catch { }
                }

            }
            catch (Exception ex)
            {
                if (!bStopped)
                {
                    log(string.Format("RSOSRV listener: AcceptCallback could not deserialize received data. {0}", ex.Message), eVC_LogLevel.Level2);
                }
            }
        }

        #endregion // listenerThread

        /// <summary>
        /// Unsubscribes from spots first so no new events arrive, clears pending events, then stops
        /// the sender thread. After that it stops the listener and closes all connections.
        /// Exceptions from any step are swallowed, and finalization is suppressed in finally
        /// whatever happens. A second call finds the threads null and the list empty.
        /// </summary>
        public void Dispose()
        {
            try
            {
                try
                {
                    UnregisterSpotControl();

                    lock (oLockSendDataToClient)
                    {
                        queSendDataToClient.Clear();
                    }

                    if ((thrSendDataToClient != null) &&
                       (thrSendDataToClient.IsAlive))
                    {
                        areSendDataToClient[0].Set();
                        if (!thrSendDataToClient.Join(SENDDATATOCLIENT_CLOSETIMEOUT))
                        {
                            thrSendDataToClient.Abort();
                        }
                        log("RSOSRV client sender thread stopped.", eVC_LogLevel.Level1);
                    }
                }
                catch (Exception ex)
                {
                    log("RSOSRV client sender thread aborted. " + ex.Message, eVC_LogLevel.Level2);
                }
                finally
                {
                    if (thrSendDataToClient != null)
                    {
                        thrSendDataToClient = null;
                    }
                }

                Stop();

                // Q/D
                Thread.Sleep(50);

                closeAllConnections();

            }
            catch { }
            finally
            {
                GC.SuppressFinalize(this);
            }
        }
    }
}
