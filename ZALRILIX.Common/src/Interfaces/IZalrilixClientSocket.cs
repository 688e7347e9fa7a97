/*
 * Client socket contract. Init takes the connect, close, error and data callbacks defined in
 * SocketDelegates, Connect takes an IP string and port, and the factory hands out instances.
 */
namespace ZALRILIX.Common.Interfaces
{
    public interface IZalrilixClientSocket
    {
        void Init(dOnConnect OnConnectHandler, dOnClosed OnClosedHandler, dOnError OnErrorHandler, dOnDataReceived OnDataReceivedHandler);
        void Connect(string sIP, int iPort);
        void Close();
        void SendData(object oData);
        bool Connected();
    } // interface IZalrilixClientSocket

    public interface IZalrilixClientSocketFactory
    {
        IZalrilixClientSocket getInstance();
    } // interface IZalrilixClientSocketFactory
} // namespace ZALRILIX.Common.Interfaces
