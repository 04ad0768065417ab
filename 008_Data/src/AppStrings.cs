namespace Data
{
    /// <summary>
    /// Texts the value columns put between the parts they build.
    /// </summary>
    public class AppStrings
    {
        /// <summary>
        /// Decimal point between whole units and hundredths, as in "12.34".
        /// </summary>
        public const string Caption8 = ".";
    }
}
