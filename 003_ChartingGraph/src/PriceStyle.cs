using System;
using System.Windows.Forms;

namespace Charting.Graph
{
	/// <summary>
	/// Builds the price-style submenu, and picking an item sets the chart's price style.
	/// </summary>
	public class PriceStyle
	{
		private Core.CMenu				_menu;
		private ToolStripMenuItem		_mit;
		private Chart					_chart;

		private enum PriceType
		{		 
			STANDARD,
			HEIKEN,
			POINTFIG,
			RENKO,
			KAGI,
			THREELINE,
			EQUIVOL,
			EQUIVOLSHAD,
			CANDLE
		}

		public PriceStyle()
		{
		}

		public Core.CMenu MakeMenu(string menuname, Chart chart)
		{
			_chart = chart;
			_menu = new Core.CMenu(menuname);

			_menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
			// Populates immediately so items exist before the first open.
			menu_DropDownOpening(_menu, EventArgs.Empty);

			return _menu;
		}

		private void menu_DropDownOpening(object sender, EventArgs e)
		{
			// Rebuilt on each open, and clearing first avoids duplicate items.
			_menu.DropDownItems.Clear();

			string s = "";
			string imgKey = "";

			foreach (var fi in typeof(PriceType).GetEnumValues())
			{
				var pt = (PriceType)fi;

				switch (pt)
				{
					case PriceType.STANDARD: s = ServerLoader.GetString(9085); imgKey = ""; break;

					case PriceType.HEIKEN: s = ServerLoader.GetString(16204); imgKey = ""; break;

					case PriceType.POINTFIG: s = ServerLoader.GetString(16284); imgKey = ""; break;

					case PriceType.RENKO: s = ServerLoader.GetString(9359); imgKey = ""; break;

					case PriceType.KAGI: s = ServerLoader.GetString(9460); imgKey = ""; break;

					case PriceType.THREELINE: s = ServerLoader.GetString(16575); imgKey = ""; break;

					case PriceType.EQUIVOL: s = ServerLoader.GetString(16714); imgKey = ""; break;

					case PriceType.EQUIVOLSHAD: s = ServerLoader.GetString(16845); imgKey = ""; break;

					case PriceType.CANDLE: s = ServerLoader.GetString(16996); imgKey = ""; break;
				}

				var mit = new ToolStripMenuItem(s);
				// The tag is the PriceType ordinal, not the style code, and DisplayMenu translates
				// it.
				mit.Tag = (int)pt;
				mit.Image = Images.Images.Get(imgKey);
				_mit = mit;

				_mit.Click += new EventHandler(PriceStylemi);

				_menu.DropDownItems.Add(_mit);
			}
		}

		private void PriceStylemi(object src, EventArgs e)
		{
			var mit = src as ToolStripMenuItem;

			if (mit == null) return;

			var menuId = (int)mit.Tag;

			DisplayMenu(menuId);
		}

		private void DisplayMenu(int submenuId)
		{
			// Style codes differ from menu order. HEIKEN, second in the menu, sends 8, and each
			// later entry sends its ordinal minus one, e.g. CANDLE (8) sends 7.
			switch (submenuId)
			{
				case (int)PriceType.STANDARD:
					_chart.SetPriceStyle(0);
					break;
				
				case (int)PriceType.HEIKEN:
					_chart.SetPriceStyle(8);
					break;
				
				case (int)PriceType.POINTFIG:
					_chart.SetPriceStyle(1);
					break;
				
				case (int)PriceType.RENKO:
					_chart.SetPriceStyle(2);
					break;
				
				case (int)PriceType.KAGI:
					_chart.SetPriceStyle(3);
					break;
				
				case (int)PriceType.THREELINE:
					_chart.SetPriceStyle(4);
					break;
			
				case (int)PriceType.EQUIVOL:
					_chart.SetPriceStyle(5);
					break;
				
				case (int)PriceType.EQUIVOLSHAD:
					_chart.SetPriceStyle(6);
					break;
				
				case (int)PriceType.CANDLE:
					_chart.SetPriceStyle(7);
					break;
			}
		}
	}
}
