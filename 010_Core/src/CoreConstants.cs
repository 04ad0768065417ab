namespace Core
{
    public static class CoreConstants
    {
        /// <summary>
        /// Date formats.
        /// </summary>
        public static class DateTime
        {
            public const string FMT_DD_MM_YYYY = "dd-MM-yyyy";
        }
    }
}
