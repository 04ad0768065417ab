namespace Core
{
    /// <summary>
    /// Member names looked up by reflection.
    /// </summary>
    public static class ResourcesIDs
    {
        /// <summary>
        /// The string property of PaymentsAddEditScreen that its rate box shows.
        /// </summary>
        public const string TextBoxName = "TextBoxName";
    }
}
