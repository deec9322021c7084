using System;

namespace EvoAI.Classes.Utils
{
    /// <summary>
    /// Unix time in whole seconds; a DateTime is read as UTC whatever its Kind.
    /// </summary>
    public class TimeUtils
    {
        private static readonly DateTime _epoch = new DateTime(1970, 1, 1);

        public static long ToUnixTime(DateTime time)
        {
            return (long)Math.Floor((time - _epoch).TotalSeconds);
        }

        public static DayOfWeek UnixDayOfWeek(long time)
        {
            return _epoch.AddSeconds(time).DayOfWeek;
        }

        public static int UnixDayOfMonth(long time)
        {
            return _epoch.AddSeconds(time).Day;
        }
    }
}
