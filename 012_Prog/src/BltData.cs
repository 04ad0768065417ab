namespace Prog
{
    public class BltData
    {
        public string price;
        public string qty;
        public string time;

        /// <summary>
        /// Keeps time as given; price and quantity are turned into strings by the quote helpers.
        /// </summary>
        public BltData(string t, double p, int q)
        {
            time = t;
            // ref reaches only this parameter copy, never the caller's variable.
            price = StdQC2.QuoteStdQC2(ref p, "f");
            qty = StdQC.QuoteStd(ref q);
        }

    }
}
