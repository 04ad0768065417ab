namespace Prog
{
    /// <summary>
    /// Feature codes, window and store keys, message keys and the history-data version name that
    /// the main frame's shell uses. Each holds its own name as its value, so that equal names meet.
    /// </summary>
    public static class Req
    {
        public const string ADsesion = "ADsesion";
        public const string Action = "Action";
        public const string AddPorfolio = "AddPorfolio";
        public const string Alert = "Alert";
        public const string AuthFailedMsg = "AuthFailedMsg";
        public const string DJfeed = "DJfeed";
        public const string ExitApp = "ExitApp";
        public const string HistData = "HistData";
        public const string NewsTitle = "NewsTitle";
        public const string NullDate = "NullDate";
        public const string Scanners = "Scanners";
        public const string TPF = "TPF";
        public const string Trends = "Trends";
    }
}
