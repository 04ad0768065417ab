namespace Prog
{
    /// <summary>
    /// Offset-named hidden texts. Each holds a placeholder made of the class and its name, never
    /// the text, so that equal names meet and different ones stay apart.
    /// </summary>
    internal static class R
    {
        internal const string S30 = "R.S30";
        internal const string S7514 = "R.S7514";
        internal const string S8683 = "R.S8683";
        internal const string S8864 = "R.S8864";
        internal const string S9267 = "R.S9267";
        internal const string S9405 = "R.S9405";
        internal const string S10732 = "R.S10732";
        internal const string S14760 = "R.S14760";
        internal const string S15143 = "R.S15143";
        internal const string S15332 = "R.S15332";
        internal const string S16007 = "R.S16007";
        internal const string S17624 = "R.S17624";
        internal const string S22499 = "R.S22499";
        internal const string S25949 = "R.S25949";
        internal const string S25972 = "R.S25972";
        internal const string S25995 = "R.S25995";
        internal const string S26018 = "R.S26018";
        internal const string S26045 = "R.S26045";
        internal const string S26086 = "R.S26086";
        internal const string S26099 = "R.S26099";
        internal const string S26136 = "R.S26136";
        internal const string S26171 = "R.S26171";
        internal const string S26186 = "R.S26186";
        internal const string S26205 = "R.S26205";
        internal const string S26222 = "R.S26222";
        internal const string S26229 = "R.S26229";
        internal const string S26236 = "R.S26236";
        internal const string S26255 = "R.S26255";
        internal const string S26695 = "R.S26695";
    }
}
