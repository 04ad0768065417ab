namespace Controls
{
    /// <summary>
    /// How a portfolio alert compares the holding's figure with its value: a gain above it, or a
    /// loss beyond it.
    /// </summary>
    public enum AlertCriteria
    {
        GREATERTHAN
    }
}
