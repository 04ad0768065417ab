/*
 * Builds the view menu for one Chart. It has toolbar and grid toggles, scale type and alignment
 * choices, and toggles for the title, title border, panel separator, Darvas box and volume panel.
 * It also has date-separator show and hide entries, plus calls for the info panel, data view and
 * colour customisation. As in the other chart menus, the fill runs on every opening, Tag holds
 * each item's ViewType position, and a click is dispatched to one Chart call. Separators split the
 * list into groups.
 */
using System;
using System.Windows.Forms;

namespace Charting.Graph
{
	public class ViewMenu
	{
		private Core.CMenu				_menu;
		private ToolStripMenuItem		_mit;
		private Chart					_chart;

		/// <summary>
		/// Blank lines here only suggest groups. The real separators come from the bare numbers in
		/// menu_DropDownOpening, so adding or reordering members moves them; for example, SHOWINFO
		/// is 12 and HIDEDTSEP is 14.
		/// </summary>
		private enum ViewType
		{		 
			TOOLBAR,

			VERTICAL,
			HORIZON,

			LINEAR,
			SEMILOG,

			LEFTALIGN,
			RIGHTALIGN,

			DISPTITLE,
			TITLEBORD,
			PANELSEP,
			DARVABOX,
			
			SHOWVOL,

			SHOWINFO,

			SHOWDTSEP,
			HIDEDTSEP,

			DATAVIEW,
			
			COLORS
		}

		public ViewMenu()
		{
		}

		public Core.CMenu MakeMenu(string menuname, Chart chart)
		{
			_chart = chart;
			_menu = new Core.CMenu(menuname);

			_menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
			menu_DropDownOpening(_menu, EventArgs.Empty);

			return _menu;
		}

		private void menu_DropDownOpening(object sender, EventArgs e)
		{
			_menu.DropDownItems.Clear();

			string s = "";
			string imgKey = "";

			foreach (var fi in typeof(ViewType).GetEnumValues())
			{
				var vt = (ViewType)fi;

				switch (vt)
				{
					case ViewType.TOOLBAR:		s = ServerLoader.GetString(15326);		imgKey = "";	break;

					case ViewType.VERTICAL:		s = ServerLoader.GetString(11102);		imgKey = ServerLoader.GetString(4824);	break;

					case ViewType.HORIZON:		s = ServerLoader.GetString(11183);		imgKey = ServerLoader.GetString(4813);	break;

					case ViewType.LINEAR:		s = ServerLoader.GetString(23183);		imgKey = ServerLoader.GetString(4765);	break;

					case ViewType.SEMILOG:		s = ServerLoader.GetString(23208);		imgKey = ServerLoader.GetString(4788);	break;

					case ViewType.LEFTALIGN:	s = ServerLoader.GetString(23237);		imgKey = ServerLoader.GetString(4725);	break;

					case ViewType.RIGHTALIGN:	s = ServerLoader.GetString(23266);		imgKey = ServerLoader.GetString(4744);	break;

					case ViewType.DISPTITLE:	s = ServerLoader.GetString(17156);		imgKey = ServerLoader.GetString(4601);	break;

					case ViewType.TITLEBORD:	s = ServerLoader.GetString(23297);		imgKey = ServerLoader.GetString(4864);	break;

					case ViewType.PANELSEP:		s = ServerLoader.GetString(10976);		imgKey = ServerLoader.GetString(4835);	break;

					case ViewType.DARVABOX:		s = ServerLoader.GetString(10704);		imgKey = ServerLoader.GetString(4887);	break;

					case ViewType.SHOWVOL:		s = ServerLoader.GetString(23322);		imgKey = "";	break;

					case ViewType.SHOWINFO:		s = ServerLoader.GetString(17508);		imgKey = ServerLoader.GetString(4347);	break;

					case ViewType.SHOWDTSEP:	s = ServerLoader.GetString(23345);		imgKey = "";	break;

					case ViewType.HIDEDTSEP:	s = ServerLoader.GetString(23384);		imgKey = "";	break;

					case ViewType.DATAVIEW:		s = ServerLoader.GetString(17631);		imgKey = ServerLoader.GetString(3373);	break;

					case ViewType.COLORS:		s = ServerLoader.GetString(23423);		imgKey = ServerLoader.GetString(4931);	break;
				}

				var mit = new ToolStripMenuItem(s);
				mit.Tag = (int)vt;
				mit.Image = Images.Images.Get(imgKey);
				_mit = mit;

				_mit.Click += new EventHandler(Viewmi);

				_menu.DropDownItems.Add(_mit);

				// Separators follow TOOLBAR (0), RIGHTALIGN (6), PANELSEP (9), SHOWINFO (12) and
				// HIDEDTSEP (14). That yields these groups: toolbar; grids, scale and alignment;
				// title, border and panel separator; Darvas box, volume and info; the two
				// date-separator entries; data view and colours.
				if ((int)vt == 0 || (int)vt == 6 || (int)vt == 9 || (int)vt == 12 || (int)vt == 14)
					_menu.DropDownItems.Add(new ToolStripSeparator()); // separator
			}
		}

		/// <summary>
		/// Recovers the ViewType position from Tag. Senders that are not menu items are dropped.
		/// </summary>
		private void Viewmi(object src, EventArgs e)
		{
			var mit = src as ToolStripMenuItem;
	
			if (mit == null) return;

			var menuId = (int)mit.Tag;

			DisplayMenu(menuId);
		}
		
		/// <summary>
		/// Toggle entries read the chart's current state and pass its negation, so each click flips
		/// the setting. Choice entries send a fixed value instead; for example, SEMILOG always
		/// calls SetScaleType(2) and RIGHTALIGN always calls SetAlignment(2).
		/// </summary>
		private void DisplayMenu(int submenuId)
		{
			switch (submenuId)
			{
				case (int)ViewType.TOOLBAR:
					bool toolbar = _chart.IsToolbarVisible();
					_chart.ToolbarVisible(!toolbar);
					break;
				
				case (int)ViewType.VERTICAL:
					// isShown is declared in this case and reused by later cases. C# allows this
					// because all cases share one switch scope, and each case assigns the variable
					// before reading it.
					bool isShown = _chart.GetVerticalGridShown();
					_chart.VerticalGridShowHide(!isShown);
					break;
				
				case (int)ViewType.HORIZON:
					isShown = _chart.GetHorizontalGridShown();
					_chart.HorizontalGridShowHide(!isShown);
					break;
				
				case (int)ViewType.LINEAR:
					_chart.SetScaleType(1);
					break;

				case (int)ViewType.SEMILOG:
					_chart.SetScaleType(2);
					break;
				
				case (int)ViewType.LEFTALIGN:
					_chart.SetAlignment(1);
					break;

				case (int)ViewType.RIGHTALIGN:
					_chart.SetAlignment(2);
					break;
				
				case (int)ViewType.DISPTITLE:
					isShown = _chart.GetTitleShown();
					_chart.ShowHideTitle(!isShown);
					break;
				
				case (int)ViewType.TITLEBORD:
					isShown = _chart.GetTitleBorderShown();
					_chart.ShowHideTitleBorder(!isShown);
					break;
				
				case (int)ViewType.PANELSEP:
					isShown = _chart.GetPanelSeparatorShown();
					_chart.ShowHidePanelSeparator(!isShown);
					break;
				
				case (int)ViewType.DARVABOX:
					isShown = _chart.GetDarvaboxShow();
					_chart.ShowHideDarvasBox(!isShown);
					break;
				
				case (int)ViewType.SHOWVOL:
					isShown = _chart.GetVolumePanelShown();
					_chart.VolShowHide(!isShown);
					break;
				
				case (int)ViewType.SHOWINFO:
					_chart.ShowInfoPanel();
					break;

				// Date separators have two entries, one that shows and one that hides, rather than
				// a toggle that reads the current state.
				case (int)ViewType.SHOWDTSEP:
					_chart.DateSeparatorShowHide(true);
					break;
				
				case (int)ViewType.HIDEDTSEP:
					_chart.DateSeparatorShowHide(false);
					break;
				
				case (int)ViewType.DATAVIEW:
					_chart.ShowDataView();
					break;
				
				case (int)ViewType.COLORS:
					_chart.CustomizeColor();
					break;
			}		
		}
	}
}
