/*
 * Turns times into whole milliseconds elapsed since fixed reference dates, with any fractional
 * millisecond dropped by the cast to long.
 */
using System;

namespace CalleTec.Utility.Time
{
    public static class TimeStamp
    {
        public static long GetTimeStamp()
        {
            return (long)(DateTime.UtcNow - new DateTime(2019, 7, 5)).TotalMilliseconds;
        }
        /// <summary>
        /// Measured from a different reference date than the parameterless overload, so the two
        /// give different values for one instant.
        /// </summary>
        public static long GetTimeStamp(DateTime serverTime)
        {
            //Web서버 Timestamp 생성.
            return (long)(serverTime - new DateTime(2019, 6, 10, 0, 0, 0)).TotalMilliseconds;
        }
    }
}
