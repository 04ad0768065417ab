namespace Core
{
    /// <summary>
    /// Images.Images keys used by Core's windows.
    /// </summary>
    public static class ImageConstant
    {
        public const string Play = "Play";
    }
}
