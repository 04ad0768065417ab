using System.Drawing;

namespace Images
{
    /// <summary>
    /// Named images of the resource library that the alert window shows.
    /// </summary>
    public static class Res
    {
        /// <summary>The unlocked-symbol mark (none when the art is not supplied).</summary>
        public static Image UUnlock
        {
            get { return Images.Get("UUnlock"); }
        }
    }
}
