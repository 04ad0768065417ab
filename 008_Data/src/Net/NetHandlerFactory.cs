namespace Net
{
    /// <summary>
    /// Hands out the program's one feed handler.
    /// </summary>
    public static class NetHandlerFactory
    {
        private static readonly HTTPHandler Http = new HTTPHandler();

        /// <summary>
        /// The handler that polls the live feed over HTTP.
        /// </summary>
        public static HTTPHandler GetHTTPHandler()
        {
            return Http;
        }
    }
}
