namespace Prog.Alertmanager
{
    /// <summary>
    /// What an alert watches. The first four follow the order of FrmAlert's type list (0 price, 1 volume, 2 gain %, 3 loss %), which is cast straight to this type.
    /// </summary>
    public enum AlertType
    {
        TargetPrice,
        TargetVolumn,
        PriceGainPc,
        PriceLossPc,
        New52WeekHighLow,
        BidPrice,
        AskPrice,
        TotalValue,
        MeOption
    }
}
