namespace Prog.Templates
{
    /// <summary>
    /// Column names of the deals table. Each holds its own name as its value, so that equal names
    /// meet.
    /// </summary>
    public static class Templates
    {
        public const string Date = "Date";
    }
}
