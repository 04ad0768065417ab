/*
 * A small modal dialog for picking the two row colours of a TableColumn. Show builds the form and
 * localises its caption and buttons through Strings. It then fills the two swatch labels with the
 * column's RowColor and AlternateRowColor, and copies the swatch colours back into the column only
 * when the dialog closes with OK. Clicking a swatch opens a ColorDialog that starts at that
 * swatch's colour, and the swatch is updated only if the user confirms.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Strings;
using Core.Res;
namespace Core.Table
{
	public class CustomizeColumn : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblRow1;
		private System.Windows.Forms.Label lblRow2;
		private System.Windows.Forms.Label lblRow1Color;
		private System.Windows.Forms.Label lblRow2Color;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		public CustomizeColumn()
		{
            this.InitializeComponent();
			
            lblRow1Color.Click += new EventHandler(ColorChooser);
			lblRow2Color.Click += new EventHandler(ColorChooser);
		}

		public static TableColumn Show(TableColumn col)
		{
            CustomizeColumn f = new CustomizeColumn();
            // For Arabic the form switches to right-to-left, and the RightToLeftLayout setting in
            // InitializeComponent then mirrors the layout as well.
            f.RightToLeft = Strings.Strings.IsArabic ? RightToLeft.Yes : RightToLeft.No;
            f.Text = Strings.Strings.Get("Row Colors");
            f.Icon = Core.Res.Images.AppIcon;
            f.btnOK.Text = Strings.Strings.Get("OK");
            f.btnCancel.Text = Strings.Strings.Get("Cancel");
            f.lblRow1Color.BackColor = col.RowColor;
			f.lblRow2Color.BackColor = col.AlternateRowColor;
            if (f.ShowDialog() == DialogResult.OK)
			{
				col.RowColor = f.lblRow1Color.BackColor;
				col.AlternateRowColor = f.lblRow2Color.BackColor;
			}
			// The same column object is returned whether or not it changed, so callers may ignore
			// the return value.
			return col;
		}

		private void ColorChooser(object sender, EventArgs e)
		{
			Label lbl = sender as Label;
			if(lbl == null)
                return;

			ColorDialog dlg = new ColorDialog();
			dlg.AllowFullOpen = true;
			
			// The swatch is chosen by its Name, so renaming either label in the designer breaks
			// both switches here and silently turns a click into a no-op.
			switch(lbl.Name)
			{
				case "lblRow1Color":
					dlg.Color = lblRow1Color.BackColor;
					break;
				case "lblRow2Color":
					dlg.Color = lblRow2Color.BackColor;
					break;
			}
			
			 if(dlg.ShowDialog() == DialogResult.OK)
			{
				switch(lbl.Name)
				{
					case "lblRow1Color":
						lblRow1Color.BackColor = dlg.Color;
						break;
					case "lblRow2Color":
						lblRow2Color.BackColor = dlg.Color;
						break;
				}
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRow1 = new System.Windows.Forms.Label();
            this.lblRow2 = new System.Windows.Forms.Label();
            this.lblRow1Color = new System.Windows.Forms.Label();
            this.lblRow2Color = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblRow1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRow2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblRow1Color, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRow2Color, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(256, 136);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblRow1
            // 
            this.lblRow1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRow1.AutoSize = true;
            this.lblRow1.Location = new System.Drawing.Point(60, 18);
            this.lblRow1.Name = "lblRow1";
            this.lblRow1.Size = new System.Drawing.Size(65, 13);
            this.lblRow1.TabIndex = 0;
            this.lblRow1.Text = "Back Color";
            // 
            // lblRow2
            // 
            this.lblRow2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRow2.AutoSize = true;
            this.lblRow2.Location = new System.Drawing.Point(60, 68);
            this.lblRow2.Name = "lblRow2";
            this.lblRow2.Size = new System.Drawing.Size(65, 13);
            this.lblRow2.TabIndex = 0;
            this.lblRow2.Text = "Fore Color";
            // 
            // lblRow1Color
            // 
            this.lblRow1Color.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRow1Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRow1Color.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRow1Color.Location = new System.Drawing.Point(140, 13);
            this.lblRow1Color.Name = "lblRow1Color";
            this.lblRow1Color.Size = new System.Drawing.Size(103, 24);
            this.lblRow1Color.TabIndex = 0;
            // 
            // lblRow2Color
            // 
            this.lblRow2Color.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRow2Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRow2Color.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRow2Color.Location = new System.Drawing.Point(140, 63);
            this.lblRow2Color.Name = "lblRow2Color";
            this.lblRow2Color.Size = new System.Drawing.Size(103, 24);
            this.lblRow2Color.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnOK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 103);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(250, 44);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(141, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(50, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // CustomizeColumn
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(256, 136);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizeColumn";
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
