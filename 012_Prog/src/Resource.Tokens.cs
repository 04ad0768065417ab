namespace Prog
{
    /// <summary>
    /// Replies of the admin-message service that carry no message. Each holds its own name as its
    /// value, so that equal names meet.
    /// </summary>
    public static class Resource
    {
        public const string ChangePWToken = "ChangePWToken";
    }
}
