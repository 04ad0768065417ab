namespace System.Drawing.PieChart
{
    /// <summary>
    /// Lightens or darkens a color by a fraction while keeping its alpha.
    /// </summary>
    public struct ColorUtil
    {
        /// <summary>
        /// Factor to correct brightness of color, so that Yellow and Cyan
        /// looks less glarish.
        /// </summary>
        public static readonly float BrightnessEnhancementFactor1 = 0.30f;

        /// <summary>
        /// Factor to fairly uniform the brightness of colors in
        /// color palatter
        /// </summary>
        public static readonly float BrightnessEnhancementFactor2 = 0.50f;

        /// <summary>
        /// Method for modifying a color to have more or
        /// less whiteness. Based on a method found at 
        /// <see href="http://www.pcmag.com/print_article2/0,1217,a=21786,00.asp"/>
        /// </summary>
        /// <param name="color">original color</param>
        /// <param name="correctionFactor">correction factor for modifiying the 
        /// brightness of color</param>
        /// <returns>new color with modified brightness</returns>
        public static Color CreateColorWithCorrectedLightness(Color color, float correctionFactor)
        {
            //
            // There is no need for any correction
            //
            if (correctionFactor == 0)
                return color;

            float red = (float)color.R;
            float green = (float)color.G;
            float blue = (float)color.B;

            // If need to darken the colors
            if (correctionFactor < 0)
            {
                // A negative factor scales every channel by 1 + factor, e.g. -0.25 turns 200 into
                // 150.
                correctionFactor = 1 + correctionFactor;

                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            }
            else
            {
                // A positive factor moves each channel that fraction toward 255, e.g. 0.5 turns
                // 100 into 177.5, truncated to 177.
                red = (255 - red) * correctionFactor + red;
                green = (255 - green) * correctionFactor + green;
                blue = (255 - blue) * correctionFactor + blue;
            }

            // Factors outside -1 to 1 push channels out of 0–255, and FromArgb then throws
            // ArgumentException.
            return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
        }
    }
}
