namespace Controls
{
    partial class MMMessage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMsgDetail = new System.Windows.Forms.TextBox();
            this.pnlMsg = new Core.CPanel();
            this.SuspendLayout();
            // 
            // txtMsgDetail
            // 
            this.txtMsgDetail.BackColor = System.Drawing.SystemColors.Control;
            this.txtMsgDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMsgDetail.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsgDetail.Location = new System.Drawing.Point(0, 178);
            this.txtMsgDetail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.txtMsgDetail.ForeColor = System.Drawing.Color.Blue;
            this.txtMsgDetail.Multiline = true;
            this.txtMsgDetail.Name = ViewProvider.QuoteMenuItem(30034);
            this.txtMsgDetail.ReadOnly = true;
            this.txtMsgDetail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMsgDetail.Size = new System.Drawing.Size(803, 44);
            this.txtMsgDetail.TabIndex = 0;
            // 
            // pnlMsg
            // 
            this.pnlMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMsg.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMsg.Location = new System.Drawing.Point(0, 0);
            this.pnlMsg.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMsg.Name = ViewProvider.QuoteMenuItem(30059);
            this.pnlMsg.Size = new System.Drawing.Size(803, 178);
            this.pnlMsg.TabIndex = 1;
            // 
            // MMMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMsg);
            this.Controls.Add(this.txtMsgDetail);
            this.Name = ViewProvider.QuoteMenuItem(30072);
            this.Size = new System.Drawing.Size(803, 222);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtMsgDetail;
        private Core.CPanel pnlMsg;
    }
}
