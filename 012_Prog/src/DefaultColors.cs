namespace Prog
{
    /// <summary>
    /// Series values the option windows test for.
    /// </summary>
    public static class DefaultColors
    {
        /// <summary>
        /// The series of an option contract, as FrmOption tests it: the chain is built on its
        /// underlying instead.
        /// </summary>
        public const string OptSeries = "XX";
    }
}
