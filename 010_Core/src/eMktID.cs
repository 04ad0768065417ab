namespace Core
{
    /// <summary>
    /// Market ids as the scrip master and the index maps number them: 0 is no market (what
    /// UC.GetMarketID gives for an unknown name), 2 the BSE derivatives market, the last one that
    /// has an index file.
    /// </summary>
    public enum eMktID
    {
        Invalid = 0,
        BSE_FO = 2
    }
}
