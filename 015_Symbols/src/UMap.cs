namespace Symbols
{
    /// <summary>
    /// Names used by the group tables: the keys of the per-ticker group details that Groups
    /// stores and reads back, and the file holding the group name map.
    /// </summary>
    public class UMap
    {
        public const string FLD_PEERGROUP = "PeerGroup";
        public const string FLD_SECTOR = "Sector";
        public const string FLD_BSEGROUP = "Group";

        /// <summary>
        /// Group name map, read from ProfileManager.HomeDir: sections split by p.val, entries by
        /// "|", each entry "name&lt;TAB&gt;index".
        /// </summary>
        public const string GROUPMAP_FILE = "GroupMap.dat";
    }
}
