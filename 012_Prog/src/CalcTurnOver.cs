/*
 * Keeps market-wide and per-index turnover totals up to date on a background thread that the
 * static constructor starts the first time any static member is touched. Each pass sums the traded
 * values of a market's symbols, or for options a value built from buy total, strike and lot size,
 * and stores the result per market ID. Cash and index totals are rebuilt on every pass, while F&O
 * totals are rebuilt only when the feature flag allows it. Screens read the results through the
 * three public getters after each MktTurnOverChanged event.
 */
using System;
using System.Threading;

using Core;
using Symbols;
using AppLogs;
using System.Collections.Generic;

namespace Prog
{
	#region MktTurnOverCalc
	
	/// <summary>
	/// Pairs one index short name with the traded value summed over the symbols mapped to it.
	/// </summary>
	public class TurnOver
	{
		public TurnOver(string ind, double mktto)
		{
			index = ind;
			mktturnover = mktto;
		}
		
		//---------------------------------------------------------------
		// Index shortname
		//---------------------------------------------------------------
		public string index;

		//---------------------------------------------------------------
		// Index turnover 
		//---------------------------------------------------------------
		public double mktturnover;
	}

	public class MktTurnOverCalc
	{
		//---------------------------------------------------------------
		// Static variables
		//---------------------------------------------------------------
		static readonly System.Threading.Thread	t;
		/// <summary>
		/// Its only assignment is in MktTurnOver; the getters never use this instance.
		/// </summary>
		static MktTurnOverCalc			mtobj = null;
		// Unit suffix of the turnover figures, which the navigation strip shows in crores (1,00,00,000).
		public const string CUR = " Cr";
		static bool						proceed = true;
		static double					cashtot = 0;
		/// <summary>
		/// Hold the most recent market's sum between the reset and the store in the per-market
		/// dictionaries.
		/// </summary>
		static double					fotot = 0;
		
		//---------------------------------------------------------------
		// market RT
		//---------------------------------------------------------------
		static readonly Dictionary<int, double> 					TurnOverCash	= new Dictionary<int, double>();
		/// <summary>
		/// Keyed by market ID; an entry stays at its last value when a later pass finds no tokens
		/// for that market.
		/// </summary>
		static readonly Dictionary<int, double>						TurnOverFO   	= new Dictionary<int, double>();
		
		//---------------------------------------------------------------
		// index rt
		//---------------------------------------------------------------
		static Dictionary<int, List<TurnOver>>	mktto = null;
		/// <summary>
		/// mktto is what readers see, and mkttonext is the map being filled during a pass.
		/// </summary>
		static Dictionary<int, List<TurnOver>>	mkttonext = null;


		/// <summary>
		/// Runs once, before the first use of any static member, so calling MktTurnOver is enough
		/// to start the polling loop.
		/// </summary>
		static MktTurnOverCalc()
		{
			t = new System.Threading.Thread(new ThreadStart(Start));
			t.IsBackground = true;
			t.Name="MktTurnOverCalc Static constructor";
			t.Start();
		}
		
		public MktTurnOverCalc() { }

		public static void MktTurnOver()
		{
			mtobj = new MktTurnOverCalc();
		}

		/// <summary>
		/// One cycle is about 15 seconds, or about 30 seconds when PEFO is 'A', because the F&amp;O
		/// pass adds its own sleep.
		/// </summary>
		private static void Start()
		{
			while(proceed)
			{
				Process();

				System.Threading.Thread.Sleep(15000);
				
				if(FeatureMaster.PEFO == 'A')
				{
					DoFOProcess();
					System.Threading.Thread.Sleep(15000);
				}
			}
		}

		private static void Process()
		{
			try
			{
				// A new map is built on each pass. Readers keep the old one until the assignment,
				// which happens only after every market's indices are added.
				mkttonext = new Dictionary<int, List<TurnOver>>();

				for(int i = 0; i < Core.UC.GetBrokerMktCount(); i++)
				{
					int m = Core.UC.GetBrokerMktID(i);
					DOEQProcess(m);

					string[] ind = SIMap.Indices(m, "MKT");
					if(ind != null)
						AddIndTO(ind, m);
					// Raised once per market so that screens can pick up cash totals before the
					// whole pass ends.
					EventManager.Invoke(EventID.MktTurnOverChanged, null);
				}
				mktto = mkttonext;
				EventManager.Invoke(EventID.MktTurnOverChanged, null);
			}
			catch(Exception e)
			{
				Logs.Write(e, "MktTurnOverCalc Process");
			}
		}
	
		/// <summary>
		/// Resets cashtot first; with no cash tokens it returns before storing anything, so the
		/// market's earlier total is kept.
		/// </summary>
		private static void DOEQProcess(int m)
		{
			cashtot = 0;
			List<int> Ctoks = Symbols.Symbols.CashTokens(m);
			if(Ctoks == null)
				return;
			cashtot = AddMktTO(Ctoks);
			if(TurnOverCash.ContainsKey(m))
				TurnOverCash[m] = cashtot;
			else
				TurnOverCash.Add(m, cashtot);
		}
	
		private static void DoFOProcess()
		{
			try
			{
				for(int i = 0; i < Core.UC.GetBrokerMktCount(); i++)
				{
					int m = Core.UC.GetBrokerMktID(i);
					// A market with no derivative tokens is skipped and keeps its previous F&O
					// total.
					fotot = 0;
					List<int> FOtoks = Symbols.Symbols.FODerivative(m);
					if(FOtoks == null)
						continue;
					fotot = AddMktTO(FOtoks);
					if(TurnOverFO.ContainsKey(m))
						TurnOverFO[m] = fotot;
					else
						TurnOverFO.Add(m, fotot);
					EventManager.Invoke(EventID.MktTurnOverChanged, null);
				}
			}
			catch(Exception e)
			{
				Logs.Write(e, "MktTurnOverCalc DoFOProcess ");
			}
		}

		/// <summary>
		/// Futures are left out, options use (TotalBuy + strike) × lot size, and every other token
		/// uses its TradedValue. A failed parse gives 0 for that field. Example: TotalBuy 12.5,
		/// strike 200 and lot 50 give 212.5 × 50 = 10625; a stock with TradedValue "3500.75" adds
		/// 3500.75.
		/// </summary>
		private static double AddMktTO(List<int> tokens)
		{
			double t = 0;
			for(int i = 0; i < tokens.Count; i++)
			{
				if(Symbols.Symbols.AssetClass(tokens[i]) == "FU")
					continue;
				 
				string opt = Symbols.Symbols.OPType(tokens[i]);
				double val = 0;
				
				if(opt == "CE" || opt == "PE" || opt == "CA" || opt == "PA")
				{
					double tot = 0;
					int strprc = 0, ls = 0;
					bool bret = double.TryParse(Data.Symbol.Value(tokens[i], Core.BdcstField.TotalBuy), out tot);
					bool bret1 = int.TryParse(Data.Symbol.Value(tokens[i], Core.BdcstField.LotSize), out ls);
					bool bret2 =  int.TryParse(Symbols.Symbols.StrikePrice(tokens[i]), out strprc);
					val = (tot + strprc) * ls;
				}
				else
				{
					bool bret = double.TryParse(Data.Symbol.Value(tokens[i], Core.BdcstField.TradedValue), out val);
				}
				
				t += val;
			}

			return t;
		}

		/// <summary>
		/// Every index gets an entry, and an index with no mapped tokens gets a turnover of 0. If
		/// the same market ID comes up twice in a pass, the second list is appended to the first.
		/// </summary>
		private static void AddIndTO(string[] ind, int m)
		{
			List<TurnOver> lto = new List<TurnOver>();
			for(int i = 0; i < ind.Length; i++)
			{
				double indval = 0;
				List<int> ltoks = null;
				ltoks = SIMap.MappedTokensList(m, ind[i]);
				if(ltoks != null)
				{
					ltoks.ForEach(t =>
					{
						double val = 0;
						bool bret = double.TryParse(Data.Symbol.Value(t, BdcstField.TradedValue), out val);
						indval += val;
					});
				}

				lto.Add(new TurnOver(ind[i], indval));
			}

			if(mkttonext.ContainsKey(m))
				mkttonext[m].AddRange(lto.ToArray());
			else
				mkttonext.Add(m, lto);
		}

		/// <summary>
		/// Returns 0 for a market that no pass has stored yet.
		/// </summary>
		public static double CashTurnOver(int m)
		{
			if(TurnOverCash == null)
				return 0;
			if(!TurnOverCash.ContainsKey(m))
				return 0;
			
			return TurnOverCash[m];
		}
	
		public static double FOTurnOver(int m)
		{
			if(TurnOverFO == null)
				return 0;
			if(!TurnOverFO.ContainsKey(m))
				return 0;
			
			return TurnOverFO[m];
		}

		/// <summary>
		/// Returns null until the first full pass has swapped in a map, and for markets that had no
		/// indices.
		/// </summary>
		public static List<TurnOver> IndicesTurnOver(int m)
		{
			if(mktto == null)
				return null;
			if(!mktto.ContainsKey(m))
				return null;
				
			return mktto[m];
		}
	}
	#endregion
}
