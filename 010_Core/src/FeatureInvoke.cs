namespace Core
{
    /// <summary>
    /// Runs a feature named by its command id: the command registered under that id with
    /// EventManager (Command.Init) does the work.
    /// </summary>
    public static class FeatureInvoke
    {
        public static void Invoke(string id)
        {
            EventManager.Invoke(id, null);
        }
    }
}
