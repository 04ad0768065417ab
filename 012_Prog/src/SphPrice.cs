using System.Globalization;

namespace Prog
{
    /// <summary>
    /// Turns a stored criterion value into the text of a price box (Core.InputPrice), whose Price
    /// reads the same text back.
    /// </summary>
    public static class SphPrice
    {
        public static string FromPaise(ref double value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
