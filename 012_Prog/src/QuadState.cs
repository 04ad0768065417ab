namespace Prog
{
	/// <summary>
	/// A named group of index tokens that the trend scanner checks against the licensed symbol
	/// total (FrmTrendScanner.pg).
	/// </summary>
	public class QuadState<TName, TTokens>
	{
		public TTokens idxTokens;
	}
}
