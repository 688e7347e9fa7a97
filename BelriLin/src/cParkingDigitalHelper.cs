/*
 * Throttles recognition attempts. NextRecognizeAllowed allows the next attempt only after the
 * caller-set dtLastRecognize plus three seconds plus optional extra milliseconds has passed; the
 * initial MinValue always allows.
 */
using System;

namespace BelriLin
{
    public class cParkingDigitalHelper
    {
        public DateTime dtLastRecognize { get; set; }

        public const int DPARKING_ALLOWNEXTRECOGNIZE_SEC = 3;
        public const string DPARKING_EXCEPTION_NOTENOUGHLICENSES = "Resource busy [gxsddrv]";
        public cParkingDigitalHelper()
        {
            dtLastRecognize = DateTime.MinValue;
        }

        public bool NextRecognizeAllowed(int piiExtraTimeMS)
        {
            // A last time later than now always allows. Example: last 10:00:00.000 with
            // piiExtraTimeMS 500 allows only after 10:00:03.500.
            return (dtLastRecognize > DateTime.Now) ? true : dtLastRecognize.AddMilliseconds(DPARKING_ALLOWNEXTRECOGNIZE_SEC * 1000).AddMilliseconds(piiExtraTimeMS) < DateTime.Now;
        }
        public bool NextRecognizeAllowed()
        {
            return NextRecognizeAllowed(0);
        }
    }
}
