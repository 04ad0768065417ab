using System;

namespace Controls
{
	/// <summary>
	/// The open quantity of one symbol in one portfolio with its average buy price. A value type:
	/// callers copy an entry out of the holdings list, change it and write it back.
	/// </summary>
	[Serializable]
	public struct ConsolidatedHoldings
	{
		Portfolio portfolio;
		int token;
		uint qty;
		double price;
		public double buyval;
		double marketValue;
		double gainLoss;
		double gainLossPC;
		double todaysGain;

		#region Public Properties
		public Portfolio Portfolio
		{
			get {return portfolio;}
			set {portfolio=value;}
		}
		public int Token
		{
			get {return token;}
			set {token=value;}
		}
		public uint Qty
		{
			get {return qty;}
			set {qty=value;}
		}
		/// <summary>
		/// Average price of the quantity still held.
		/// </summary>
		public double Price
		{
			get {return price;}
			set {price=value;}
		}
		public double BuyValue
		{
			get {return buyval;}
			set {buyval=value;}
		}
		public double MarketValue
		{
			get {return marketValue;}
			set {marketValue=value;}
		}
		public double GainLoss
		{
			get {return gainLoss;}
			set {gainLoss=value;}
		}
		public double GainLossPC
		{
			get {return gainLossPC;}
			set {gainLossPC=value;}
		}
		public double TodaysGain
		{
			get {return todaysGain;}
			set {todaysGain=value;}
		}
		#endregion
	}
}
