/*
 * Shows every portfolio alert held in the static PFAlertManagement.Alerts list as a grid, and lets
 * the user add, edit, delete and purge alerts from a toolbar or a row context menu. The grid
 * stores no rows of its own: its row count is set from the list's Count, and each cell is pulled
 * from the list by row index in the paint callback. Any change made here goes to the list first,
 * then the grid is refreshed, then PFAlertManagement.SaveAlerts is called. Alerts raised or
 * modified elsewhere reach the grid through two static events that the constructor subscribes to
 * and Dispose detaches.
 */
#pragma warning disable 1591

namespace Controls
{
    partial class PFAlertManager
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStripMain;
        public System.Windows.Forms.ToolStripButton toolStripSetAlert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton toolStripEdit;
        public System.Windows.Forms.ToolStripButton toolStripDelete;
        public System.Windows.Forms.ToolStripButton toolStripReactivate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton toolStripPurge;
        private Core.CPanel panelBody;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.ToolStripMenuItem setAlertToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripMenuItem editAlertToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem deleteAlertToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reactivateAlertToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripMenuItem purgeAlertsToolStripMenuItem;
    }
}

namespace Controls
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	using Core;
	using Core.Table;
	using Images;
	using Strings;
	using Symbols;
	using AppLogs;




	/// <exclude/>
	public partial class PFAlertManager : UserControl
	{
		private Table tbl;
		/// <summary>
		/// Each column's first argument is also the ID that tbl_PaintCell switches on, so a column
		/// added here shows empty cells until a matching case is added there. The third argument
		/// runs 0 to 10 in the same order as the array.
		/// </summary>
		private TableColumn[] tblcol = {
			new TableColumn(Strings.PF_MI_PORTFOLIO_NAME, 90, 0, true, false),
			new TableColumn(Strings.PORTFOLIO_HDR_INST_NAME, 120, 1, true, false),
			new TableColumn(Strings.INSTR_HDR_SERIES, 15, 2, true, false),
			new TableColumn(Strings.INSTR_HDR_MARKET_NAME, 15, 3, true, false),
			new TableColumn(Strings.PFALERT_MGR_TYPE, 100, 4, true, false),
			new TableColumn(Strings.ALERT_CRITERIA, 90, 5, true, false),
			new TableColumn(Strings.ALERT_VALUE, 85, 6, true),
			new TableColumn(Strings.PFALERT_MGR_SETON, 120, 7, true, false),
			new TableColumn(Strings.PFALERT_MGR_TRIGGERON, 120, 8, true, false),
			new TableColumn(Strings.PFALERT_MGR_TRIGGEREDAT, 100, 9, true),
			new TableColumn(Strings.PFALERT_MGR_STATUS, 90, 10, true, false)
		};

		private TableManager tblMgr;			
		/// <summary>
		/// Holds the last alert dialog opened by AddAlert or EditAlert; each call replaces it with
		/// a new form.
		/// </summary>
		FrmPFAlert pfa;


        /// <summary>
        /// Constructor
        /// </summary>		
        public PFAlertManager()
        {
            // Must run first, because panelBody and contextMenuStrip1 are created inside
            // InitializeComponent and are used in the lines below.
            InitializeComponent();

            tblMgr = TableManagers.Get();
            tbl = new Table(tblMgr, tblcol);
            tbl.Grid.Dock = DockStyle.Fill;
            // The context menu is attached per row through the table rather than to the control,
            // so it opens over grid rows.
            tbl.ContextMenuStripRow = this.contextMenuStrip1;
            tbl.FillLastColumn = false;
            panelBody.Controls.Add(tbl.Grid);

            tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
            tbl.RowSelectionChanged += new Table.OnRowSelectionChanged(tbl_RowSelectionChanged);


            // Both static events go to the same refresh handler. A static event keeps a reference
            // to this control, so the Dispose override has to remove these subscriptions or the
            // control stays alive after it is closed.
            PFAlertManagement.OnAlertsRaised += new PFAlertManagement.AlertRaisedHandler(PFAlertManagement_OnAlertsRaised);
            PFAlertManagement.AlertModified += new PFAlertManagement.AlertRaisedHandler(PFAlertManagement_OnAlertsRaised);
        }



        /// <summary>
        /// Only the designer container is disposed here; the static alert handlers are detached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a newly created delegate works because delegates compare equal when
                // they have the same target and method.
                PFAlertManagement.OnAlertsRaised -= new PFAlertManagement.AlertRaisedHandler(PFAlertManagement_OnAlertsRaised);
                PFAlertManagement.AlertModified -= new PFAlertManagement.AlertRaisedHandler(PFAlertManagement_OnAlertsRaised);
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a toolbar and a context menu with matching Set, Edit, Delete, Re-Activate and
        /// Purge items. The Re-Activate entries are hidden and have no Click handler. The body
        /// panel fills the space below the 25-pixel toolbar.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PFAlertManager));
			this.toolStripMain = new System.Windows.Forms.ToolStrip();
			this.toolStripSetAlert = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripReactivate = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripPurge = new System.Windows.Forms.ToolStripButton();
			this.panelBody = new Core.CPanel();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.setAlertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.editAlertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteAlertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reactivateAlertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.purgeAlertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMain.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripMain
			// 
			this.toolStripMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripMain.GripMargin = new System.Windows.Forms.Padding(0);
			this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSetAlert,
            this.toolStripSeparator4,
            this.toolStripEdit,
            this.toolStripDelete,
            this.toolStripReactivate,
            this.toolStripSeparator1,
            this.toolStripPurge});
			this.toolStripMain.Location = new System.Drawing.Point(0, 0);
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.Size = new System.Drawing.Size(616, 25);
			this.toolStripMain.TabIndex = 1;
			// 
			// toolStripSetAlert
			// 
			this.toolStripSetAlert.AutoSize = false;
			this.toolStripSetAlert.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSetAlert.Image")));
			this.toolStripSetAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSetAlert.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripSetAlert.Name = "toolStripSetAlert";
			this.toolStripSetAlert.Size = new System.Drawing.Size(69, 22);
			this.toolStripSetAlert.Text = "Set Alert";
			this.toolStripSetAlert.Click += new System.EventHandler(this.toolStripSetAlert_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripEdit
			// 
			this.toolStripEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripEdit.Image")));
			this.toolStripEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripEdit.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripEdit.Name = "toolStripEdit";
			this.toolStripEdit.Size = new System.Drawing.Size(48, 25);
			this.toolStripEdit.Text = "Edit";
			this.toolStripEdit.Click += new System.EventHandler(this.toolStripEdit_Click);
			// 
			// toolStripDelete
			// 
			this.toolStripDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDelete.Image")));
			this.toolStripDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDelete.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripDelete.Name = "toolStripDelete";
			this.toolStripDelete.Size = new System.Drawing.Size(63, 25);
			this.toolStripDelete.Text = "Delete";
			this.toolStripDelete.Click += new System.EventHandler(this.toolStripDelete_Click);
			// 
			// toolStripReactivate
			// 
			this.toolStripReactivate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripReactivate.Image")));
			this.toolStripReactivate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripReactivate.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripReactivate.Name = "toolStripReactivate";
			this.toolStripReactivate.Size = new System.Drawing.Size(84, 25);
			this.toolStripReactivate.Text = "Re-Activate";
			this.toolStripReactivate.Visible = false;
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripPurge
			// 
			this.toolStripPurge.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPurge.Image")));
			this.toolStripPurge.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripPurge.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripPurge.Name = "toolStripPurge";
			this.toolStripPurge.Size = new System.Drawing.Size(60, 25);
			this.toolStripPurge.Text = "Purge";
			this.toolStripPurge.Click += new System.EventHandler(this.toolStripPurge_Click);
			// 
			// panelBody
			// 
			this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBody.Location = new System.Drawing.Point(0, 25);
			this.panelBody.Margin = new System.Windows.Forms.Padding(0);
			this.panelBody.Name = "panelBody";
			this.panelBody.Size = new System.Drawing.Size(616, 291);
			this.panelBody.TabIndex = 2;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAlertToolStripMenuItem,
            this.toolStripSeparator2,
            this.editAlertToolStripMenuItem,
            this.deleteAlertToolStripMenuItem,
            this.reactivateAlertToolStripMenuItem,
            this.toolStripSeparator3,
            this.purgeAlertsToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(159, 148);
			// 
			// setAlertToolStripMenuItem
			// 
			this.setAlertToolStripMenuItem.Name = "setAlertToolStripMenuItem";
			this.setAlertToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.setAlertToolStripMenuItem.Text = "Set Alert";
			this.setAlertToolStripMenuItem.Click += new System.EventHandler(this.setAlertToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(155, 6);
			// 
			// editAlertToolStripMenuItem
			// 
			this.editAlertToolStripMenuItem.Name = "editAlertToolStripMenuItem";
			this.editAlertToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.editAlertToolStripMenuItem.Text = "Edit Alert...";
			this.editAlertToolStripMenuItem.Click += new System.EventHandler(this.editAlertToolStripMenuItem_Click);
			// 
			// deleteAlertToolStripMenuItem
			// 
			this.deleteAlertToolStripMenuItem.Name = "deleteAlertToolStripMenuItem";
			this.deleteAlertToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.deleteAlertToolStripMenuItem.Text = "Delete Alert";
			this.deleteAlertToolStripMenuItem.Click += new System.EventHandler(this.deleteAlertToolStripMenuItem_Click);
			// 
			// reactivateAlertToolStripMenuItem
			// 
			this.reactivateAlertToolStripMenuItem.Name = "reactivateAlertToolStripMenuItem";
			this.reactivateAlertToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.reactivateAlertToolStripMenuItem.Text = "Re-Activate Alert";
			this.reactivateAlertToolStripMenuItem.Visible = false;
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(155, 6);
			// 
			// purgeAlertsToolStripMenuItem
			// 
			this.purgeAlertsToolStripMenuItem.Name = "purgeAlertsToolStripMenuItem";
			this.purgeAlertsToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
			this.purgeAlertsToolStripMenuItem.Text = "Purge Viewed Alerts";
			this.purgeAlertsToolStripMenuItem.Click += new System.EventHandler(this.purgeAlertsToolStripMenuItem_Click);
			// 
			// PFAlertManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelBody);
			this.Controls.Add(this.toolStripMain);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "PFAlertManager";
			this.Size = new System.Drawing.Size(616, 316);
			this.toolStripMain.ResumeLayout(false);
			this.toolStripMain.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        #region Events
        /// <summary>
        /// Shared refresh path for every change. It resizes the table to the current list length
        /// before invalidating, so later paints never use a row count that belongs to an older
        /// list.
        /// </summary>
        private void PFAlertManagement_OnAlertsRaised()
        {
            tbl.RowCount = PFAlertManagement.Alerts.Count;
            tbl.InvalidateTable();
        }



        private void tbl_RowSelectionChanged(int rowIndex)
        {
            // Any change of selection repaints the whole table from the list.
            this.PFAlertManagement_OnAlertsRaised();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Replaces the designer's resource images and fixed English texts with looked-up ones.
            // The Re-Activate items keep their designer text.
            toolStripSetAlert.Image = Images.Get(ImageCode.PFALERTMGR_SETALERT);
            toolStripEdit.Image = Images.Get(ImageCode.EDIT);
            toolStripDelete.Image = Images.Get(ImageCode.CLOSE_DEFAULT);
            toolStripPurge.Image = Images.Get(ImageCode.DELETE);

            setAlertToolStripMenuItem.Image = Images.Get(ImageCode.PFALERTMGR_SETALERT);
            editAlertToolStripMenuItem.Image = Images.Get(ImageCode.EDIT);
            deleteAlertToolStripMenuItem.Image = Images.Get(ImageCode.CLOSE_DEFAULT);
            purgeAlertsToolStripMenuItem.Image = Images.Get(ImageCode.DELETE);

            toolStripSetAlert.Text = Strings.Get(StringCode.PFALERT_MGR_SETALERT);
            toolStripEdit.Text = Strings.Get(StringCode.PFALERT_MGR_EDIT);
            toolStripDelete.Text = Strings.Get(StringCode.PFALERT_MGR_DELETE);
            toolStripPurge.Text = Strings.Get(StringCode.PFALERT_MGR_PURGE);

            setAlertToolStripMenuItem.Text = Strings.Get(StringCode.PFALERT_MGR_SETALERT);
            editAlertToolStripMenuItem.Text = Strings.Get(StringCode.PFALERT_MGR_EDIT);
            deleteAlertToolStripMenuItem.Text = Strings.Get(StringCode.PFALERT_MGR_DELETE);
            purgeAlertsToolStripMenuItem.Text = Strings.Get(StringCode.PFALERT_MGR_PURGE);

            // Fills the grid on first show; before this point RowCount has not been set.
            this.PFAlertManagement_OnAlertsRaised();
		}


		/// <summary>
		/// Called once for each visible cell, with e.Row used directly as an index into
		/// PFAlertManagement.Alerts. An exception, such as an index outside the list, is logged,
		/// and that cell keeps whatever value it already had.
		/// </summary>
		private void tbl_PaintCell(PaintCellArgs e)
		{
			try
			{			
				switch( e.ID )
				{
					case Strings.PF_MI_PORTFOLIO_NAME: e.CellValue = PFAlertManagement.Alerts[e.Row].PortfolioName; break;
					case Strings.PORTFOLIO_HDR_INST_NAME: e.CellValue = Symbols.Name(PFAlertManagement.Alerts[e.Row].Token); break;
					case Strings.INSTR_HDR_SERIES: e.CellValue = Symbols.Series(PFAlertManagement.Alerts[e.Row].Token); break;
					case Strings.INSTR_HDR_MARKET_NAME: e.CellValue = Symbols.MarketName(PFAlertManagement.Alerts[e.Row].Token); break;

					case Strings.PFALERT_MGR_TYPE:						
						switch (PFAlertManagement.Alerts[e.Row].Type)
						{
							case AlertType.GAINVAL: e.CellValue = Strings.Get(Strings.PFALERTMGR_GAINVAL); break;
							case AlertType.GAINPERVAL: e.CellValue = Strings.Get(Strings.PFALERTMGR_GAINPERVAL); break;
							case AlertType.LOSSVAL: e.CellValue = Strings.Get(Strings.PFALERTMGR_LOSSVAL); break;
							case AlertType.LOSSPERVAL: e.CellValue = Strings.Get(Strings.PFALERTMGR_LOSSPERVAL); break;
							// Types other than the four mapped ones show the enum member's name
							// instead of a localized string.
							default:
								e.CellValue = PFAlertManagement.Alerts[e.Row].Type.ToString();
								break;
						}
						break;

					case Strings.ALERT_CRITERIA:						
						switch (PFAlertManagement.Alerts[e.Row].Criteria)
						{
							case AlertCriteria.GREATERTHAN: e.CellValue = Strings.Get(Strings.PFALERTMGR_GREATERTHAN); break;
							default:
								e.CellValue = PFAlertManagement.Alerts[e.Row].Criteria.ToString();
								break;
						}
						break;
					// N2 gives two decimals with group separators; for example, 1234.5 becomes
					// "1,234.50" in a culture that uses a comma to group digits.
					case Strings.ALERT_VALUE: e.CellValue = PFAlertManagement.Alerts[e.Row].Value.ToString("N2"); break;
					case Strings.PFALERT_MGR_SETON: e.CellValue = PFAlertManagement.Alerts[e.Row].SetDate.ToString("dd-MMM-yyyy HH:mm"); break;
					case Strings.PFALERT_MGR_TRIGGERON:
						// The trigger date and the trigger value are shown only after the alert
						// has been displayed. Until then both cells stay blank.
						if (PFAlertManagement.Alerts[e.Row].HasDisplayed)
						{
							e.CellValue = PFAlertManagement.Alerts[e.Row].LastTriggeredDate.ToString("dd-MMM-yyyy HH:mm");
						}
						break;
					case Strings.PFALERT_MGR_TRIGGEREDAT: 
						if (PFAlertManagement.Alerts[e.Row].HasDisplayed)
						{
							e.CellValue = PFAlertManagement.Alerts[e.Row].LastTriggeredValue.ToString("N2");
						}
						break;
					case Strings.PFALERT_MGR_STATUS:
                        if (PFAlertManagement.Alerts[e.Row].HasDisplayed) e.CellValue = Strings.Get(Strings.PFALERT_DISPLAYED);
                        else e.CellValue = Strings.Get(Strings.PFALERT_NOT_DISPLAYED);

						
						break;
						

				}
				
			}
			catch(Exception ex)
			{
				Logs.Write(ex);	
				
			}			
		}

		private void FrmAlertManager_Enter(object sender, EventArgs e)
		{
			this.PFAlertManagement_OnAlertsRaised();
		}

		private void toolStripSetAlert_Click(object sender, EventArgs e)
		{
			AddAlert();
		}

		private void setAlertToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The menu's Set Alert opens the dialog prefilled from the selected row with isedit
			// false, while the toolbar's Set Alert opens a blank dialog through AddAlert.
			EditAlert(false);
		}

		private void AddAlert()
		{			
			pfa = new FrmPFAlert();
			// The dialog result is not used here, and no refresh or save follows. The grid picks
			// up any change through the AlertModified or OnAlertsRaised events.
			DialogResult r = pfa.ShowDialog();			
		}

		private void toolStripEdit_Click(object sender, EventArgs e)
		{
			EditAlert(true);
		}

		private void editAlertToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EditAlert(true);
		}
		
		
		
		private void EditAlert(bool isedit)
		{
			// With no row selected, SelectedRowIndex cannot be used to index the list, so the
			// method returns without doing anything.
			if(tbl.Grid.SelectedRows.Count == 0)
				return;

			pfa = new FrmPFAlert(PFAlertManagement.Alerts[tbl.SelectedRowIndex], isedit);			
		
			// The grid is refreshed and the list saved only when the dialog returns OK. If it is
			// cancelled, nothing is saved here.
			if (pfa.ShowDialog() == DialogResult.OK)
			{
				this.PFAlertManagement_OnAlertsRaised();
				PFAlertManagement.SaveAlerts();
			}	
		}

		private void toolStripDelete_Click(object sender, EventArgs e)
		{
			this.DeleteAlert();
		}

		private void deleteAlertToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.DeleteAlert();
		}

		private void DeleteAlert()
		{
			if (tbl.Grid.SelectedRows.Count == 0) return;

			DialogResult result = MessageBox.Show(Strings.Get(Strings.PFALERT_MGR_DELETE),
				Strings.Get(Strings.CONFIRMATION), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

			if(result == DialogResult.Yes)
			{
				// Removing from the list before the refresh shrinks RowCount in the same step, so
				// the last row index is not painted against a shorter list.
				PFAlertManagement.Alerts.RemoveAt(tbl.SelectedRowIndex);
				this.PFAlertManagement_OnAlertsRaised();
				PFAlertManagement.SaveAlerts();
				
			}
		}

		private void toolStripPurge_Click(object sender, EventArgs e)
		{
			this.PurgeAlert();
		}

		private void purgeAlertsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.PurgeAlert();
		}

		private void PurgeAlert()
		{
			// An empty list returns at once, before the confirmation prompt is shown.
			if (PFAlertManagement.Alerts.Count == 0) return;

			DialogResult result = MessageBox.Show(Strings.Get(Strings.PFALERT_MGR_PURGE_QM),
				Strings.Get(Strings.CONFIRMATION), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

			if(result == DialogResult.Yes)
			{
				Alert obj;
				for (int i=0; i<PFAlertManagement.Alerts.Count;i++)
				{
					obj = PFAlertManagement.Alerts[i];
					if (obj.HasDisplayed)
					{
						// After a removal the next alert moves into index i, so i is decremented
						// to check that slot again. Example: [A shown, B shown, C not shown]. At
						// i=0, A is removed and i goes back to 0. B is now at index 0, so it is
						// removed and i goes back to 0 again. C is now at index 0 and is kept; i
						// becomes 1, which equals Count, and the loop ends with only C left.
						PFAlertManagement.Alerts.RemoveAt(i);
						i--;
					}
				}

				this.PFAlertManagement_OnAlertsRaised();
				PFAlertManagement.SaveAlerts();
				
			}
		}

		private void toolStripMain_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			Rectangle rect = ((ToolStrip)sender).ClientRectangle;

			// Paints the toolbar background as a vertical gradient between the two theme colours.
			LinearGradientBrush lgb = new LinearGradientBrush(rect, Themes.Color1, Themes.Color2, LinearGradientMode.Vertical);

			g.FillRectangle(lgb, rect);
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// Edit and Delete are enabled only while a row is selected, which matches the guards
			// in EditAlert and DeleteAlert. Set Alert and Purge stay enabled in both cases.
			if (tbl.Grid.SelectedRows.Count > 0)
			{
				editAlertToolStripMenuItem.Enabled = true;
				deleteAlertToolStripMenuItem.Enabled = true;
			}
			else
			{
				editAlertToolStripMenuItem.Enabled = false;
				deleteAlertToolStripMenuItem.Enabled = false;
			}
		}
		#endregion		
	}
}
#pragma warning restore 1591
