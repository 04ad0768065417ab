namespace Prog
{
    /// <summary>
    /// Offset-named hidden texts. Each holds a placeholder made of the class and its name, never
    /// the text, so that equal names meet and different ones stay apart.
    /// </summary>
    internal static class CynerelLangPackConstants
    {
        internal const string STR_REF1154 = "CynerelLangPackConstants.STR_REF1154";
        internal const string STR_REF1392 = "CynerelLangPackConstants.STR_REF1392";
        internal const string STR_REF1415 = "CynerelLangPackConstants.STR_REF1415";
        internal const string STR_REF1457 = "CynerelLangPackConstants.STR_REF1457";
        internal const string STR_REF1534 = "CynerelLangPackConstants.STR_REF1534";
        internal const string STR_REF1540 = "CynerelLangPackConstants.STR_REF1540";
        internal const string STR_REF1546 = "CynerelLangPackConstants.STR_REF1546";
        internal const string STR_REF7872 = "CynerelLangPackConstants.STR_REF7872";
    }
}
