/*
 * Converts between DateTime and TSyncTime, which holds a 64-bit file time from ToFileTimeUtc split
 * into low and high 32-bit halves. It also formats times down to single ticks. Every conversion
 * passes the low half first and the high half second, so the split and join here must keep that
 * order.
 */
namespace Brimeto.Xnp.Common.HelpClasses
{
    using System;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;

    public static class SyncTimeHelper
    {
        public static TSyncTime GetSyncTime()
        {
            long time = DateTime.Now.ToFileTimeUtc();

            TSyncTime syncTime = new TSyncTime((TU32)(uint)(time & 0xffffffff), (TU32)(uint)(time >> 32));

            return syncTime;
        }

        public static DateTime SyncTimeToLocalDateTime(TSyncTime syncTime)
        {
            DateTime date;
            try
            {
                // FromFileTimeUtc throws for a negative value, which happens when High has its top
                // bit set. That case and any other out-of-range value fall back to
                // DateTime.MinValue instead of propagating.
                date = DateTime.FromFileTimeUtc(SyncTimeToTicks(syncTime));
            }
            catch (ArgumentOutOfRangeException)
            {
                date = DateTime.MinValue;
            }

            return date.ToLocalTime();
        }

        public static TSyncTime LocalDateTimeToSyncTime(DateTime dateTime)
        {
            long totalTime = dateTime.ToFileTimeUtc();
            uint high = (uint)((totalTime >> 32) & 0xffffffff);
            uint low = (uint)(totalTime & 0xffffffff);

            return new TSyncTime((TU32)low, (TU32)high);
        }

        public static string TimeWithFullResolution(TSyncTime syncTime)
        {
            return TimeWithFullResolution(SyncTimeToLocalDateTime(syncTime));
        }

        public static string TimeWithFullResolution(DateTime dateTime)
        {
            // The fraction is the ticks past the whole second, found by subtracting the same time
            // with milliseconds zeroed. D7 pads it to seven digits, e.g. 500 ticks print as
            // 0000500, giving 12:34:56.0000500.
            return string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D7}", dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Ticks - new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, 0).Ticks);
        }

        public static long SyncTimeToTicks(TSyncTime syncTime)
        {
            // Casting Low through uint keeps it from sign-extending into the high half, e.g. High
            // 1 and Low 0xFFFFFFFF join to 0x1FFFFFFFF.
            return ((long)(uint)syncTime.High << 32) | (uint)syncTime.Low;
        }

        public static TSyncTime TicksToSyncTime(long ticks)
        {
            return new TSyncTime((TU32)(uint)(ticks & 0xffffffff), (TU32)(uint)(ticks >> 32));
        }
    }
}
