namespace Prog
{
    /// <summary>
    /// Message keys of the deals window. Each holds its own name as its value, so that equal names
    /// meet.
    /// </summary>
    public static class Indicatione
    {
        public const string Token = "Token";
    }
}
