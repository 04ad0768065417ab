namespace Symbols
{
    /// <summary>
    /// Layout of the per-market group files: AllUsersPath\GROUPSPATH + mid + GROUP_FILE, e.g.
    /// "Extras\Common\Groups1.grp". Records are split by "|", fields by FIELD.
    /// </summary>
    public class SymDm
    {
        public const string GROUPSPATH = "Extras\\Common\\Groups";
        public const string GROUP_FILE = ".grp";
        public const string FIELD = "\t";
    }
}
