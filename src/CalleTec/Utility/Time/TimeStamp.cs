using System;

namespace CalleTec.Utility.Time
{
    public static class TimeStamp
    {
        public static long GetTimeStamp()
        {
            return (long)(DateTime.UtcNow - new DateTime(0x7E3, 7, 5)).TotalMilliseconds;
        }
        public static long GetTimeStamp(DateTime serverTime)
        {
            //Web서버 Timestamp 생성.
            return (long)(serverTime - new DateTime(0x7E3, 6, 10, 0, 0, 0)).TotalMilliseconds;
        }
    }
}
