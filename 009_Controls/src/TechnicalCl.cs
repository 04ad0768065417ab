/*
 * Supplies the column layouts, lock and shared symbol menu that the rest of TechnicalCl builds its
 * two grids from. InitTable gives col to the open-calls table and col1 to the closed-calls table,
 * so each column ID needs a matching branch in CommonPaint or its cells stay empty. Both grids use
 * menus from cMenuSym, whose token is set on row selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core;
using X.Pack;
using Symbols;
using Strings;
using WelroZo;
using Core.Table;
using AppLogs;
namespace Controls
{
	public partial class TechnicalCl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Clicking the Event_LTP, PE or exitDate headers does not reorder rows, because the sort
        /// handler ignores those IDs.
        /// </summary>
        private Core.Table.TableColumn[] col = new Core.Table.TableColumn[]{
			new Core.Table.TableColumn("date",84,0,true),
			new Core.Table.TableColumn("Scrip",110,1, true),
			new Core.Table.TableColumn("Type",80,2, true), 
			new Core.Table.TableColumn("Status",85,3, true),
            new Core.Table.TableColumn("Strategy",65,4,true),            
            new Core.Table.TableColumn("Entry",70,5,true,true),
            new Core.Table.TableColumn("SL",70,6,true,true),
            new Core.Table.TableColumn("Target",70,7,true,true),
            new Core.Table.TableColumn("Event_LTP",70,8, true,true,TableDefaults.PriceLight,TableDefaults.PriceDark) ,
			new Core.Table.TableColumn("PE",75,9, true,true),
			new Core.Table.TableColumn("exitDate", 84, 10, true),
			new Core.Table.TableColumn("gRetPer", 80, 11, true, true,Color.FromArgb(255, 255, 185), Color.FromArgb(255, 240, 150))
            };

        /// <summary>
        /// On the closed tab, TableInvalidate recomputes gRetPer from AvgExt and Entry on every
        /// refresh.
        /// </summary>
        private Core.Table.TableColumn[] col1 = new Core.Table.TableColumn[]{
			new Core.Table.TableColumn("date", 100, 0, true),
			new Core.Table.TableColumn("Scrip", 140, 1, true),
			new Core.Table.TableColumn("Type", 90, 2, true), 
			new Core.Table.TableColumn("Status", 95, 3, true),
            new Core.Table.TableColumn("Strategy", 90, 4, true),           
            new Core.Table.TableColumn("Entry", 90, 5, true,true),
            new Core.Table.TableColumn("AvgExt", 90, 6, true,true),                        
            new Core.Table.TableColumn("exDt", 100, 7, true,true)    ,  
            new Core.Table.TableColumn("gRetPer", 90, 8, true, true,Color.FromArgb(255, 255, 185), Color.FromArgb(255, 240, 150))  
            };
        /// <summary>
        /// bw_DoWork holds this lock around FileDownload, so only one download at a time writes the
        /// shared buffer.
        /// </summary>
        private object lk = new object();
        private SymCMenu cMenuSym = new SymCMenu();

	}
}
