namespace Prog
{
    /// <summary>
    /// Event names of the contract information view: toggle is the feed's symbol change (with its
    /// token).
    /// </summary>
    public static class NmsDataConstants
    {
        public const string toggle = Core.Command.UPDATE_SYMBOL;
    }
}
