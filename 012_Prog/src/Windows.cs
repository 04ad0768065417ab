namespace Prog
{
    /// <summary>
    /// Feature codes and captions of the main frame's windows (004 reads them as W.X). Each holds
    /// its own name as its value, so that equal names meet.
    /// </summary>
    public static class Windows
    {
        public const string Au_diagrmsd = "Au_diagrmsd";
        public const string BLP = "BLP";
        public const string BLSH = "BLSH";
        public const string BSO = "BSO";
        public const string B_Dr = "B_Dr";
        public const string CHP = "CHP";
        public const string CML = "CML";
        public const string C_Dr = "C_Dr";
        public const string Cfg_Ldo = "Cfg_Ldo";
        public const string Cld_blh = "Cld_blh";
        public const string Clrk = "Clrk";
        public const string CustomWorkSpace = "CustomWorkSpace";
        public const string Dak = "Dak";
        public const string Dph_bs = "Dph_bs";
        public const string Drrk = "Drrk";
        public const string EHWOG = "EHWOG";
        public const string Eb_fr = "Eb_fr";
        public const string Frm_SDK_Basics = "Frm_SDK_Basics";
        public const string Ggpb_Ldo = "Ggpb_Ldo";
        public const string HJITw = "HJITw";
        public const string HJYBd = "HJYBd";
        public const string He_Cn = "He_Cn";
        public const string Hon_ldo = "Hon_ldo";
        public const string IFr_mt = "IFr_mt";
        public const string IJy_FMHLH = "IJy_FMHLH";
        public const string Intrd = "Intrd";
        public const string It_Ldo = "It_Ldo";
        public const string Itol = "Itol";
        public const string LLHBm = "LLHBm";
        public const string Lhf_bd = "Lhf_bd";
        public const string Lk_Ldos = "Lk_Ldos";
        public const string Ln_Ldo = "Ln_Ldo";
        public const string Lrb_Cn1 = "Lrb_Cn1";
        public const string MHORT = "MHORT";
        public const string MHT_INL = "MHT_INL";
        public const string MLHT_INL = "MLHT_INL";
        public const string Ntl_Dr = "Ntl_Dr";
        public const string OP_Ldo = "OP_Ldo";
        public const string PGNT = "PGNT";
        public const string PbC = "PbC";
        public const string RLG_Ldo = "RLG_Ldo";
        public const string RLT_Bs = "RLT_Bs";
        public const string Rwp_bds = "Rwp_bds";
        public const string SI_Ldo = "SI_Ldo";
        public const string SetAsPref = "SetAsPref";
        public const string Syb_Adif = "Syb_Adif";
        public const string Syg_Adif = "Syg_Adif";
        public const string TOP_Ldos = "TOP_Ldos";
        public const string TP_REV = "TP_REV";
        public const string T_Ant = "T_Ant";
        public const string T_AntR = "T_AntR";
        public const string Tbdh_Bn = "Tbdh_Bn";
        public const string Trk = "Trk";
        public const string UGAIN_Ldos = "UGAIN_Ldos";
        public const string USY_LG = "USY_LG";
        public const string V_Adif = "V_Adif";
        public const string V_Sin = "V_Sin";
        public const string Veb_Adif = "Veb_Adif";
        public const string Vgdt_Bns = "Vgdt_Bns";
        public const string Wn_Ldo = "Wn_Ldo";
        public const string Wsp_Ldo = "Wsp_Ldo";
        public const string Wynl_Ldo = "Wynl_Ldo";
        public const string XLRB = "XLRB";
        public const string _href = "_href";
        public const string dro_bd = "dro_bd";
        public const string fcr_dry = "fcr_dry";
        public const string gLI_Ldos = "gLI_Ldos";
        public const string gdt_Bns = "gdt_Bns";
        public const string gl_Ldo = "gl_Ldo";
        public const string hTbC_spi = "hTbC_spi";
        public const string h_g = "h_g";
        public const string int_dry = "int_dry";
        public const string inv_dry = "inv_dry";
        public const string pay_Ldo = "pay_Ldo";
        public const string rT_Bs = "rT_Bs";
        public const string s_fiff = "s_fiff";
        public const string sac_Tk = "sac_Tk";
        public const string tRbh_Bs = "tRbh_Bs";
        public const string tcrb_Bn = "tcrb_Bn";
    }
}
