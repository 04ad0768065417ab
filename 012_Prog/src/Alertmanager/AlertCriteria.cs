namespace Prog.Alertmanager
{
    /// <summary>
    /// How a price alert compares the live value with its threshold, in the order FrmAlert's criteria list and every switch on it use.
    /// </summary>
    public enum AlertCriteria
    {
        GreaterThan,
        GreaterThanOrEqual,
        Equal,
        LessThanOrEqual,
        LessThan
    }
}
