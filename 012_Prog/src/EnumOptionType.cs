namespace Prog
{
    /// <summary>
    /// Option sub-types as the pricing models pass them (OptionsCalculator hands "Call" and
    /// "Put" to the binomial tree).
    /// </summary>
    public static class EnumOptionType
    {
        public const string Call = "Call";
        public const string Put = "Put";
    }
}
