using System.Drawing;

namespace Controls
{
    /// <summary>
    /// Colours forms share for their caption labels.
    /// </summary>
    public static class FormEx
    {
        /// <summary>Dark back colour behind the white bold figures of a caption label.</summary>
        public static Color LblBColor
        {
            get { return Color.FromArgb(64, 64, 64); }
        }
    }
}
