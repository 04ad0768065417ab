/*
 * Builds the market-breadth request and parses market-breadth messages. The parsed results are
 * kept per exchange and level in a shared nested dictionary. Each parsed message replaces the
 * entry for its level and posts a MktBreadthChange notification.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AppLogs;
using Core;

namespace Data
{
	public class MB
	{
		public static bool isMB = false;
		private static Dictionary<char, Dictionary<char, MBData>> MBValues = new Dictionary<char, Dictionary<char, MBData>>();

		internal static void MakeMktBreadthReq(StringBuilder sb)
		{
			// Both feature flags must be 'R' and isMB must be set, or nothing is appended.
			if (Core.FeatureMaster.PECASH != 'R') return;

			if (Core.FeatureMaster.PEFO != 'R' || !isMB) return;

			sb.Append(Constants.MBreq4)
				.Append(Constants.Level2);
		}
		public static int UpdateMB(byte[] d, int p, char exg)
		{
			// Layout is one level byte, a point value, two skipped bytes, then volume and value as
			// ASCII digits, each ending in ';'.
			char level = (char)d[p++];
			int point = 0;

			int ap = Utils.DecQty(d, p, ref point); //S Cash
			p = ap + 2;

			char c;
			string outStack = "";
			while ((c = (char)d[p++]) != ';') outStack = outStack + Convert.ToString(c);
			long vol = 0;
			// An empty or unparsable field leaves 0; for example "1234;" yields 1234.
			if (outStack.Length > 0)
				long.TryParse(outStack, out vol);
			outStack = "";

			long val = 0;
			while ((c = (char)d[p++]) != ';') outStack = outStack + Convert.ToString(c);
			if (outStack.Length > 0)
				long.TryParse(outStack, out val);

			try
			{
				Dictionary<char, MBData> dicVal = new Dictionary<char, MBData>(); ;
				MBData j = new MBData(level, point, (double)vol, (double)val);
				// A repeated level for the same exchange replaces the earlier MBData.
				if (MBValues.ContainsKey(exg))
				{
					dicVal = MBValues[exg];
					if (!dicVal.ContainsKey(level))
						dicVal.Add(level, j);
					else
						dicVal[level] = j;
				}
				else
				{
					if (!dicVal.ContainsKey(level))
						dicVal.Add(level, j);
					if (!MBValues.ContainsKey(exg))
						MBValues.Add(exg, dicVal);
				}
				UpCalls.Post((int)UpCalls.MCode.MktBreadthChange, 0);
			}
			catch (System.Exception ex)
			{
				Logs.Write(ex);
			}

			return p;
		}

		public class MBData
		{
			public char Level;
			public int point;
			public double vol;
			public double val;
			public MBData(char l, int p, double vo, double va)
			{
				this.Level = l;
				this.point = p;
				this.vol = vo;
				this.val = va;
			}
		}

		public static Dictionary<char, Dictionary<char, MBData>> GetMBValues
		{
			get { return MBValues; }
		}
	}
}
