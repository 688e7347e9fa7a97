using System.Diagnostics;

namespace CaldaZa
{
    public class CStopwatchHelper
    {
        // generally not thread safe - should be used followed by other methods

        private volatile Stopwatch swPerformance = new Stopwatch();

        private bool az; public bool bMeasurementRunning { get { return this.az; } private set { this.az = value; } }
        private double ba; public double dElapsedTimeUntilFinishedMS { get { return this.ba; } private set { this.ba = value; } }

        public void StartMeasurement()
        {
            this.bMeasurementRunning = true;
            this.dElapsedTimeUntilFinishedMS = 0;
            this.swPerformance.Start();
        }

        public void FinishMeasurement()
        {
            if (this.bMeasurementRunning)
            {
                this.dElapsedTimeUntilFinishedMS = this.swPerformance.ElapsedMilliseconds;
            }
            this.swPerformance.Reset();
            this.bMeasurementRunning = false;
        }

        public double GetCurrentElapsedTimeMS()
        {
            return this.swPerformance.ElapsedMilliseconds;
        }

    }
}
