namespace Prog
{
    /// <summary>
    /// Offset-named hidden texts. Each holds a placeholder made of the class and its name, never
    /// the text, so that equal names meet and different ones stay apart.
    /// </summary>
    internal static class DelegateInfo
    {
        internal const string S1555 = "DelegateInfo.S1555";
        internal const string S7016 = "DelegateInfo.S7016";
        internal const string S7026 = "DelegateInfo.S7026";
        internal const string S7128 = "DelegateInfo.S7128";
        internal const string S7514 = "DelegateInfo.S7514";
        internal const string S8683 = "DelegateInfo.S8683";
        internal const string S8686 = "DelegateInfo.S8686";
        internal const string S8713 = "DelegateInfo.S8713";
        internal const string S8770 = "DelegateInfo.S8770";
        internal const string S8837 = "DelegateInfo.S8837";
        internal const string S8864 = "DelegateInfo.S8864";
        internal const string S8869 = "DelegateInfo.S8869";
        internal const string S8991 = "DelegateInfo.S8991";
        internal const string S9018 = "DelegateInfo.S9018";
        internal const string S9037 = "DelegateInfo.S9037";
        internal const string S9068 = "DelegateInfo.S9068";
        internal const string S9241 = "DelegateInfo.S9241";
        internal const string S9267 = "DelegateInfo.S9267";
        internal const string S9285 = "DelegateInfo.S9285";
        internal const string S9290 = "DelegateInfo.S9290";
        internal const string S9295 = "DelegateInfo.S9295";
        internal const string S9300 = "DelegateInfo.S9300";
        internal const string S9305 = "DelegateInfo.S9305";
        internal const string S9310 = "DelegateInfo.S9310";
        internal const string S9331 = "DelegateInfo.S9331";
        internal const string S9334 = "DelegateInfo.S9334";
        internal const string S9357 = "DelegateInfo.S9357";
        internal const string S9378 = "DelegateInfo.S9378";
        internal const string S9423 = "DelegateInfo.S9423";
        internal const string S9444 = "DelegateInfo.S9444";
        internal const string S9465 = "DelegateInfo.S9465";
        internal const string S9486 = "DelegateInfo.S9486";
        internal const string S9507 = "DelegateInfo.S9507";
        internal const string S9555 = "DelegateInfo.S9555";
        internal const string S9646 = "DelegateInfo.S9646";
        internal const string S9709 = "DelegateInfo.S9709";
        internal const string S9732 = "DelegateInfo.S9732";
        internal const string S12032 = "DelegateInfo.S12032";
        internal const string S13679 = "DelegateInfo.S13679";
        internal const string S14836 = "DelegateInfo.S14836";
        internal const string S15956 = "DelegateInfo.S15956";
        internal const string S20240 = "DelegateInfo.S20240";
        internal const string S20330 = "DelegateInfo.S20330";
        internal const string S20365 = "DelegateInfo.S20365";
        internal const string S20484 = "DelegateInfo.S20484";
        internal const string S20949 = "DelegateInfo.S20949";
        internal const string S20976 = "DelegateInfo.S20976";
        internal const string S23289 = "DelegateInfo.S23289";
        internal const string S23294 = "DelegateInfo.S23294";
        internal const string S28501 = "DelegateInfo.S28501";
        internal const string S28518 = "DelegateInfo.S28518";
        internal const string S37851 = "DelegateInfo.S37851";
        internal const string S37856 = "DelegateInfo.S37856";
        internal const string S40929 = "DelegateInfo.S40929";
        internal const string S42321 = "DelegateInfo.S42321";
        internal const string S52034 = "DelegateInfo.S52034";
        internal const string S67379 = "DelegateInfo.S67379";
        internal const string S67476 = "DelegateInfo.S67476";
        internal const string S67962 = "DelegateInfo.S67962";
        internal const string S67969 = "DelegateInfo.S67969";
        internal const string S81075 = "DelegateInfo.S81075";
        internal const string S81080 = "DelegateInfo.S81080";
        internal const string S81085 = "DelegateInfo.S81085";
        internal const string S81090 = "DelegateInfo.S81090";
        internal const string S81107 = "DelegateInfo.S81107";
        internal const string S81144 = "DelegateInfo.S81144";
        internal const string S81179 = "DelegateInfo.S81179";
        internal const string S81192 = "DelegateInfo.S81192";
        internal const string S81219 = "DelegateInfo.S81219";
        internal const string S81246 = "DelegateInfo.S81246";
        internal const string S81273 = "DelegateInfo.S81273";
        internal const string S81304 = "DelegateInfo.S81304";
        internal const string S81345 = "DelegateInfo.S81345";
        internal const string S81372 = "DelegateInfo.S81372";
        internal const string S81401 = "DelegateInfo.S81401";
        internal const string S81444 = "DelegateInfo.S81444";
        internal const string S81465 = "DelegateInfo.S81465";
        internal const string S81494 = "DelegateInfo.S81494";
        internal const string S81525 = "DelegateInfo.S81525";
        internal const string S81544 = "DelegateInfo.S81544";
        internal const string S81561 = "DelegateInfo.S81561";
        internal const string S81588 = "DelegateInfo.S81588";
        internal const string S81613 = "DelegateInfo.S81613";
        internal const string S81644 = "DelegateInfo.S81644";
        internal const string S81679 = "DelegateInfo.S81679";
        internal const string S81716 = "DelegateInfo.S81716";
        internal const string S81729 = "DelegateInfo.S81729";
        internal const string S81746 = "DelegateInfo.S81746";
        internal const string S81771 = "DelegateInfo.S81771";
        internal const string S81796 = "DelegateInfo.S81796";
        internal const string S81803 = "DelegateInfo.S81803";
        internal const string S81812 = "DelegateInfo.S81812";
        internal const string S81847 = "DelegateInfo.S81847";
    }
}
