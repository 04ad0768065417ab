/*
 * Helpers for the trend scanner form that check a token count, rerun the filters for active
 * markets, and reset a token's scan entry.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using Charting.ChartData;
using Core;

namespace Prog
{
	public partial class FrmTrendScanner : WndFrame
	{
		private static bool pg(QuadState<string, List<int>> a)
		{
			// A null token list gives false; otherwise true only when its count is at most
			// TotalSymbol.
			if (a.idxTokens != null)
				return a.idxTokens.Count <= Core.FeatureMaster.TotalSymbol;
			return false;
		}

		private void pi()
		{
			if (_isBullActiveMarket)
			{
				BullishFilterData();
			}
			if (_isBearActiveMarket)
			{
				BearishFilterData();
			}
			if (_isAllActiveMarket)
			{
				AllFilterData();
			}
		}

		private void pj()
		{
			if (_isOtActiveMarket)
			{
				OthersFilterData();
			}
			if (_isAllActiveMarket)
			{
				AllFilterData();
			}
		}

		private void pn(int tok)
		{
			TrendScannerSingleEvent tscanobj = new TrendScannerSingleEvent(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1);
			// Overwrites an existing key, since Add would throw on a duplicate token.
			if (_allScanData.ContainsKey(tok))
			{
				_allScanData[tok] = tscanobj;
			}
			else
			{
				_allScanData.Add(tok,tscanobj);
			}
		}
	}
}
