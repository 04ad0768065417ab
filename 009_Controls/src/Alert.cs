/*
 * Holds one alert on a portfolio holding and decides whether it has fired. CheckOccurance finds
 * the holding in PortfolioManagement.ConsHoldings by portfolio name and token. It then picks the
 * gain or loss figure that the alert type names and passes it to chkCriteria. chkCriteria compares
 * that figure with the stored threshold and, on a hit, records the triggering value and time. The
 * class is marked serializable so its state can be persisted, except lastTriggeredValue.
 */
#region Using
using System;
using System.Xml.Serialization;
using ExData;
using AppLogs;
#endregion Using

namespace Controls
{
    [Serializable]
	public class Alert
	{
		#region fields
		private int token;
		private string portfolioname;
		private AlertType type;
		private AlertCriteria criteria;
		/// <summary>
		/// Threshold for the alert; for loss types chkCriteria compares against its negation, so it
		/// is held as a magnitude.
		/// </summary>
		private double value;
		private bool hasDisplayed;
		
		/// <summary>
		/// Excluded from serialization, so after a round trip it reads 0 until the alert fires
		/// again.
		/// </summary>
		[NonSerialized]
		public double lastTriggeredValue;
		
		private DateTime setDate;
		private DateTime lastTriggeredDate;
		
		#endregion fields
		
		#region Constructors
		/// <summary>
		/// setDate is stamped at creation by both constructors.
		/// </summary>
		public Alert()
		{
			setDate = DateTime.Now;
		}
		
		public Alert(int tok,string pname,AlertType aType,AlertCriteria aCriteria,double val)
		{
			token=tok;
			portfolioname=pname;
			type=aType;
			criteria=aCriteria;
			value=val;
			setDate = DateTime.Now;
		}
		#endregion Constructors
		
		#region Public Members
		public int Token
		{
			get{return token;}
			set{token=value;}
		}
		
		public string PortfolioName
		{
			get{return portfolioname;}
			set{portfolioname=value;}
		}
		
		public AlertType Type
		{
			get{return type;}
			set{type=value;}
		}
		
		public AlertCriteria Criteria
		{
			get{return criteria;}
			set{criteria=value;}
		}
		
		public double Value
		{
			get{return value;}
			set{this.value = value;}
		}
		
		public bool HasDisplayed
		{
			get{return hasDisplayed;}
			set{hasDisplayed = value;}
		}
		
		public double LastTriggeredValue
		{
			get{ return lastTriggeredValue;}
			set{lastTriggeredValue = value;}
		}
		
		public DateTime SetDate
		{
			get {return setDate;}
			set {setDate = value;}
		}
		
		public DateTime LastTriggeredDate
		{
			get {return lastTriggeredDate;}
			set {lastTriggeredDate = value;}
		}
		#endregion Public Members
		
		#region Public Methods
		public bool CheckOccurance(string pname,int tok)
		{
			int index = 0;
			bool rc = false;
			// Linear search; on a match, index is left pointing at the holding that the switch
			// below reads.
			while(index < PortfolioManagement.ConsHoldings.Count)
			{
				if(PortfolioManagement.ConsHoldings[index].Portfolio.Name == pname)
				{
					if(PortfolioManagement.ConsHoldings[index].Token == tok)
					{
						rc = true;
						break;
					}
				}
				index ++;
			}
			// No holding with this portfolio and token means there is nothing to check.
			if(!rc)
				return false;
			
			// getting value for each entry
			string str = "";
			double curValue = 0;
			
			try
			{
				switch (type)
				{
					case AlertType.GAINVAL :
						// A gain alert only sees positive GainLoss; a loss or zero becomes 0,
						// which chkCriteria treats as no trigger.
						str = PortfolioManagement.ConsHoldings[index].GainLoss > 0 ? PortfolioManagement.ConsHoldings[index].GainLoss.ToString() : "0";
						curValue = Double.Parse(str);
						return chkCriteria(curValue);
					
					case AlertType.GAINPERVAL :
						str = PortfolioManagement.ConsHoldings[index].GainLossPC > 0 ? PortfolioManagement.ConsHoldings[index].GainLossPC.ToString() : "0";
						curValue = Double.Parse(str);
						return chkCriteria(curValue);
						
					case AlertType.LOSSVAL :
						// Mirror of the gain case: only negative values pass through, e.g. a
						// GainLoss of -600 stays -600 while +200 becomes 0.
						str = PortfolioManagement.ConsHoldings[index].GainLoss < 0 ? PortfolioManagement.ConsHoldings[index].GainLoss.ToString() : "0";
						curValue = Double.Parse(str);
						return chkCriteria(curValue);
					
					case AlertType.LOSSPERVAL :
						str = PortfolioManagement.ConsHoldings[index].GainLossPC < 0 ? PortfolioManagement.ConsHoldings[index].GainLossPC.ToString() : "0";
				        curValue = Double.Parse(str);
						return chkCriteria(curValue);
				}
			}
			catch(Exception er)
			{
				Logs.Write(er);
				return false;
			}
			// Reached for any alert type other than the four handled above.
			return false;
		}
		#endregion Public Methods
		
		#region Private Methods
		/// <summary>
		/// Returns true when the value crosses the threshold, and records lastTriggeredValue and
		/// lastTriggeredDate as a side effect. The value is already clamped to 0 when its sign does
		/// not suit the alert type.
		/// </summary>
		private bool chkCriteria(double newdValue)
		{
			double iValue;
			try
			{
				if(newdValue == 0)
					return false;
                // Only GREATERTHAN is handled; any other criteria falls through to false.
                switch (Criteria)
				{
					case AlertCriteria.GREATERTHAN:
						// Gain or loss is told apart by the enum member's name prefix, so renaming
						// the members changes this check.
						if(type.ToString().StartsWith("GAIN"))
						{
							if(newdValue > Value)
							{
								lastTriggeredValue = newdValue;
								lastTriggeredDate = DateTime.Now;
								return true;
							}
							return false;
						}
						else if(type.ToString().StartsWith("LOSS"))
						{
							// Loss figures are negative, so "greater than" means a deeper loss:
							// with Value 500, iValue is -500, so -600 triggers while -400 does
							// not.
							iValue = Value * -1;
							if(newdValue < iValue)
							{
								lastTriggeredValue = newdValue;
								lastTriggeredDate = DateTime.Now;
								return true;
							}
							return false;
						}
						return false;
				}
			}
			catch(Exception er)
			{
				Logs.Write(er);
				return false;
			}
			return false;
		}
		#endregion Private Methods
	}
}
