namespace Prog
{
    /// <summary>
    /// Columns of the F&amp;O history table, in their display order.
    /// </summary>
    public enum FNOWSHisColumns
    {
        slblDate,
        slblNrFutCls,
        slblNrFutPreCls,
        slblChgFutCls,
        slblVolume,
        slblWkAvgvol,
        slblChgPerWkVol,
        slblMonAvgvol,
        slblChgPermnVol,
        slblNrOi,
        slblCombineOi,
        slblChgPerNrOI,
        slblCombinePOi,
        slblNrPOi,
        slblChgPerComOI
    }
}
