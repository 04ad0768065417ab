using System;

namespace Controls
{
	/// <summary>
	/// Side of a portfolio transaction. Stored in the binary-serialised transaction file, so the
	/// names stay as they are.
	/// </summary>
	[Serializable]
	public enum TransactionType
	{
		BUY,
		SELL
	}
}
