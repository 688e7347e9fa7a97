using System;

namespace CaldaZa
{
    public class cSocketDataCaptureInfo
    {
        private DateTime av; public DateTime dtArrived { get { return this.av; } set { this.av = value; } }
        private long aw; public long iBytesReceived { get { return this.aw; } set { this.aw = value; } }
        private bool ax; public bool bAllPacketsArrived { get { return this.ax; } set { this.ax = value; } }
        private bool ay; public bool bProcessed { get { return this.ay; } set { this.ay = value; } }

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
