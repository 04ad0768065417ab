namespace Prog
{
    /// <summary>
    /// Names of the views that their error logs name as the place of the error (each its own
    /// name as its value).
    /// </summary>
    public static class FileName
    {
        public const string HomePage = "HomePage";
    }
}
