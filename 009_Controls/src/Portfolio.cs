/*
 * Holds one serializable portfolio record: a name, deposit and withdrawal totals, a commission
 * rate and two flags. NetAmount is the only derived value, and ToString gives the name so lists
 * show the portfolio by name.
 */
using System;

namespace Controls
{
	[Serializable]
	public class Portfolio
	{
		double totDeposite;
		double totWithdraw;
		double commRate;
		bool isDefault;
		bool isVisible;
		string name;									
		#region Constructor
		/// <summary>
		/// Only visibility gets a starting value; the totals and rate start at 0, IsDefault at
		/// false and Name at null.
		/// </summary>
		public Portfolio()
		{
			isVisible=true;
		}
		#endregion
		#region Public Properties
		public double TotalDeposit 
		{
			get {return totDeposite;}
			set {totDeposite=value;}
		}
		public double TotalWithdraw 
		{
			get 
            {
                return totWithdraw;
            }
			set 
            {
                totWithdraw=value;
            }
		}
		public double CommissionRate
		{
			get
			{ 
                return commRate;
            }
			set
			{ 
                commRate=value;
            }
		}
		public string Name
		{
			get
			{ 
                return name;
            }
			set 
            { 
                name=value;
            }
		}
		public bool IsDefault
		{
			get
			{ 
                return isDefault;
            }
			set 
            {
                isDefault=value;
            }
		}
		public bool IsVisible
		{
			get
			{ 
                return isVisible;
            }
			set 
            { 
                isVisible=value;
            }
		}
		/// <summary>
		/// Deposits minus withdrawals, with the commission rate left out; for example 1000
		/// deposited and 250 withdrawn gives 750.
		/// </summary>
		public double NetAmount
		{
			get
			{
				return TotalDeposit-totWithdraw;
			}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Gives null for a portfolio whose Name was never set.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
		#endregion		
	}
}
