namespace Prog
{
    /// <summary>
    /// Image names of the linked-chart workspace's pane switch. Each holds its own name as its
    /// value, so that equal names meet.
    /// </summary>
    public static class Smbs
    {
        public const string PROGSYMBOL = "PROGSYMBOL";
    }
}
