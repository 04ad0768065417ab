namespace Controls
{
	/// <summary>
	/// The hidden string table of this part. Its text is not shipped: each lookup answers a
	/// placeholder made of the class name and the offset, so equal lookups stay equal and
	/// different ones stay different.
	/// </summary>
	internal sealed class ViewProvider
	{
		internal static readonly string FutIdx = "ViewProvider.FutIdx";
		internal static readonly string OtpIdx = "ViewProvider.OtpIdx";
		internal static readonly string ChooseSymMsg = "ViewProvider.ChooseSymMsg";
		internal static readonly string MsgProDiagno = "ViewProvider.MsgProDiagno";

		internal static string QuoteMenuItem(int offset)
		{
			return "ViewProvider." + offset;
		}
	}
}
