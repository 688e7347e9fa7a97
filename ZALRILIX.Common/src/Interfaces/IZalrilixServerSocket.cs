/*
 * Server counterpart of the client socket contract. Init takes the same four callbacks plus a
 * client-closed one, Listen takes only a port number, and a factory hands out instances.
 */
using System.Net.Sockets;

namespace ZALRILIX.Common.Interfaces
{
    public interface IZalrilixServerSocket
    {
        void Init(dOnConnect OnConnectHandler, dOnClosed OnClosedHandler, dOnError OnErrorHandler, dOnDataReceived OnDataReceivedHandler, dOnClientClosed OnClientClosedHandler);
        void Listen(int iIPPort);
        void SendData(object oData);
        void Close();
    } // interface IZalrilixServerSocket

    public interface IZalrilixServerSocketFactory
    {
        IZalrilixServerSocket getInstance();
    } // interface IZalrilixServerSocketFactory
} // namespace ZALRILIX.Common.Interfaces
