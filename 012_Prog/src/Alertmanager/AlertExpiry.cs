namespace Prog.Alertmanager
{
    /// <summary>
    /// When an alert lapses (Alert's constructor turns it into a date).
    /// </summary>
    public enum AlertExpiry
    {
        EndOfDay,
        EndOfWeek,
        EndOfMonth,
        Never
    }
}
