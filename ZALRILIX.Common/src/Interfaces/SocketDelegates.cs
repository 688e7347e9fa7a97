/*
 * Callback types shared by the client and server socket contracts: connect handlers get a Socket,
 * data handlers get text, and error handlers get an enErrorType with a message.
 */
using System.Net.Sockets;

namespace ZALRILIX.Common.Interfaces
{
    public delegate void dOnClientClosed();
    public delegate void dOnClosed();
    public delegate void dOnConnect(Socket scClient);
    public delegate void dOnDataReceived(string sText);
    public delegate void dOnError(enErrorType iErrorType, string sMessage);

    public enum enErrorType
    {
        /// <summary>
        /// Values 0 to 5 name server-side steps and 6 to 10 name client-side steps.
        /// </summary>
        ServerListen = 0,
        ServerOnClientConnect = 1,
        ServerClose = 2,
        ServerWaitForData = 3,
        ServerOnReceive = 4,
        ServerSend = 5,
        ClientConnect = 6,
        ClientClose = 7,
        ClientWaitForData = 8,
        ClientDataReceived = 9,
        ClientSend = 10,
    } // enum enErrorType
} // namespace ZALRILIX.Common.Interfaces
