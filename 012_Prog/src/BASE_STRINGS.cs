namespace Prog
{
    /// <summary>
    /// Numbers of the not-entitled message texts in the numbered string table (Strings.Get(int)),
    /// which is not shipped; numbered after MKTWATCH_STRINGS so no two texts share a number.
    /// </summary>
    public enum BASE_STRINGS
    {
        MSG_NOTENTITLED = 101,
        MSG_PURCHASE,
    }
}
