namespace Prog
{
    /// <summary>
    /// Reads criterion values back from the trend scanner's controls.
    /// </summary>
    public static class Validators
    {
        /// <summary>
        /// The moving-average day count at a position of the period combo; no selection or an
        /// unknown position gives the first (14 days).
        /// </summary>
        public static void DaySelect(int index, out int days)
        {
            days = EnumConverter.Days[index >= 0 && index < EnumConverter.Days.Length ? index : 0];
        }
    }
}
