namespace Core.Pref
{
    /// <summary>
    /// Where the alert window lives: MainProg hands Instance.Id to WorkSpace.Manager.Create as the
    /// name of the library that holds the window named Req.Alert. The id holds its own name.
    /// </summary>
    public sealed class Alerts
    {
        public static readonly Alerts Instance = new Alerts();

        private Alerts()
        {
        }

        public string Id
        {
            get { return "Alerts"; }
        }
    }
}
