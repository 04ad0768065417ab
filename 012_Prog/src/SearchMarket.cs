/*
 * Lets the user pick one of the broker's markets from a list of market names, built in the same
 * order as the broker market indices. Show returns the position that was picked, so callers map it
 * back with GetBrokerMktID. The same file defines a fixed 14-slot counter struct and a list-view
 * comparer that sorts a column numerically.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Core;

namespace Prog
{
	/// <summary>
	/// Summary description for SelectMarketDialog.
	/// </summary>
	public class SelectMarketDialog : Core.WSForm
	{
		const int WM_KEYUP = 0x101;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.FlowLayoutPanel flCommand;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ListBox lstMarket;
		private System.Windows.Forms.Button btnOk;
		public int MarketId;
        
        public SelectMarketDialog()
		{
			InitializeComponent();
			
            // Captions come from the string table, so this runs again whenever right-to-left
            // changes.
            SetCaption();
			
            LoadList();
		}

		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == WM_KEYUP)
			{
				switch (m.WParam.ToInt32())
				{
					case (int)System.Windows.Forms.Keys.Escape:
						Close();
						break;
				}
			}

			return base.ProcessKeyPreview(ref m);
		}

		protected override void OnRightToLeftChanged(EventArgs e)
		{
			this.SetCaption();
			
			base.OnRightToLeftChanged(e);
		}
		
		private void SetCaption()
		{
			this.SetText(Strings.Strings.Get("IDS_SELECTMARKET"));
			this.btnOk.SetText(Strings.Strings.Get("IDS_OK"));
			this.btnCancel.SetText(Strings.Strings.Get("IDS_CANCEL"));
		}

		private void LoadList()
		{
			try
			{
				lstMarket.Items.Clear();

				for (int i = 0; i < Core.UC.GetBrokerMktCount(); i++)
				{
					// Row i matches broker market index i, which is why Show can return
					// SelectedIndex directly.
					int index = lstMarket.Items.Add(Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i)));
				}

				if (lstMarket.Items.Count > 0)
					lstMarket.SelectedIndex = 0;
			}
			catch (Exception e)
			{
				AppLogs.Logs.Write(e);
			}
		}
		
		private void InitializeComponent()
		{
			this.lstMarket = new System.Windows.Forms.ListBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnOk = new System.Windows.Forms.Button();
			this.flCommand = new System.Windows.Forms.FlowLayoutPanel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.flCommand.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstMarket
			// 
			this.lstMarket.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstMarket.FormattingEnabled = true;
			this.lstMarket.IntegralHeight = false;
			this.lstMarket.Location = new System.Drawing.Point(3, 3);
			this.lstMarket.Name = "lstMarket";
			this.lstMarket.Size = new System.Drawing.Size(184, 234);
			this.lstMarket.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel1.Controls.Add(this.lstMarket, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.flCommand, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(260, 240);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(3, 3);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(63, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// flCommand
			// 
			this.flCommand.Controls.Add(this.btnOk);
			this.flCommand.Controls.Add(this.btnCancel);
			this.flCommand.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flCommand.Location = new System.Drawing.Point(190, 0);
			this.flCommand.Margin = new System.Windows.Forms.Padding(0);
			this.flCommand.Name = "flCommand";
			this.flCommand.Size = new System.Drawing.Size(70, 100);
			this.flCommand.TabIndex = 2;
			this.flCommand.WrapContents = false;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(3, 32);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(63, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// SelectMarketDialog
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(260, 240);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "SelectMarketDialog";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.flCommand.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Returns a position in the broker market list, not a market ID, and returns -1 on Cancel,
		/// on Escape, or when nothing is selected.
		/// </summary>
		public static int Show()
		{
			SelectMarketDialog d = new SelectMarketDialog();

			if(d.ShowDialog() == DialogResult.OK)
			{
				if (d.lstMarket.SelectedIndex < 0)
					return -1;
									
				return (d.lstMarket.SelectedIndex);
			}

			return -1;		
		}
	}

	public struct BarValues
	{
		public int cm14;
		public int cm12;
		public int cm10;
		public int cm8;
		public int cm6;
		public int cm4;
		public int cm2;
		public int c0;
		public int c2;
		public int c4;
		public int c6;
		public int c8;
		public int c10;
		public int c12;

		/// <summary>
		/// Indexes 0 to 13 map in order from cm14 to c12; any other index reads as 0.
		/// </summary>
		public int this[int index]
		{
			get 
			{ 
				switch (index)
				{
					case 0: return cm14;
					case 1: return cm12;
					case 2: return cm10;
					case 3: return cm8;
					case 4: return cm6;
					case 5: return cm4;
					case 6: return cm2;
					case 7: return c0;
					case 8: return c2;
					case 9: return c4;
					case 10: return c6;
					case 11: return c8;
					case 12: return c10;
					case 13: return c12;
					default: break;
				}

				return 0;
			}
		}

		public void reset()
		{
			cm14 = cm12 = cm10 = cm8 = cm6 = cm4 = cm2 = 
				c0 = c2 = c4 = c6 = c8 = c10 = c12 = 0;
		}

		/// <summary>
		/// Starts from 0, so if every slot is negative the result is 0.
		/// </summary>
		public int getMax()
		{
			int max = 0;

			if (cm14 > max)
				max = cm14;

			if (cm12 > max)
				max = cm12;

			if (cm10 > max)
				max = cm10;

			if (cm8 > max)
				max = cm8;

			if (cm6 > max)
				max = cm6;

			if (cm4 > max)
				max = cm4;

			if (cm2 > max)
				max = cm2;

			if (c0 > max)
				max = c0;

			if (c2 > max)
				max = c2;

			if (c4 > max)
				max = c4;

			if (c6 > max)
				max = c6;

			if (c8 > max)
				max = c8;

			if (c10 > max)
				max = c10;

			if (c12 > max)
				max = c12;

			return max;
		}
	}

	internal sealed class ListViewItemComparer : IComparer 
	{
		private readonly int col;

		public ListViewItemComparer()
		{
			col = 0;
		}
		public ListViewItemComparer(int column)
		{
			col = column;
		}

		/// <summary>
		/// Parses the column text with the current culture, so "2.5" against "10" gives -1. Any
		/// failure, such as text that is not a number or a missing sub-item, returns 1.
		/// </summary>
		public int Compare(object x, object y) 
		{
			int ret = 1;
			try
			{
				float a = Convert.ToSingle(((ListViewItem)x).SubItems[col].Text);

				float b = Convert.ToSingle(((ListViewItem)y).SubItems[col].Text);

				ret = a < b ? -1 : a == b? 0 :1;
			}
			catch(Exception)
			{
			}
			
			return ret;
		}
	}
}
