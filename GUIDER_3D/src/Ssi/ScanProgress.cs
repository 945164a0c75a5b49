/*
 * Snapshot of scan progress passed to SensorManager.Notify, pairing the done fraction with the
 * estimate's remaining time.
 */
using Brimeto.Ssi.Interfaces.Scanner;

namespace ProjectSally.Ssi
{
    public class ScanProgress
    {
        public double Done { get; private set; }

        public System.TimeSpan TimeRemaining { get; private set; }

        public ScanProgress(double done, IScanEstimate estimate)
        {
            Done = done;
            TimeRemaining = estimate.TimeEstimate.TimeRemaining;
        }
    }
}
