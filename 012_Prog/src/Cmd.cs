namespace Prog
{
    /// <summary>
    /// Event names and the dialog button id of the symbol movement window. MOVEMENTDATA is the
    /// event SymbolMovement raises for each row it adds ("SymMovCount"); the others hold their
    /// own names as their values, so that equal names meet.
    /// </summary>
    public static class Cmd
    {
        public const string MOVEMENTDATA = "SymMovCount";
        public const string UPDATESTS = "UPDATESTS";
        public const string SHOW_DIALOG = "SHOW_DIALOG";
    }
}
