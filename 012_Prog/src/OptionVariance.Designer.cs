namespace Prog
{
    partial class OptionVariance
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private Core.CPanel pnl;
        private System.Windows.Forms.Timer Timer;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CLabel lblnote;
        private Core.CLabel lblvolatility;
        private Core.CFlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCal;
        private Core.InputInterestRate inputInterestRate1;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl = new Core.CPanel();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.flowLayoutPanel1 = new Core.CFlowLayoutPanel();
            this.lblvolatility = new Core.CLabel();
            this.inputInterestRate1 = new Core.InputInterestRate();
            this.btnCal = new System.Windows.Forms.Button();
            this.lblnote = new Core.CLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));

            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblnote, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnl, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(482, 223);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnl
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnl, 2);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(3, 3);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(476, 189);
            this.pnl.TabIndex = 0;
            // 
            // Timer
            // 
            this.Timer.Enabled = true;
            this.Timer.Interval = 15000;
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            //
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.lblvolatility);
            this.flowLayoutPanel1.Controls.Add(this.inputInterestRate1);
            this.flowLayoutPanel1.Controls.Add(this.btnCal);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(261, 198);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(218, 22);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // lblvolatility
            // 
            this.lblvolatility.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblvolatility.AutoSize = true;
            this.lblvolatility.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblvolatility.Location = new System.Drawing.Point(0, 3);
            this.lblvolatility.Margin = new System.Windows.Forms.Padding(0);
            this.lblvolatility.Name = "lblvolatility";
            this.lblvolatility.Size = new System.Drawing.Size(100, 14);
            this.lblvolatility.TabIndex = 9;
            this.lblvolatility.Text = "Volatility:";
            // 
            // inputInterestRate1
            // 
            this.inputInterestRate1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inputInterestRate1.CanShowError = true;
            this.inputInterestRate1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputInterestRate1.Location = new System.Drawing.Point(100, 0);
            this.inputInterestRate1.Margin = new System.Windows.Forms.Padding(0);
            this.inputInterestRate1.MaxLength = 10;
            this.inputInterestRate1.Name = "inputInterestRate1";
            this.inputInterestRate1.Size = new System.Drawing.Size(53, 20);
            this.inputInterestRate1.TabIndex = 12;
            this.inputInterestRate1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // btnCal
            // 
            this.btnCal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCal.Location = new System.Drawing.Point(153, 0);
            this.btnCal.Margin = new System.Windows.Forms.Padding(0);
            this.btnCal.Name = "btnCal";
            this.btnCal.Size = new System.Drawing.Size(65, 21);
            this.btnCal.TabIndex = 11;
            this.btnCal.Text = "Calculate";
            this.btnCal.UseVisualStyleBackColor = true;
            this.btnCal.Click += new System.EventHandler(this.btnCal_Click);
            // 
            // lblnote
            // 
            this.lblnote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblnote.AutoSize = true;
            this.lblnote.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblnote.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblnote.Location = new System.Drawing.Point(0, 202);
            this.lblnote.Margin = new System.Windows.Forms.Padding(0);
            this.lblnote.Name = "lblnote";
            this.lblnote.Size = new System.Drawing.Size(0, 14);
            this.lblnote.TabIndex = 8;
            // 
            // OptionVariance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OptionVariance";
            this.Size = new System.Drawing.Size(482, 223);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
