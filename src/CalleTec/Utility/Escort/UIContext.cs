/*
 * Two UI contexts: Execute is zero and Install is one.
 */
namespace CalleTec.Utility.Escort
{
    internal enum UIContext
    {
        Execute,
        Install
    }
}
