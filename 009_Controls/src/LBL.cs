namespace Controls
{
    /// <summary>
    /// Keys of the menu captions in the string table.
    /// </summary>
    internal static class LBL
    {
        internal const string MWCM_AddDerivatiesx4 = "MWCM_AddDerivatiesx4";
        internal const string MWCM_Announcement = "MWCM_Announcement";
        internal const string MWCM_AnnouncementArchivex3 = "MWCM_AnnouncementArchivex3";
        internal const string MWCM_CA_Historyx3 = "MWCM_CA_Historyx3";
        internal const string MWCM_NewsDowJonesx3 = "MWCM_NewsDowJonesx3";
        internal const string MWCM_NewsReuters = "MWCM_NewsReuters";
        internal const string MWCM_Peerview = "MWCM_Peerview";
        internal const string MWCM_Sview = "MWCM_Sview";
        internal const string MWCM_Sview_ImagePath = "MWCM_Sview_ImagePath";
        internal const string MW_AddDerivaties = "MW_AddDerivaties";
        internal const string MW_AddToFavourites = "MW_AddToFavourites";
        internal const string MW_Underlying_Fut = "MW_Underlying_Fut";
        internal const string MW_Underlying_Opt = "MW_Underlying_Opt";
        internal const string NewsFromGoogleFeedx3 = "NewsFromGoogleFeedx3";
        internal const string PROD_DERIVATIVE = "PROD_DERIVATIVE";
        internal const string ProductAlertx5 = "ProductAlertx5";
        internal const string YMSG_LBLx4 = "YMSG_LBLx4";
    }
}
