namespace Core
{
    public static class WC
    {
        /// <summary>
        /// The text at the URL, fetched with the given client.
        /// </summary>
        public static string GetWebClient(CWC client, string url)
        {
            return client.DownloadString(url);
        }
    }
}
