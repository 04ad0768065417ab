namespace WelroZo
{
    /// <summary>
    /// One row of a symbol's news table: the date and time shown, the ticker, the source and the
    /// headline.
    /// </summary>
    public class NewsInfo
    {
        public string Date;
        public string Ticker;
        public string Source;
        public string HeadLine;

        public NewsInfo(string date, string ticker, string source, string headline)
        {
            Date = date;
            Ticker = ticker;
            Source = source;
            HeadLine = headline;
        }
    }
}
