/*
 * Holds one picture's bytes with a timestamp and a no-signal flag; the shorter constructors chain
 * to the full one, defaulting the flag to false and the time to local now.
 */
using System;

namespace BelriLin
{
    public class CPicture
    {
        public DateTime dtPicTime { get; set; }
        public byte[] ayPicData { get; set; }
        public bool bNoSignal { get; set; }

        public CPicture(byte[] piayPicData)
            : this(DateTime.Now, piayPicData, false)
        {
        }

        public CPicture(DateTime pidtPicTime, byte[] piayPicData)
            : this(pidtPicTime, piayPicData, false)
        {
        }

        public CPicture(DateTime pidtPicTime, byte[] piayPicData, bool pibNoSignal)
        {
            this.dtPicTime = pidtPicTime;
            // The array reference is kept as given, so later writes by the caller to that array
            // show here.
            this.ayPicData = piayPicData;
            this.bNoSignal = pibNoSignal;
        }
    }
}
