using Core;
namespace Controls
{
    partial class Niftyview
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Core.CPanel tableContainer;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      
        #region Component Designer generated code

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

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableContainer = new Core.CPanel();
            this.tblLayPnlMain = new Core.CTableLayoutPanel(this.components);

            this.lbldata = new Core.CLabel();
            this.lbldate = new Core.CLabel();

            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.tableContainer.SuspendLayout();
            this.tblLayPnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.tblLayPnlMain);
            this.tableContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableContainer.Location = new System.Drawing.Point(0, 0);
            this.tableContainer.Name = "tableContainer";
            this.tableContainer.Size = new System.Drawing.Size(556, 314);
            this.tableContainer.TabIndex = 0;
            // 
            // tblLayPnlMain
            // 
            this.tblLayPnlMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblLayPnlMain.ColumnCount = 1;
            this.tblLayPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlMain.Controls.Add(this.lbldata, 0, 1);
            this.tblLayPnlMain.Controls.Add(this.lbldate, 0, 0);

            this.tblLayPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblLayPnlMain.Location = new System.Drawing.Point(0, 0);
            this.tblLayPnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayPnlMain.Name = "tblLayPnlMain";
            this.tblLayPnlMain.RowCount = 2;
            this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlMain.Size = new System.Drawing.Size(556, 314);
            this.tblLayPnlMain.TabIndex = 2;
            // 
            // lbldata
            // 
            this.lbldata.AllowDrop = true;
            this.lbldata.AutoSize = true;
            this.lbldata.Location = new System.Drawing.Point(4, 26);
            this.lbldata.Name = "lbldata";
            this.lbldata.Size = new System.Drawing.Size(0, 14);
            this.lbldata.TabIndex = 5;

            // 
            // lbldate
            // 
            this.lbldate.AllowDrop = true;
            this.lbldate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbldate.AutoSize = true;
            this.lbldate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldate.Location = new System.Drawing.Point(4, 5);
            this.lbldate.Name = "lblPrice";
            this.lbldate.Size = new System.Drawing.Size(0, 15);
            this.lbldate.TabIndex = 6;
            // 
            // NiftyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableContainer);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NiftyView";
            this.Size = new System.Drawing.Size(556, 314);
            this.tableContainer.ResumeLayout(false);
            this.tblLayPnlMain.ResumeLayout(false);
            this.tblLayPnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private CTableLayoutPanel tblLayPnlMain;
        private System.Windows.Forms.Timer updateTimer;
        CLabel lbldata;
        CLabel lbldate;

    }
}
