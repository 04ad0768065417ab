using System.Drawing;

namespace Core
{
    /// <summary>
    /// Images drawn by Core's windows, from the image resources.
    /// </summary>
    public static class ImageResource
    {
        public static Image Tip
        {
            get { return Images.Images.Get("Tip"); }
        }
    }
}
