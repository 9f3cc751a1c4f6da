/*
 * Five state actions, numbered from zero for Ignore to four for AutoCacheFlush.
 */
namespace CalleTec.Utility.Escort
{
    internal enum StateAction
    {
        Ignore,
        Verify,
        Close,
        AutoCache,
        AutoCacheFlush
    }
}
