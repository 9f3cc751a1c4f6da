/*
 * Four UI choices numbered one to four: All, NoUI, NoBad and NoGood.
 */
namespace CalleTec.Utility.Escort
{
    internal enum UiChoice
    {
        All = 1,
        NoUI,
        NoBad,
        NoGood
    };
}
