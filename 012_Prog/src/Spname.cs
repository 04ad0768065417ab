namespace Prog
{
    /// <summary>
    /// Store keys of the sector and time-and-sales windows. Each holds its own name as its value,
    /// so that equal names meet.
    /// </summary>
    public static class Spname
    {
        public const string Srslevels = "Srslevels";
        public const string Timeandsales = "Timeandsales";
    }
}
