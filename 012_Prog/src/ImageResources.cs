namespace Prog
{
    /// <summary>
    /// Keys of the tool-strip images of the option chain in the image library (Images.Images.Get).
    /// </summary>
    public static class ImageResources
    {
        public const string Refresh = "Refresh";
        public const string Monitor = "Monitor";
        public const string WhiteChart = "WhiteChart";
    }
}
