using System;
using System.Windows.Forms;
using AppLogs;
using Prog.WorkSpaces;

namespace Prog
{
	/// <summary>
	/// Lists the saved custom workspaces; Edit loads the chosen one for editing
	/// (WorkSpaceEditor.EditCustomWorkSpace) and closes the dialog.
	/// </summary>
	public class FrmEditWorkSpace : Form
	{
		private ListBox wsList;
		private Button btnEdit;
		private SplitContainer splitContainer1;

		public FrmEditWorkSpace()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Icon = Images.Images.AppIcon;
			wsList.Items.AddRange(WorkSpaceManager.GetCustomWorkSpaceList());
			if (wsList.Items.Count > 0)
			{
				btnEdit.Enabled = true;
				wsList.SelectedIndex = 0;
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			try
			{
				if (wsList.SelectedIndex <= (-1))
				{
					return;
				}
				WorkSpaceEditor.EditCustomWorkSpace(wsList.Items[wsList.SelectedIndex].ToString());
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception er)
			{
				Logs.Write(er);
			}
		}

		private void InitializeComponent()
		{
			this.wsList = new ListBox();
			this.btnEdit = new Button();
			this.splitContainer1 = new SplitContainer();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			this.wsList.Dock = DockStyle.Fill;
			this.wsList.IntegralHeight = false;
			this.wsList.TabIndex = 0;
			this.wsList.DoubleClick += btnEdit_Click;
			this.btnEdit.Enabled = false;
			this.btnEdit.Location = new System.Drawing.Point(2, 3);
			this.btnEdit.Size = new System.Drawing.Size(80, 26);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "Edit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += btnEdit_Click;
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel2;
			this.splitContainer1.Panel1.Controls.Add(this.wsList);
			this.splitContainer1.Panel2.Controls.Add(this.btnEdit);
			this.splitContainer1.Size = new System.Drawing.Size(272, 249);
			this.splitContainer1.SplitterDistance = 186;
			this.splitContainer1.TabIndex = 1;
			this.AcceptButton = this.btnEdit;
			this.ClientSize = new System.Drawing.Size(292, 269);
			this.Controls.Add(this.splitContainer1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Padding = new Padding(10);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Edit Workspace";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
