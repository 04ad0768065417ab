/*
 * Draws a signed percentage bar chart, with one 10-pixel column for each entry in Items, beside a
 * left axis labelled from 10% down to -10%, and maps the mouse position back to a column. Resize
 * keeps midX (the y of the zero line) at half the height. OnPaintBackground draws the axes, the
 * labels, the bars and the name of the hovered symbol. The mouse handlers turn the column under
 * the cursor into a token for the event, the context menu and EventManager.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Core;
using Symbols;
using AppLogs;

namespace Prog.SymbolMeter
{
	public class SymbolMeter : UserControl
	{
		#region members

		private readonly Controls.SymCMenu cMenuSym = new Controls.SymCMenu();

		private readonly Font rangeFont;
		private readonly Font symFont;
		/// <summary>
		/// These loop counters are shared by paint passes; the mouse handlers declare their own
		/// local i instead.
		/// </summary>
		int i, j;
		float midX;
		int range;
		string symName = "";
		ToolTip tooltip = new ToolTip();


		public List<SymbolMeterItem> Items = new List<SymbolMeterItem>();
	
		#endregion

		#region Constructor
		public SymbolMeter()
		{
			InitializeComponent();
			rangeFont = new Font(ApplicationDefault.defFontName,8);
			symFont = new Font(ApplicationDefault.defFontName,10, FontStyle.Bold);
		}
		
		#region
		public delegate void barSelectedEventHandler(int tok);

		public event barSelectedEventHandler OnBarSelected;
		#endregion
		#endregion

		#region UI
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Name = "WL_SymbolMeter";
			this.MouseMove += new MouseEventHandler(SymbolMeter_MouseMove);
			this.MouseDoubleClick += new MouseEventHandler(SymbolMeter_MouseDoubleClick);
			this.ContextMenuStrip = cMenuSym.MkMenu();
			this.Resize += new EventHandler(SymbolMeter_Resize);
			this.ResumeLayout(false);
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}
		#endregion

		#region Paint
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			Theme.DrawControl(g, Theme.Colors, BackColor);
			FPaint.DrawString(g, symName, symFont, Theme.Colors.cWindowTxt, 60, 20);
			
			FPaintPen.DrawLine(g, Theme.Pens.DarkGray[0], 40, 20, 40, Height - 20);
			FPaintPen.DrawLine(g, Theme.Pens.Gray[0], 40, midX, Width, midX);
			for(i = 40; i<Width; i+=10)
			{
				FPaintPen.DrawLine(g, Theme.Pens.Gray[0], i, midX-2, i, midX+2);
			}

			// Ten equal steps between y Height-20 and y 20 place the tick marks level with the
			// percent labels drawn below.
			for(float k = Height-20; k > 20; k-= (Height-40) / 10f)
			{
				FPaintPen.DrawLine(g, Theme.Pens.DarkGray[0], 40, k, 42, k);
			}

			float da = 20;
			range = 10;
			for(i = 0; i<11; i++)
			{
				FPaint.DrawString(g, range.ToString()+"%", rangeFont, Theme.Colors.cWindowTxt, 5, da-6);
				da += (Height - 40) / 10f;
				range-=2;
			}

			// j is the pixel offset of column i, so item i spans x 40+10i to 49+10i, which matches
			// the (e.X-40)/10 lookup in the mouse handlers.
			j = 0;
			for(i = 0; i < Items.Count; i++)
			{
				if(Items[i].value == 0)
				{
					FPaintPen.DrawLine(g, Theme.Pens.Black[1], 40+j, midX, 49+j, midX);
				}
				else if(Items[i].value >= 0)
				{
					// The bar height scales value/10 by the half-span midX-20, so a value of 10
					// reaches y 20, the top of the axis. Negative values below mirror this
					// downward from midX.
					FPaintPen.DrawVerticalLine(g, Theme.Pens.Green[1], 40+j, midX-(float)((midX - 20) * (Items[i].value / 10)), 8, (midX-(midX-(float)((midX-20)*(Items[i].value/10)))));
				}
				else
				{
					FPaintPen.DrawVerticalLine(g, Theme.Pens.Red[1],40+j,midX,9,0-(float)((midX-20)*(Items[i].value/10)));
				}
				j+=10;
			}
		}

		private void SymbolMeter_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(e.X < 40)
				{
					return;
				}
				// For example, e.X 65 gives column (65-40)/10 = 2; only positive tokens are passed
				// to the menu.
				int i = (e.X - 40) / 10;
				if(i >= Items.Count)
				{
					return;
				}
				int  token = Items[i].token;
				if(token>0)
				cMenuSym.DoubleClickEvent(token);
		}

		#endregion

		#region
		private void SymbolMeter_Resize(object sender, EventArgs e)
		{
			midX = Height/2;
		}
		#region events
		private void SymbolMeter_MouseMove(object sender, MouseEventArgs e)
		{
			
			if(e.X < 40)
			{
				symName = "";
				return;
			}

			int i = (e.X - 40) / 10;
			if(i >= Items.Count)
			{
				symName = "";
				return;
			}
			symName = Items[i].ToString();

			// The selected token of the menu and the EventManager broadcast are updated only when
			// a handler is attached to OnBarSelected.
			if(OnBarSelected!=null)
			{
				OnBarSelected(Items[i].token);
				this.cMenuSym.selectedToken = Items[i].token;
				EventManager.Invoke(I18N.Core.SC0138,Items[i].token);
			}
			Invalidate();
		}
		#endregion

		#endregion
	}
}
