namespace Prog
{
    /// <summary>
    /// The common background process that MainProg.Dproc starts beside the announcement and news
    /// requests (not in safe mode). Nothing in the code shows work of its own, so starting it
    /// does nothing.
    /// </summary>
    public static class Commonthread
    {
        public static void StartProcess()
        {
        }
    }
}
