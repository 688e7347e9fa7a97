using System;
using System.Net.Sockets;

namespace BelriLin
{
  /**
    * Object that contains status of data connection, its header and data buffers.
    */
  class CStateObject
  {
    /// <summary>
    /// This buffer is 4 bytes, while a full server header is cSocketSrvHeader.HEADER_SIZE (9)
    /// bytes.
    /// </summary>
    public static readonly int HEADER_BUFFERSIZE = 4;

    /// Client socket.
    public Socket sockClient = null;
    /// Buffer for HEADER_BUFFERSIZE number of bytes.
    public Byte[] ayHeaderBuffer = new byte[HEADER_BUFFERSIZE];
    /// This value will be true if header info was already arrived and false otherwise.
    public bool bHeaderInfoArrived;
    /// Size of data part connection/arrived data (in bytes).
    public UInt16 iDataSize;
    /// Buffer for data arrived/arriving during data connection.
    public Byte[] ayDataBuffer;
    /// Number of data bytes received so far.
    public int iReceivedDataBytes;

    /// <summary>
    /// Starts a receive with no header seen and an empty data buffer, so no data is read until the
    /// header arrives and sets iDataSize.
    /// </summary>
    public CStateObject(Socket pisockClient)
    {
      sockClient = pisockClient;
      bHeaderInfoArrived = false;
      iDataSize = 0;
      ayDataBuffer = new Byte[0];
      iReceivedDataBytes = 0;
    }
  }
}
