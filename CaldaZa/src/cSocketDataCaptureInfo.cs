/*
 * Holds the data for one capture arriving on a socket: when it arrived, how many bytes came, and
 * whether all packets have arrived and whether it has been processed. Both flags start false, and
 * the parameterless constructor uses DateTime.MinValue with zero bytes. ToString gives a compact
 * or a full text form for logging.
 */
using System;

namespace CaldaZa
{
    public class cSocketDataCaptureInfo
    {
        private DateTime dtArrivedField; public DateTime dtArrived { get { return this.dtArrivedField; } set { this.dtArrivedField = value; } }
        private long iBytesReceivedField; public long iBytesReceived { get { return this.iBytesReceivedField; } set { this.iBytesReceivedField = value; } }
        private bool bAllPacketsArrivedField; public bool bAllPacketsArrived { get { return this.bAllPacketsArrivedField; } set { this.bAllPacketsArrivedField = value; } }
        private bool bProcessedField; public bool bProcessed { get { return this.bProcessedField; } set { this.bProcessedField = value; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public cSocketDataCaptureInfo(DateTime pidtArrived, long piiBytesReceived)
        {
            this.bAllPacketsArrived = false;
            this.bProcessed = false;
            this.dtArrived = pidtArrived;
            this.iBytesReceived = piiBytesReceived;
        }

        public cSocketDataCaptureInfo() : this(System.DateTime.MinValue, 0) { }

        /// <summary>
        /// The short form prints the time only, to milliseconds, with abbreviated labels. The long
        /// form, which the parameterless ToString uses, prints the full date and time with
        /// spelled-out labels.
        /// </summary>
        public String ToString(bool pibShortFormat)
        {
            if (pibShortFormat)
            {
                return String.Format("{0}, l: {1}, all: {2}, proc: {3}",
                    this.dtArrived.ToString("HH:mm:ss.fff"), this.iBytesReceived, this.bAllPacketsArrived, this.bProcessed);
            }
            else
            {
                return String.Format("Arrived: {0}, lenghts: {1}, all packets arrived: {2}, processed: {3}",
                    pibShortFormat ? this.dtArrived.ToString("HH:mm:ss.fff") : this.dtArrived.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                    this.iBytesReceived, this.bAllPacketsArrived, this.bProcessed);
            }
        }
        public override string ToString() { return this.ToString(false); }

    }
}
