namespace Prog
{
    /// <summary>
    /// Event names of the contract information view. Each holds its own name as its value, so
    /// that the view's Add and Remove meet.
    /// </summary>
    public static class NmsDataConstants
    {
        public const string toggle = "toggle";
    }
}
