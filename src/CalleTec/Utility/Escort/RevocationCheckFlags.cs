/*
 * Two revocation check settings: None is zero and WholeChain is one.
 */
namespace CalleTec.Utility.Escort
{
    internal enum RevocationCheckFlags
    {
        None,
        WholeChain
    };
}
