using System.Globalization;

namespace Prog
{
    /// <summary>
    /// Number-to-text conversions of the open-interest tables.
    /// </summary>
    public static class FmtConvert
    {
        /// <summary>
        /// An amount with thousands separators and two decimals, e.g. 1234567.5 gives "1,234,567.50".
        /// </summary>
        public static string CurrToStr(double value)
        {
            return value.ToString("#,##0.00", CultureInfo.InvariantCulture);
        }

        public static string IntToStr(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Puts thousands separators into the whole-number text and appends the text stored under
        /// suffixKey (the unit), e.g. "-12345" gives "-12,345" followed by the unit.
        /// </summary>
        public static string AddComma(string number, int suffixKey)
        {
            long n;
            string s = long.TryParse(number, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n)
                ? n.ToString("#,##0", CultureInfo.InvariantCulture)
                : number;
            return s + Strings.Strings.Get(suffixKey);
        }
    }
}
