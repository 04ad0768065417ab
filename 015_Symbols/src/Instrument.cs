namespace Symbols
{
    using System.Windows.Forms;

    /// <summary>
    /// No member is 0, so default(Instrument) matches no name. The named members run from 1 through
    /// 11.
    /// </summary>
    public enum Instrument
    {
        EQUITY = 1,
        FUTSTK = 2,
        OPTSTK = 3,
        FUTIDX = 4,
        OPTIDX = 5,
        FUTCUR = 6,
        OPTCUR = 7,
        FUTCOM = 8,
        OPTCOM = 9,
        FUTIRD = 10,
        OPTFUT = 11
    }
}
