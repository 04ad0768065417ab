namespace Controls
{
    /// <summary>
    /// What a portfolio alert watches on a holding: its gain or loss as an amount or as a
    /// percentage. The alert dialog lists these in this order and casts the chosen position back.
    /// </summary>
    public enum AlertType
    {
        GAINVAL,
        GAINPERVAL,
        LOSSVAL,
        LOSSPERVAL
    }
}
