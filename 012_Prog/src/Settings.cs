using System.Drawing;
using Core.Table;

namespace Prog
{
    /// <summary>
    /// Table colour settings read by the quote panels: the header fill and header text colours,
    /// taken from the current table defaults (which the theme and font settings change).
    /// </summary>
    public class Settings
    {
        private static readonly Settings _setting = new Settings();

        public static Settings Setting
        {
            get { return _setting; }
        }

        public Color TableHeader
        {
            get { return TableDefaults.HeaderBackColor; }
        }

        public Color TableHForward
        {
            get { return TableDefaults.HeaderForeColor; }
        }
    }
}
