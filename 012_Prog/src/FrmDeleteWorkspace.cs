/*
 * A dialog that lists custom workspaces from WorkSpaceManager and deletes the one the user
 * selects. OnLoad fills the list, selects the first entry and enables the delete button only when
 * the list has entries. The click handler asks for confirmation, then calls WorkSpaceManager and
 * removes the list item only when that call returns true.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using AppLogs;
using Core;
using Strings;
using Prog.WorkSpaces;

namespace Prog
{
	public class FrmDeleteWorkspace : Form
	{
		private const int WM_KEYUP = 0x101;

		private System.ComponentModel.IContainer components;
		private ListBox wsList;
		private Button btnDelete;
		private SplitContainer splitContainer1;

		public FrmDeleteWorkspace()
		{
			InitializeComponent();
		}
		
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			// Escape is handled on key release, and the message still goes on to the base handler.
			if (m.Msg == WM_KEYUP)
			{
				System.Windows.Forms.Keys key = (System.Windows.Forms.Keys)(int)m.WParam;
				switch (key)
				{
					case System.Windows.Forms.Keys.Escape:
						Close();
						break;
				}
			}

			return base.ProcessKeyPreview(ref m);
		}

		void SetText()
		{
			// Returns early when the controls are not yet created, so it is safe to call before
			// InitializeComponent.
			if (btnDelete == null) return;
			Text = Strings.Strings.Get(6732);
			Icon = Images.Images.AppIcon;
			btnDelete.Text = Strings.Strings.Get(2287);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			SetText();

			wsList.Items.AddRange(WorkSpaceManager.GetCustomWorkSpaceList());
			if (wsList.Items.Count > 0)
			{
				btnDelete.Enabled = true;
				wsList.SelectedIndex = 0;
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				if (wsList.SelectedIndex <= (-1))
				{
					return;
				}

				// An entry equal to string 6763 is never deleted; only an information box is
				// shown.
				if (wsList.Items[wsList.SelectedIndex].ToString() == Strings.Strings.Get(6763))
				{
					DialogResult result = ConfirmBox.Show(Strings.Strings.Get(6796), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Information);
				}
				else
				{
					DialogResult result = ConfirmBox.Show(Strings.Strings.Get(6829), ConfirmBox.Buttons.YesNo, ConfirmBox.Icons.Warning);

					if (result == DialogResult.Yes)
					{
						// With one entry left, the button is disabled before the delete call, so
						// an emptied list leaves no enabled button.
						if (wsList.Items.Count == 1)
						{
							btnDelete.Enabled = false;
						}

						if(WorkSpaceManager.DeleteCustomWorkSpace(wsList.Items[wsList.SelectedIndex].ToString()))
							wsList.Items.RemoveAt(wsList.SelectedIndex);
					}
				}
			}
			catch (Exception er)
			{
				// Failures are logged and swallowed, so the dialog stays open.
				Logs.Write(er);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.wsList = new ListBox();
			this.btnDelete = new Button();
			this.splitContainer1 = new SplitContainer();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// wsList
			// 
			this.wsList.Dock = DockStyle.Fill;
			this.wsList.FormattingEnabled = true;
			this.wsList.IntegralHeight = false;
			this.wsList.Location = new System.Drawing.Point(0, 0);
			this.wsList.Name = Strings.Strings.Get(6862);
			this.wsList.Size = new System.Drawing.Size(186, 249);
			this.wsList.TabIndex = 0;
			// 
			// btnDelete
			// 
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(2, 3);
			this.btnDelete.Name = Strings.Strings.Get(6875);
			this.btnDelete.Size = new System.Drawing.Size(80, 26);
			this.btnDelete.TabIndex = 1;
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += btnDelete_Click;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel2;
			this.splitContainer1.Location = new System.Drawing.Point(10, 10);
			this.splitContainer1.Name = Strings.Strings.Get(6320);
			this.splitContainer1.Panel1.Controls.Add(this.wsList);
			this.splitContainer1.Panel2.Controls.Add(this.btnDelete);
			this.splitContainer1.Size = new System.Drawing.Size(272, 249);
			this.splitContainer1.SplitterDistance = 186;
			this.splitContainer1.TabIndex = 1;
			// 
			// FrmDeleteWorkspace
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 269);
			this.Controls.Add(this.splitContainer1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = Strings.Strings.Get(6894);
			this.Padding = new System.Windows.Forms.Padding(10);
			this.RightToLeft = RightToLeft.No;
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
