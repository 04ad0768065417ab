namespace Prog
{
    /// <summary>
    /// Event names and the dialog button id of the symbol movement window. MOVEMENTDATA is the
    /// event SymbolMovement raises for each row it adds ("SymMovCount"), UPDATESTS the feed's trade
    /// of a symbol (with its token) as Core.UpCalls raises it; SHOW_DIALOG holds its own name.
    /// </summary>
    public static class Cmd
    {
        public const string MOVEMENTDATA = "SymMovCount";
        public const string UPDATESTS = nameof(Core.UpCalls.MCode.SymbolTradeUpdate);
        public const string SHOW_DIALOG = "SHOW_DIALOG";
    }
}
