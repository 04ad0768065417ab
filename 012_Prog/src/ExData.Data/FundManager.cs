using Core;
using Prog;

namespace ExData.Data
{
    /// <summary>
    /// Where the market turnover window starts: the index turnover list of the market at the
    /// default exchange position, as the window opens on that market.
    /// </summary>
    public static class FundManager
    {
        public static System.Collections.Generic.List<TurnOver> GetTurnOverPos()
        {
            if (LoginManager.SetDefaultExchangeID < 0 || LoginManager.SetDefaultExchangeID >= UC.GetBrokerMktCount())
                return null;
            return MktTurnOverCalc.IndicesTurnOver(UC.GetBrokerMktID(LoginManager.SetDefaultExchangeID));
        }
    }
}
