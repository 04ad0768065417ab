namespace Prog
{
    /// <summary>
    /// Defaults the windows share: the font face their texts are drawn in.
    /// </summary>
    public static class ApplicationDefault
    {
        public const string defFontName = "Tahoma";
    }
}
