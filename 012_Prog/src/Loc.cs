namespace Prog
{
    /// <summary>
    /// String and image keys of the splash screen. Each holds its own name as its value, so that
    /// equal names meet.
    /// </summary>
    public static class Loc
    {
        public static class ID
        {
            public const string AppName = "AppName";
            public const string SplashCopyrightMsg = "SplashCopyrightMsg";
            public const string SplashImage = "SplashImage";
            public const string SplashSysMsg = "SplashSysMsg";
        }
    }
}
