// Stand-in part of the DDE server: the column ids its tables share with the program's scanners.
// Each holds its own name as its value, so that equal names meet.
namespace DDEServer
{
    public static class ServerSettings
    {
        public const string TRADEVALUE = "TRADEVALUE";
        public const string NEW_HIGH = "NEW_HIGH";
        public const string NEW_LOW = "NEW_LOW";
        public const string PERange = "PERange";
        public const string TURNOVER_EQT = "TURNOVER_EQT";
    }
}
