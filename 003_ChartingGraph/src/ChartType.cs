/*
 * Builds a drop-down menu whose items choose how a Chart draws its series, and passes each click
 * on to that chart. MakeMenu stores the chart, creates the menu and fills it. The same fill
 * routine runs again each time the drop-down opens. Every item keeps its enum position in Tag, and
 * the click handler turns that position back into a style code.
 */
using System;
using System.Windows.Forms;

namespace Charting.Graph
{
	public class ChartType
	{
		private Core.CMenu				_menu;
		private ToolStripMenuItem		_mit;
		private Chart					_chart;

		/// <summary>
		/// Declaration order sets each item's place in the menu and its Tag value, from CANDLE = 0
		/// to OHLC = 3.
		/// </summary>
		private enum ChartTypes
		{		 
			CANDLE,
			LINE,
			HLC,
			OHLC
		}

		public ChartType()
		{
		}

		public Core.CMenu MakeMenu(string menuname, Chart chart)
		{
			_chart = chart;
			_menu = new Core.CMenu(menuname);

			_menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
			// Filling the items here means the menu has entries before it is first opened.
			menu_DropDownOpening(_menu, EventArgs.Empty);

			return _menu;
		}

		private void menu_DropDownOpening(object sender, EventArgs e)
		{
			// Clearing first keeps repeated openings from stacking duplicate items.
			_menu.DropDownItems.Clear();

			string s = "";
			string imgKey = "";

			foreach (var fi in typeof(ChartTypes).GetEnumValues())
			{
				var ct = (ChartTypes)fi;

				switch (ct)
				{
					case ChartTypes.CANDLE: s = ServerLoader.GetString(19486); imgKey = ServerLoader.GetString(4432); break;

					case ChartTypes.LINE: s = ServerLoader.GetString(19553); imgKey = ServerLoader.GetString(4445); break;

					case ChartTypes.HLC: s = ServerLoader.GetString(19604); imgKey = ServerLoader.GetString(4454); break;

					case ChartTypes.OHLC: s = ServerLoader.GetString(23456); imgKey = ServerLoader.GetString(4461); break;
				}

				var mit = new ToolStripMenuItem(s);
				mit.Tag = (int)ct;
				mit.Image = Images.Images.Get(imgKey);
				_mit = mit;

				_mit.Click += new EventHandler(ChartTypesmi);

				_menu.DropDownItems.Add(_mit);
			}
		}

		private void ChartTypesmi(object src, EventArgs e)
		{
			var mit = src as ToolStripMenuItem;

			if (mit == null) return;

			var menuId = (int)mit.Tag;

			DisplayMenu(menuId);
		}

		/// <summary>
		/// Maps an enum position to the chart's style code. For example, Tag 2 (HLC) becomes
		/// ChartStyleChange(506), and a value outside the enum does nothing.
		/// </summary>
		private void DisplayMenu(int submenuId)
		{
			switch (submenuId)
			{
				case (int)ChartTypes.CANDLE:
					_chart.ChartStyleChange(501);
					break;
				
				case (int)ChartTypes.LINE:
					_chart.ChartStyleChange(502);
					break;
			
				case (int)ChartTypes.HLC:
					_chart.ChartStyleChange(506);
					break;
			
				case (int)ChartTypes.OHLC:
					_chart.ChartStyleChange(500);
					break;
			}
		}
	}
}
