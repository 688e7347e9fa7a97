/*
 * Holds one client connection's identifier, socket, remote IP address and port as settable
 * properties.
 */
using System;
using System.Net.Sockets;
using System.Net;

namespace BelriLin
{
  class cConnectionItem
  {
    public Guid guidID { get; set; }
    public Socket sockClient { get; set; }
    public IPAddress ipaClientIP { get; set; }
    public int iClientPort { get; set; }
  }
}
