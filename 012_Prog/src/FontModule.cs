namespace Prog
{
    /// <summary>
    /// Font family names the ticker draws with.
    /// </summary>
    public static class FontModule
    {
        public const string Verdana = "Verdana";
    }
}
