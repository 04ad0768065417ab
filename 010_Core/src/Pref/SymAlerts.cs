namespace Core.Pref
{
    /// <summary>
    /// The symbol alert window: MainProg hands Instance.Id to WorkSpace.Manager.Create as the
    /// window's type name with the symbol, as the chart's context menu opens "Symalert".
    /// </summary>
    public sealed class SymAlerts
    {
        public static readonly SymAlerts Instance = new SymAlerts();

        private SymAlerts()
        {
        }

        public string Id
        {
            get { return "Symalert"; }
        }
    }
}
