namespace Prog
{
    /// <summary>
    /// The moving-average period combo of the trend scanner: the day counts it offers (those
    /// ExData.LiveScannerData.GetMovingAvg keeps) and their texts, in the combo's order.
    /// Validators.DaySelect is the way back from the combo.
    /// </summary>
    public static class EnumConverter
    {
        internal static readonly int[] Days = { 14, 50, 100, 200 };
        static readonly int[] Texts = { 1050, 1056, 291, 1065 };

        /// <summary>The combo text for a day count; an unknown count gives the first entry.</summary>
        public static string FromDesc(ref int days)
        {
            int i = System.Array.IndexOf(Days, days);
            return Strings.Strings.Get(Texts[i < 0 ? 0 : i]);
        }
    }
}
