/*
 * Shows stored call records from Announcements in a three-column grid, with the full message of
 * the selected record in a read-only box below it. The constructor builds the table from the col
 * definitions, hooks its paint and selection events, and subscribes to "Event_ResDB". OnLoad and
 * each such event call UpdateResearch, which sets the row count, repaints the grid and fills the
 * box from row 0. Cells are filled on demand in tbl_PaintCell, which maps grid rows to RSData in
 * reverse order, so the last stored record appears as row 0. The event subscription is removed
 * when the window handle is destroyed.
 */
using AppLogs;
using Core.Table;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Anns
{
    public class RSCall : Core.WndFrame
	{
        #region MemMap
            /// <summary>
            /// tbl_PaintCell maps Category 1 to index 0 and Category 2 to index 1.
            /// </summary>
            private readonly string[] cat = { "Inbound call", "Outbound call" };
            private readonly Table tbl;
            private readonly TableManager tm;
            private RCallStrut obj;
            private System.ComponentModel.IContainer components;
            private Core.CTableLayoutPanel tableLayoutPanel1;
        private TextBox txtMsg;
            /// <summary>
            /// tbl_PaintCell chooses its branch by comparing e.ID with these names, so a rename
            /// here needs the same change there.
            /// </summary>
            private readonly TableColumn[] col =
                {
                    new TableColumn("Cat", 35, 0, true, false),
                    new TableColumn("Date/Time", 150, 1, true, false),
                    new TableColumn("Note", 250, 2, true, false)
                };
        # endregion

        #region mCode

        public RSCall()
		{
			InitializeComponent();
            tm = TableManagers.Get();
            tbl = new Table(tm, col);
            tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
            tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            tbl.AllowRowSelect = true;

            AddTableControl(this.tbl.Grid);

            this.CaptionText = "Calls";
            Core.EventManager.Add("Event_ResDB", ResearchCalls);
		}

        private void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0) return;
            int rsc = Announcements.ResCount;

            // Rows count back from the end: with 5 records, row 0 reads index 4 and row 4 reads
            // index 0.
            RCallStrut obj = Announcements.RSData[rsc - rowIndex - 1];
            txtMsg.Text = obj.Message;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Pairs with the Add in the constructor, so a destroyed window no longer receives the
            // event.
            Core.EventManager.Remove("Event_ResDB", ResearchCalls);
            base.OnHandleDestroyed(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            UpdateResearch();

            Logs.WriteFeatureCount("RESALL");
        }

        private void ResearchCalls(object obj)
        {
            if (InvokeRequired)
            {
                // When called off the UI thread, BeginInvoke queues the update on the control's
                // thread and returns without waiting for it.
                object res = this.BeginInvoke((MethodInvoker)delegate
                {
                    UpdateResearch();
                });
                return;
            }

            UpdateResearch();
        }

        private void UpdateResearch()
        {
            int rc = Announcements.ResCount;

            tbl.RowCount = rc;
            this.tbl.InvalidateTable();

            // Fills txtMsg from the top row so the box matches the refreshed data.
            if (tbl.RowCount > 0)
                tbl_RowSelectionChanged(0);
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            string display = string.Empty;
            // Returning here leaves e.CellValue unset for every column.
            if (Announcements.RSData == null || Announcements.RSData.Count == 0)
                return;

            var rsc = Announcements.RSData.Count;
            obj = Announcements.RSData[rsc - e.Row - 1];

            if (e.ID == "Cat")
            {
                int j = Convert.ToInt32(this.obj.Category);
                if (j == 1)
                {
                    display = cat[j - 1];
                }
                else
                {
                    display = cat[j - 1];
                }
            }

            else if (e.ID == "Date/Time")
            {
                string d = obj.UDate;

                // An 8-character value in YYYYMMDD form becomes DD/MM/YYYY; a shorter string is
                // shown unchanged before the time.
                if (d.Length > 7)
                {
                    string s1 = d.Substring(0, 4);
                    string s2 = d.Substring(4, 2);
                    string s3 = d.Substring(6);

                    d = s3 + "/" + s2 + "/" + s1;
                }
                display = d + " - " + obj.UTime;
            }

            else if (e.ID == "Note")
            {
                bool bSik = Core.DBData.GetImpLevel(obj.IMlevl, out int il);

                // Importance level 0 gives red text, 1 purple and 9 gray; any other level keeps
                // the default color.
                if (il == 0)
                {
                    e.TextColor = Color.FromArgb(238, 0, 0);
                }
                else if (il == 1)
                {
                    e.TextColor = Color.FromArgb(128, 0, 128);
                }
                else if (il == 9)
                {
                    e.TextColor = Color.Gray;
                }
                display = obj.Message;
            }

            e.CellValue = display;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.txtMsg = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new Size(401, 28);
            // 
            // tableContainer
            // 
            this.tableContainer.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tableContainer.Location = new Point(0, 28);
            this.tableContainer.Margin = new Padding(0);
            this.tableContainer.Size = new Size(401, 119);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.txtMsg, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tableLayoutPanel1.Location = new Point(0, 147);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(401, 44);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtMsg
            // 
            this.txtMsg.BackColor = Color.White;
            this.txtMsg.Dock = DockStyle.Fill;
            this.txtMsg.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMsg.ForeColor = Color.Gray;
            this.txtMsg.Location = new Point(0, 0);
            this.txtMsg.Margin = new Padding(0);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ReadOnly = true;
            this.txtMsg.ScrollBars = ScrollBars.Both;
            this.txtMsg.Size = new Size(401, 44);
            this.txtMsg.TabIndex = 0;
            // 
            // RSCall
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "RSCall";
            this.ClientSize = new Size(401, 191);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.ToolBarContainer, 0);
            this.Controls.SetChildIndex(this.tableContainer, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }

}
