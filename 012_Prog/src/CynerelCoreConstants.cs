namespace Prog
{
    /// <summary>
    /// Exchange and list-type names of the futures window. EXCH_COMEX is the series name that
    /// Future compares with (its comments name the COMEX series); CUCC, the type a futures list
    /// is opened and captioned with, holds its own name as its value.
    /// </summary>
    public static class CynerelCoreConstants
    {
        public const string EXCH_COMEX = "COMEX";
        public const string CUCC = "CUCC";
    }
}
