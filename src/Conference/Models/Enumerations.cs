/*
 * Declares value sets for sync mode, direction, record status and visibility, each numbered from
 * zero in declared order.
 */
namespace Conference.Models
{
    public enum SyncMode
    {
        None,
        Full,
        Partial,
        Delta,
        Forced,
    }

    internal enum Direction
    {
        Inbound,
        Outbound,
    }

    public enum RecordStatus
    {
        Pending,
        Active,
        Completed,
        Failed,
    }

    public enum Visibility
    {
        Hidden,
        Visible,
    }
}
