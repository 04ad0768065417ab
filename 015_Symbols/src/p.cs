namespace Symbols
{
    /// <summary>
    /// Separator between the sections of the group name map (peer groups, sectors, exchange
    /// groups, MCX sectors).
    /// </summary>
    public class p
    {
        public const string val = "~";
    }
}
