namespace CyviRel.ExternalConnectorHost
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using CyviRel.ExternalConnectorHost.ApplicationHosting;

    /// <summary>
    /// Instance of this class provides timestamps with very high precision (better than 100 ns).
    /// WARNING: <see cref="GetTimestamp"/> method can return an incorrect timestamp if the hosting machine is suspended.
    /// </summary>
    /// <remarks>
    /// This class doesn't dispose of any system resources.
    /// </remarks>
    public class HighResolutionTimestampSource
    {
        /// <summary>
        /// Period (in minutes) after which the logic in <see cref="GetTimestamp"/> forcefully checks and corrects the current timestamp in case
        /// the hosting machine has been suspended. Because of the extended precision of the timestamp and the time it takes to check and correct
        /// the timestamp, this method will return a non-corrected timestamp every <see cref="ResetPeriodInMinutes"/> minutes.
        /// </summary>
        public const int ResetPeriodInMinutes = 15;

        /// <summary>
        /// Real timestamp (DateTime.UtcNow) of the initial <see cref="GetTimestamp"/> call.
        /// Timestamps before and after this time are calculated from the baseline adding or subtracting time given by the high resolution timer.
        /// </summary>
        private DateTime baselineTimestampUtc;
        /// <summary>
        /// High resolution timer to support the high precision timestamps.
        /// </summary>
        private Stopwatch stopwatch;

        /// <summary>
        /// Creates an instance of <see cref="HighResolutionTimestampSource"/>.
        /// </summary>
        public HighResolutionTimestampSource(ApplicationHost host)
        {
            // The baseline is read just before the stopwatch starts, so each elapsed value is
            // measured from that baseline.
            this.stopwatch = new Stopwatch();
            this.baselineTimestampUtc = DateTime.UtcNow;
            this.stopwatch.Start();

            // Without a high resolution counter the source still works at coarser precision. It
            // only reports a warning.
            if (!Stopwatch.IsHighResolution)
                host.ErrorReporter.ReportWarning("M-Files", ErrorStrings.HighResolutionTimerUnavailable); 
        }

        /// <summary>
        /// Current high precision timestamp.
        /// </summary>
        /// <remarks>
        /// DateTime.UtcNow has a maximum resolution of 15.625 ms and therefore custom high resolution timestamps are required to create files with different timestamps in fast loops and tests.
        /// Pure high resolution timer, on the other hand, suffers a huge accumulating error when the hosting machine is suspended for lengthy periods of time and therefore it is not a 
        /// useful solution by itself (idle machine can suspend processes without user involvement so the reset call canot be made by the host machine all the time).
        /// The logic in this method combines the high resolution timer with the lower accuracy DateTime.UtcNow timer to return a timestamp which has both high resolution and good
        /// accuracy in (example time period after suspension). On most machines the returned timestamp will be non-corrected high-precision timestamp.
        /// </remarks>
        public DateTime GetTimestamp()
        {
            // Elapsed is read once, so the returned value and the reset check use the same delta.
            var delta = this.stopwatch.Elapsed;
            var timestamp = this.baselineTimestampUtc.Add(delta);

            // Once more than 15 minutes have elapsed since the last baseline, the timestamp is
            // corrected against the system clock. The reset restarts the stopwatch, so later calls
            // take the fast path again. For example, a delta of 15:00.5 triggers a reset, and the
            // next call sees a delta near zero.
            if (delta.TotalMinutes > ResetPeriodInMinutes)
                timestamp = this.ResetBaselineTimestamp(timestamp);

            return timestamp;
        }

        /// <summary>
        /// Blocks until GetTimestamp returns a tick value different from the one at entry. Without
        /// a high resolution counter, it first sleeps 20 ms, longer than one 15.625 ms clock step.
        /// </summary>
        public void SleepResolutionTick()
        {
            var start = GetTimestamp();

            if (!Stopwatch.IsHighResolution)
                Thread.Sleep(20);

            // This spins on the CPU rather than yielding.
            while (start.Ticks == GetTimestamp().Ticks)
            {
                // Busy wait loop until the "HighResolution" timestamps actually change.
            }
        }

        /// <summary>
        /// Resets <see cref="baselineTimestampUtc"/> and <see cref="stopwatch"/> ensuring that the method can return a next timestamp which
        /// is bigger than <paramref name="lastTimestamp"/>.
        /// Valid lastTimestamp could be the last known timestamp. However, in most cases this method is called by <see cref="GetTimestamp"/> with a timestamp
        /// it has JUST returned (because of expired timer) and therefore it is likely to skew the timestamps backwards by a few ms if not handled correctly.
        /// </summary>
        /// <param name="lastTimestamp">The timestamp that <see cref="GetTimestamp"/> just calculated.</param>
        /// <remarks>
        /// If the machine executing the indexing tests has been suspended the current timestamp from <see cref="DateTime.UtcNow"/> will be much bigger than the calculated timestamp.
        /// The method can notice this because the calculated arbitrary timestamp will be in the past.
        /// In such case, we want to reset the baseline to the current system time and restart the timer. The system had been suspended and therefore all indexing processes (and also
        /// any processes generating new files for indexing) have been idle for some time and no new files can return arbitrary time before the newly got timestamp.
        /// Therefore any fresh indexed file can safely use the now returned timestamp as the upper limit.
        /// 
        /// If we don't reset the timers, the new system time will be lost and new files would get the latest previously known timestamp instead. This would be problematic for the
        /// tests as the indexing would treat most files as meaningful update of existing files even if the test creates all files sequentially.
        /// </remarks>
        private DateTime ResetBaselineTimestamp(DateTime lastTimestamp)
        {
            // Repeats until the system clock is more than one tick past lastTimestamp, so the new
            // baseline is never behind it.
            bool reset = true;
            while (reset)
            {
                reset = false;
                DateTime now = DateTime.UtcNow;

                // The stopwatch has run ahead of the system clock, so wait for the clock to catch
                // up. For example, with last at .0100 s and now at .0040 s, it sleeps (int)6 + 1 =
                // 7 ms and then checks again.
                if (now.Ticks <= (lastTimestamp.Ticks + 1))
                {
                    // wait until time passes after lastTimestamp.
                    // Use millisecond precision to reduce unnecessary spinning.
                    Thread.Sleep((int)lastTimestamp.Subtract(now).TotalMilliseconds + 1);
                    reset = true;
                }
                else
                {
                    // The stopwatch restart and the new baseline are set together, so the elapsed
                    // time added afterwards starts from this now.
                    this.stopwatch.Restart();
                    this.baselineTimestampUtc = now;
                }
            }
            // the new baseline is later than lastTimestamp, so the returned timestamp is bigger than lastTimestamp.
            return this.baselineTimestampUtc.Add(this.stopwatch.Elapsed);
        }

    }
}
