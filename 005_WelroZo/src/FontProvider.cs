using System.Collections.Generic;
using System.Drawing;

namespace WelroZo
{
    /// <summary>
    /// Hands out fonts by family name and size, one shared instance for each pair, so tables that
    /// ask for the same font do not each create their own.
    /// </summary>
    public class FontProvider
    {
        private static readonly FontProvider font = new FontProvider();
        private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        private readonly object locker = new object();

        public static FontProvider Font
        {
            get { return font; }
        }

        /// <summary>
        /// A family name the system does not have gives the default family at that size.
        /// </summary>
        public System.Drawing.Font GetFont(string name, float size)
        {
            string key = name + "|" + size;
            lock (locker)
            {
                System.Drawing.Font f;
                if (!fonts.TryGetValue(key, out f))
                {
                    f = new System.Drawing.Font(name, size);
                    fonts.Add(key, f);
                }
                return f;
            }
        }
    }
}
