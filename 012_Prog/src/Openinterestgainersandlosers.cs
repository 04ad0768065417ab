namespace Prog
{
    /// <summary>
    /// One row of the open-interest leaders/laggards tables: the contract token, its total current
    /// open interest, the change in open interest and that change in percent.
    /// </summary>
    public class Openinterestgainersandlosers
    {
        public int Token;
        public double TotalCurrOi;
        public double ChangeOi;
        public double ChgperOi;

        public Openinterestgainersandlosers(int token, double totalCurrOi, double changeOi, double chgperOi)
        {
            Token = token;
            TotalCurrOi = totalCurrOi;
            ChangeOi = changeOi;
            ChgperOi = chgperOi;
        }
    }
}
