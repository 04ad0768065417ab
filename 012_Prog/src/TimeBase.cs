using System.Globalization;

namespace Prog
{
    /// <summary>
    /// Reads the numbers of the time-and-sales summary rows (trade size and price) for the
    /// summary chart: the number in the text, or 0 when it is not one.
    /// </summary>
    public static class TimeBase
    {
        public static double FormatTime(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value) ? value : 0;
        }
    }
}
