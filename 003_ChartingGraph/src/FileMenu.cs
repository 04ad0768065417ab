/*
 * Builds the file menu for one Chart, covering file and template loading and saving, image export,
 * default templates, settings and printing. MakeMenu stores the chart and fills the items, and the
 * fill runs again on every opening. Each item's Tag holds its FileType position, and the click
 * handler maps that position to one Chart method. Separators split the list into groups.
 */
using System;
using System.Windows.Forms;

namespace Charting.Graph
{
	public class FileMenu
	{
		private	Core.CMenu				_menu;
		private ToolStripMenuItem		_mit;
		private Chart					_chart;

		/// <summary>
		/// Order matters in two ways: it fixes item positions and Tag values, and the separator
		/// test in menu_DropDownOpening uses those positions as bare numbers. Inserting or moving a
		/// member therefore shifts where the separators fall.
		/// </summary>
		private enum FileType
		{		
			// save
			LOADFILE,
			SAVEFILE,

			// template
			LOADTEMP,
			SAVETEMP,
			DWLDTEMP,
			
			SAVEASIMG,

			// default
			SETDEFTEMP,
			REMDEFTEMP,
			SETTINGS,
			
			//print
			PRINTCHART
		}

		public FileMenu()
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
			// Rebuilding from scratch on each opening keeps the ten entries from being added more
			// than once.
			_menu.DropDownItems.Clear();

			string s = "";
			string imgKey = "";

			foreach (var fi in typeof(FileType).GetEnumValues())
			{
				var ft = (FileType)fi;
				
				switch (ft)
				{
					// save
					case FileType.LOADFILE:		s = ServerLoader.GetString(14500);		imgKey = "";	break;

					case FileType.SAVEFILE:		s = ServerLoader.GetString(14574);		imgKey = "";	break;

					// template
					case FileType.LOADTEMP:		s = ServerLoader.GetString(14657);		imgKey = ServerLoader.GetString(4366);	break;

					case FileType.SAVETEMP:		s = ServerLoader.GetString(14701);		imgKey = ServerLoader.GetString(4385);	break;

					case FileType.DWLDTEMP:		s = ServerLoader.GetString(23129);		imgKey = "";	break;

					case FileType.SAVEASIMG:	s = ServerLoader.GetString(14850);		imgKey = "";	break;

					// default
					case FileType.SETDEFTEMP:	s = ServerLoader.GetString(15001);		imgKey = "";	break;

					case FileType.REMDEFTEMP:	s = ServerLoader.GetString(15133);		imgKey = "";	break;

					case FileType.SETTINGS:		s = ServerLoader.GetString(895);		imgKey = ServerLoader.GetString(23164);	break;

					case FileType.PRINTCHART:	s = ServerLoader.GetString(15240);		imgKey = ServerLoader.GetString(4404);	break;
				}

				var mit = new ToolStripMenuItem(s); 
				mit.Tag = (int)ft;
				mit.Image = Images.Images.Get(imgKey);
				_mit = mit;

				_mit.Click += new EventHandler(Filesmi);

				_menu.DropDownItems.Add(_mit);

				// A separator follows SAVEFILE (1), DWLDTEMP (4), SAVEASIMG (5) and REMDEFTEMP
				// (7). This gives a file group, a template group, the image entry, a
				// default-template group, and then settings with print.
				if ((int)ft == 1 || (int)ft == 4 || (int)ft == 5 || (int)ft == 7)
					_menu.DropDownItems.Add(new ToolStripSeparator()); // separator
			}
		}

		/// <summary>
		/// Drops senders that are not menu items. Otherwise it unboxes the int stored in Tag when
		/// the item was built and dispatches on it.
		/// </summary>
		private void Filesmi(object src, EventArgs e)
		{
			var mit = src as ToolStripMenuItem;

			if (mit == null) return;

			var menuId = (int)mit.Tag;

			DisplayMenu(menuId);
		}

		/// <summary>
		/// Each FileType calls exactly one Chart method. A value outside the enum falls through the
		/// switch and does nothing.
		/// </summary>
		private void DisplayMenu(int submenuId)
		{
			switch (submenuId)
			{
				case (int)FileType.LOADFILE:
					_chart.LoadFromFile();
					break;

				case (int)FileType.SAVEFILE:
					_chart.SaveAsFile();
					break;

				case (int)FileType.LOADTEMP:
					_chart.LoadTemplate();
					break;

				case (int)FileType.SAVETEMP:
					_chart.SaveTemplate();
					break;

				case (int)FileType.DWLDTEMP:
					_chart.DwldTemplate();
					break;

				case (int)FileType.SAVEASIMG:
					_chart.SaveAsImage();
					break;

				case (int)FileType.SETDEFTEMP:
					_chart.SetDefaultTemplate();
					break;

				case (int)FileType.REMDEFTEMP:
					_chart.RemoveDefaultTemplate();
					break;

				case (int)FileType.SETTINGS:
					_chart.DefaultSettings();
					break;

				case (int)FileType.PRINTCHART:
					_chart.PrintChart();
					break;
			}
		}
	}
}
