namespace Prog
{
    /// <summary>
    /// Text keys of the gross delivery window; each holds its own name, the key its caption is
    /// looked up by.
    /// </summary>
    public static class StringConstants
    {
        public const string GROSS_DELIVERY_DETAILS = "GROSS_DELIVERY_DETAILS";
    }
}
