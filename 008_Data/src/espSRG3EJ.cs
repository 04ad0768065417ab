namespace Data
{
    /// <summary>
    /// Hidden-string constants (column ids, texts and format strings that the code keeps
    /// elsewhere): each holds its own class and member name, so equal names stay equal and
    /// different ones stay different. case labels need them constant.
    /// </summary>
    internal static class espSRG3EJ
    {
        internal const string A32f3e78aCdf4F3cA104afC37a7a20F0 = "espSRG3EJ.A32f3e78aCdf4F3cA104afC37a7a20F0";
        internal const string Ac8C573648f14d3cb3265ca735B40622 = "espSRG3EJ.Ac8C573648f14d3cb3265ca735B40622";
        internal const string a6086c00d03c42938f0f01e8d3cd3213 = "espSRG3EJ.a6086c00d03c42938f0f01e8d3cd3213";
        internal const string a797cC95fb2e48778c1c061ec1c378H9 = "espSRG3EJ.a797cC95fb2e48778c1c061ec1c378H9";
        internal const string b9c2DF26f5f04ec5ac8b4a89741ae74C = "espSRG3EJ.b9c2DF26f5f04ec5ac8b4a89741ae74C";
        internal const string bD9cD1b65fb14efbb97958a71fbBbfEe = "espSRG3EJ.bD9cD1b65fb14efbb97958a71fbBbfEe";
        internal const string bb09f5272e0b4eb8a63d9d7c2b7bac45 = "espSRG3EJ.bb09f5272e0b4eb8a63d9d7c2b7bac45";
        internal const string c3afCe71Bf6749f58df122e94073Fd76 = "espSRG3EJ.c3afCe71Bf6749f58df122e94073Fd76";
        internal const string d04f371d013b493c8cdf91be332e21a8 = "espSRG3EJ.d04f371d013b493c8cdf91be332e21a8";
        internal const string db62e3d3f6eb4ff496c9f508B6499dC5 = "espSRG3EJ.db62e3d3f6eb4ff496c9f508B6499dC5";
        internal const string dfAD6c775902408e9a29E19210a96cEc = "espSRG3EJ.dfAD6c775902408e9a29E19210a96cEc";
        internal const string e839f19CfadE46b69e96dd9ed20eBa73 = "espSRG3EJ.e839f19CfadE46b69e96dd9ed20eBa73";
        internal const string ee3c5b5306c0462aba9188dd08a4412a = "espSRG3EJ.ee3c5b5306c0462aba9188dd08a4412a";
        internal const string f914a5b264a541f185eb34ba32dd1213 = "espSRG3EJ.f914a5b264a541f185eb34ba32dd1213";
    }
}
