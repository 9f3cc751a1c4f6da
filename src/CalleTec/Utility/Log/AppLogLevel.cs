/*
 * Five log levels numbered from VERBOSE as one to ERROR as five.
 */
namespace CalleTec.Utility.Log
{
    public enum AppLogLevel
    {
        VERBOSE = 1,
        DEBUG,
        INFO,
        WARN,
        ERROR
    };
}
