using System;

namespace Controls
{
	/// <summary>
	/// One buy or sell of a symbol in a portfolio. The list of these is binary-serialised to the
	/// user's portfolio file. HoldingQty is the part of a buy not yet matched by a sale; the
	/// valuation fields are filled by the portfolio manager from the last traded price.
	/// </summary>
	[Serializable]
	public class Transaction
	{
		Portfolio portfolio;
		int token;
		DateTime transDate;
		TransactionType transType;
		double price;
		uint quantity;
		uint holdingQty;
		double commPaid;
		string note;
		bool isVisible;
		double gainLoss;
		double gainLossPC;
		double gainLossofHoldings;
		double marketValue;
		double marketValueofHoldings;

		#region Constructor
		public Transaction()
		{
			// New transactions are shown until a date filter hides them.
			isVisible=true;
		}
		#endregion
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
		public DateTime TransDate
		{
			get {return transDate;}
			set {transDate=value;}
		}
		public TransactionType TransType
		{
			get {return transType;}
			set {transType=value;}
		}
		public double Price
		{
			get {return price;}
			set {price=value;}
		}
		public uint Quantity
		{
			get {return quantity;}
			set {quantity=value;}
		}
		public uint HoldingQty
		{
			get {return holdingQty;}
			set {holdingQty=value;}
		}
		/// <summary>
		/// Total commission or charges paid on this transaction.
		/// </summary>
		public double CommPaid
		{
			get {return commPaid;}
			set {commPaid=value;}
		}
		/// <summary>
		/// Price per share with the commission spread over the quantity: a buy costs more and a
		/// sale yields less than the traded price. With no quantity it is the traded price.
		/// </summary>
		public double CommAdjPrice
		{
			get
			{
				if (quantity == 0)
					return price;
				double perShare = commPaid / quantity;
				return transType == TransactionType.SELL ? price - perShare : price + perShare;
			}
		}
		public string Note
		{
			get {return note;}
			set {note=value;}
		}
		public bool IsVisible
		{
			get {return isVisible;}
			set {isVisible=value;}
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
		public double GainLossofHoldings
		{
			get {return gainLossofHoldings;}
			set {gainLossofHoldings=value;}
		}
		public double MarketValue
		{
			get {return marketValue;}
			set {marketValue=value;}
		}
		public double MarketValueofHoldings
		{
			get {return marketValueofHoldings;}
			set {marketValueofHoldings=value;}
		}
		#endregion
	}
}
