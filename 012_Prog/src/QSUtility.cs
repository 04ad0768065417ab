namespace Prog
{
    /// <summary>
    /// Index-name conversions for the workspaces that chart an index.
    /// </summary>
    public static class QSUtility
    {
        /// <summary>
        /// The name the index table (Data.Index) holds for a saved index value, matched without
        /// regard to case; a value the table does not hold is given back trimmed. A chart loads a
        /// sector's history by this name and saves it back, so the value round-trips.
        /// </summary>
        public static string Conv_IndexValuetoInt(string indexValue)
        {
            string s = (indexValue ?? "").Trim();
            string name = Data.Index.IndexName(Data.Index.IndexPosition(s));
            return string.Equals(name, s, System.StringComparison.OrdinalIgnoreCase) ? name : s;
        }
    }
}
