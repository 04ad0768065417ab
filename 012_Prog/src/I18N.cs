namespace Prog
{
    /// <summary>
    /// Offset-named keys of the workspaces (feature counts, store keys, log captions). Each holds a
    /// placeholder made of the class and its name, never the text, so that equal names meet.
    /// </summary>
    public static class I18N
    {
        public static class Core
        {
            public const string SC0138 = "I18N.Core.SC0138";
            public const string SC0267 = "I18N.Core.SC0267";
            public const string SC0373 = "I18N.Core.SC0373";
        }

        public static class Workspace
        {
            public const string SC0437 = "I18N.Workspace.SC0437";
            public const string SC0438 = "I18N.Workspace.SC0438";
            public const string SC0461 = "I18N.Workspace.SC0461";
            public const string SC0462 = "I18N.Workspace.SC0462";
            public const string SC0463 = "I18N.Workspace.SC0463";
        }

        public static class Scan
        {
            public const string SC4311 = "I18N.Scan.SC4311";
            public const string SC5822 = "I18N.Scan.SC5822";
        }
    }
}
