using System;

namespace CalleTec.Utility.Log
{
    public static class AppLog
    {
        public static void Error(string format, params object[] args)
        {
            Write(AppLogLevel.ERROR, format, args);
        }

        public static void Info(string format, params object[] args)
        {
            Write(AppLogLevel.INFO, format, args);
        }

        public static void Debug(string format, params object[] args)
        {
            Write(AppLogLevel.DEBUG, format, args);
        }

        private static void Write(AppLogLevel level, string format, object[] args)
        {
            string message = args != null && args.Length > 0 ? string.Format(format, args) : format;
            Console.Error.WriteLine("[" + level + "] " + message);
        }
    }
}
