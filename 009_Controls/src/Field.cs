namespace Controls
{
    /// <summary>
    /// Names of quote fields read through Data.Symbol.Value.
    /// </summary>
    internal static class Field
    {
        internal const string PRODUCT = "PRODUCT";
    }
}
