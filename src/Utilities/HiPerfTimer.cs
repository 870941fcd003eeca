using System.Diagnostics;

namespace Jalnetia.Utilities
{
    /// <summary>
    /// Measures elapsed time.
    /// </summary>
    public class HiPerfTimer
    {
        private readonly Stopwatch stopwatch = new Stopwatch();

        public HiPerfTimer(bool start)
        {
            if (start)
                stopwatch.Start();
        }

        /// <summary>
        /// Stops the timer and gives the elapsed seconds.
        /// </summary>
        public double StopAndGetValue
        {
            get
            {
                stopwatch.Stop();
                return stopwatch.Elapsed.TotalSeconds;
            }
        }
    }
}
