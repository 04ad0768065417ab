namespace Prog
{
    /// <summary>
    /// Caption kinds a view passes to FrmAllMarket.SetCaption.
    /// </summary>
    public static class Res
    {
        /// <summary>
        /// The option chain titles its list view itself: the one kind SetCaption takes the given
        /// text for.
        /// </summary>
        public const string OptChn = "UserWatchList Renamed";
    }
}
