namespace Core
{
    /// <summary>
    /// Display formats.
    /// </summary>
    public static class U
    {
        /// <summary>
        /// Amounts with thousands separators and two decimals.
        /// </summary>
        public const string FmtStr = "#,##0.00";
    }
}
