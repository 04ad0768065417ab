namespace Controls
{
    /// <summary>
    /// Names of the events auto trading listens to.
    /// </summary>
    internal static class EventMgrConst
    {
        internal const string e_UpdateActivate = "e_UpdateActivate";
    }
}
