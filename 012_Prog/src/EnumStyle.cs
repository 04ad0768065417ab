namespace Prog
{
    /// <summary>
    /// Exercise style of an option in the pricing models; the upper-case names are the same two
    /// styles as the calculator window writes them.
    /// </summary>
    public enum EnumStyle
    {
        American,
        European,
        AMERICAN = American,
        EUROPEAN = European
    }
}
