/*
 * Wraps a Stopwatch to time one measurement at a time, stored in whole milliseconds.
 * StartMeasurement sets the running flag, clears the last result and starts the clock.
 * FinishMeasurement stores the elapsed time only if a measurement was running, then always resets
 * the clock. So Start, 120 ms of work, then Finish gives 120, and a second Finish keeps 120 while
 * the clock goes back to zero.
 */
using System.Diagnostics;

namespace CaldaZa
{
    public class CStopwatchHelper
    {
        // generally not thread safe - should be used followed by other methods

        private volatile Stopwatch swPerformance = new Stopwatch();

        private bool bMeasurementRunningField; public bool bMeasurementRunning { get { return this.bMeasurementRunningField; } private set { this.bMeasurementRunningField = value; } }
        private double dElapsedTimeUntilFinishedMSField; public double dElapsedTimeUntilFinishedMS { get { return this.dElapsedTimeUntilFinishedMSField; } private set { this.dElapsedTimeUntilFinishedMSField = value; } }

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
                // ElapsedMilliseconds is a whole number, so the stored double never has a
                // fractional part.
                this.dElapsedTimeUntilFinishedMS = this.swPerformance.ElapsedMilliseconds;
            }
            this.swPerformance.Reset();
            this.bMeasurementRunning = false;
        }

        /// <summary>
        /// Reads the live clock without stopping it. The result is 0 after a Finish and before the
        /// next Start.
        /// </summary>
        public double GetCurrentElapsedTimeMS()
        {
            return this.swPerformance.ElapsedMilliseconds;
        }

    }
}
