namespace Prog
{
    /// <summary>
    /// The market's top gainers and losers, the home page's top stocks panel shown in its own
    /// window (FrmTopStocks).
    /// </summary>
    public class MktTopStocks : TopStksHomePage
    {
        /// <param name="toolBar">true to show the toolbar with the settings button</param>
        /// <param name="col">true to fill last column</param>
        public MktTopStocks(bool toolBar, bool col)
        {
            ToolBarVisible = toolBar;
            FillLastColumn = col;
        }
    }
}
