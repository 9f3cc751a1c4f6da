/*
 * Two allocation kinds: HGlobal is zero and CoTaskMem is one.
 */
namespace CalleTec.Utility.Escort
{
    internal enum AllocMethod
    {
        HGlobal,
        CoTaskMem
    };
}
