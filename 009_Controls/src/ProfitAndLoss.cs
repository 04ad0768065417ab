using System;

namespace Controls
{
	/// <summary>
	/// A realised trade: the part (AdjQty) of a buy that a sale closed.
	/// </summary>
	[Serializable]
	public class ProfitAndLoss
	{
		Transaction buyTrans;
		Transaction sellTrans;
		uint adjQty;

		#region Constructor
		public ProfitAndLoss(Transaction buyTrans, Transaction sellTrans, uint adjQty)
		{
			this.buyTrans=buyTrans;
			this.sellTrans=sellTrans;
			this.adjQty=adjQty;
		}
		#endregion
		#region Public Properties
		public Transaction BuyTrans
		{
			get {return buyTrans;}
		}
		public Transaction SellTrans
		{
			get {return sellTrans;}
		}
		public uint AdjQty
		{
			get {return adjQty;}
		}
		#endregion
	}
}
