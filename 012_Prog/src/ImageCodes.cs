namespace Prog
{
    /// <summary>
    /// Keys of the images that Images.Get looks up; each holds its own name as its value.
    /// </summary>
    public static class ImageCodes
    {
        public const string key_icon = "key_icon";
    }
}
