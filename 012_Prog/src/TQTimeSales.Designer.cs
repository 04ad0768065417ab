using System.Drawing;
using System.Windows.Forms;

namespace Prog
{
    partial class TQTimeSales
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CLabel lblnQty;
        private Core.CLabel lblVolume;
        private Core.CLabel lblnuptick;
        private Core.CLabel lblndowntick;
        private Core.CLabel lblnnochgtick;
        private Core.CPanel panel1;
        private Core.CLabel lblQtyuptick;
        private Core.CLabel lblNumdown;
        private Core.CLabel lblNumnochg;
        private Core.CLabel lblQtydowntick;
        private Core.CLabel lblQtynochgtick;
        private Core.CLabel lblnumup;
        private Core.CPanel pnlVWAP;
        private Core.CLabel lblto;
        private Core.CLabel lblfrm;
        private Core.CLabel lblwawp;
        private Core.CLabel lblvwapval;
        private MaskedTextBox txtTo;
        private MaskedTextBox txtfrom;
        private Button btnCalc;



        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel(this.components);
            this.lblQtyuptick = new Core.CLabel();
            this.lblNumdown = new Core.CLabel();
            this.lblNumnochg = new Core.CLabel();
            this.lblnQty = new Core.CLabel();
            this.lblQtydowntick = new Core.CLabel();
            this.lblQtynochgtick = new Core.CLabel();
            this.lblnumup = new Core.CLabel();
            this.lblVolume = new Core.CLabel();
            this.lblnuptick = new Core.CLabel();
            this.lblndowntick = new Core.CLabel();
            this.lblnnochgtick = new Core.CLabel();
            this.pnlVWAP = new Core.CPanel();
            this.btnCalc = new System.Windows.Forms.Button();
            this.txtTo = new System.Windows.Forms.MaskedTextBox();
            this.txtfrom = new System.Windows.Forms.MaskedTextBox();
            this.lblvwapval = new Core.CLabel();
            this.lblto = new Core.CLabel();
            this.lblfrm = new Core.CLabel();
            this.lblwawp = new Core.CLabel();
            this.panel1 = new Core.CPanel();
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlVWAP.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(363, 24);
            // 
            // tableContainer
            // 
            this.tableContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableContainer.Controls.Add(this.panel1);
            this.tableContainer.Controls.Add(this.tableLayoutPanel1);
            this.tableContainer.Location = new System.Drawing.Point(0, 24);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(363, 227);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.70776F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.29224F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tableLayoutPanel1.Controls.Add(this.lblQtyuptick, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNumdown, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblNumnochg, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblnQty, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblQtydowntick, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblQtynochgtick, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblnumup, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblVolume, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblnuptick, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblndowntick, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblnnochgtick, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlVWAP, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 112);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(357, 111);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // lblQtyuptick
            // 
            this.lblQtyuptick.AutoSize = true;
            this.lblQtyuptick.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQtyuptick.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtyuptick.Location = new System.Drawing.Point(211, 19);
            this.lblQtyuptick.Name = "lblQtyuptick";
            this.lblQtyuptick.Size = new System.Drawing.Size(142, 17);
            this.lblQtyuptick.TabIndex = 8;
            this.lblQtyuptick.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNumdown
            // 
            this.lblNumdown.AutoSize = true;
            this.lblNumdown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumdown.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumdown.Location = new System.Drawing.Point(119, 37);
            this.lblNumdown.Name = "lblNumdown";
            this.lblNumdown.Size = new System.Drawing.Size(85, 17);
            this.lblNumdown.TabIndex = 5;
            this.lblNumdown.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNumnochg
            // 
            this.lblNumnochg.AutoSize = true;
            this.lblNumnochg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumnochg.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumnochg.Location = new System.Drawing.Point(119, 55);
            this.lblNumnochg.Name = "lblNumnochg";
            this.lblNumnochg.Size = new System.Drawing.Size(85, 17);
            this.lblNumnochg.TabIndex = 6;
            this.lblNumnochg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblnQty
            // 
            this.lblnQty.AutoSize = true;
            this.lblnQty.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnQty.Location = new System.Drawing.Point(211, 1);
            this.lblnQty.Name = "lblnQty";
            this.lblnQty.Size = new System.Drawing.Size(61, 14);
            this.lblnQty.TabIndex = 7;
            this.lblnQty.Text = "数量";
            // 
            // lblQtydowntick
            // 
            this.lblQtydowntick.AutoSize = true;
            this.lblQtydowntick.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQtydowntick.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtydowntick.Location = new System.Drawing.Point(211, 37);
            this.lblQtydowntick.Name = "lblQtydowntick";
            this.lblQtydowntick.Size = new System.Drawing.Size(142, 17);
            this.lblQtydowntick.TabIndex = 9;
            this.lblQtydowntick.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblQtynochgtick
            // 
            this.lblQtynochgtick.AutoSize = true;
            this.lblQtynochgtick.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQtynochgtick.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtynochgtick.Location = new System.Drawing.Point(211, 55);
            this.lblQtynochgtick.Name = "lblQtynochgtick";
            this.lblQtynochgtick.Size = new System.Drawing.Size(142, 17);
            this.lblQtynochgtick.TabIndex = 10;
            this.lblQtynochgtick.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblnumup
            // 
            this.lblnumup.AutoSize = true;
            this.lblnumup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblnumup.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnumup.Location = new System.Drawing.Point(119, 19);
            this.lblnumup.Name = "lblnumup";
            this.lblnumup.Size = new System.Drawing.Size(85, 17);
            this.lblnumup.TabIndex = 4;
            this.lblnumup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolume.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolume.Location = new System.Drawing.Point(119, 1);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(49, 14);
            this.lblVolume.TabIndex = 0;
            this.lblVolume.Text = "出来高";
            // 
            // lblnuptick
            // 
            this.lblnuptick.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblnuptick.AutoSize = true;
            this.lblnuptick.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnuptick.Location = new System.Drawing.Point(58, 19);
            this.lblnuptick.Name = "lblnuptick";
            this.lblnuptick.Size = new System.Drawing.Size(54, 14);
            this.lblnuptick.TabIndex = 1;
            this.lblnuptick.Text = "上昇値幅";
            // 
            // lblndowntick
            // 
            this.lblndowntick.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblndowntick.AutoSize = true;
            this.lblndowntick.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblndowntick.Location = new System.Drawing.Point(41, 37);
            this.lblndowntick.Name = "lblndowntick";
            this.lblndowntick.Size = new System.Drawing.Size(71, 14);
            this.lblndowntick.TabIndex = 2;
            this.lblndowntick.Text = "下降値幅";
            // 
            // lblnnochgtick
            // 
            this.lblnnochgtick.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblnnochgtick.AutoSize = true;
            this.lblnnochgtick.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnnochgtick.Location = new System.Drawing.Point(13, 55);
            this.lblnnochgtick.Name = "lblnnochgtick";
            this.lblnnochgtick.Size = new System.Drawing.Size(99, 14);
            this.lblnnochgtick.TabIndex = 3;
            this.lblnnochgtick.Text = "変化無し値幅";
            // 
            // pnlVWAP
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlVWAP, 3);
            this.pnlVWAP.Controls.Add(this.btnCalc);
            this.pnlVWAP.Controls.Add(this.txtTo);
            this.pnlVWAP.Controls.Add(this.txtfrom);
            this.pnlVWAP.Controls.Add(this.lblvwapval);
            this.pnlVWAP.Controls.Add(this.lblto);
            this.pnlVWAP.Controls.Add(this.lblfrm);
            this.pnlVWAP.Controls.Add(this.lblwawp);
            this.pnlVWAP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVWAP.Location = new System.Drawing.Point(4, 76);
            this.pnlVWAP.Name = "pnlVWAP";
            this.pnlVWAP.Size = new System.Drawing.Size(349, 31);
            this.pnlVWAP.TabIndex = 12;
            // 
            // btnCalc
            // 
            this.btnCalc.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalc.Location = new System.Drawing.Point(175, 6);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(30, 21);
            this.btnCalc.TabIndex = 19;
            this.btnCalc.Text = "計算";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // txtTo
            // 
            this.txtTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTo.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTo.Location = new System.Drawing.Point(138, 5);
            this.txtTo.Margin = new System.Windows.Forms.Padding(0);
            this.txtTo.Mask = "00:00:00";
            this.txtTo.Name = "txtTo";
            this.txtTo.PromptChar = '0';
            this.txtTo.Size = new System.Drawing.Size(34, 20);
            this.txtTo.SkipLiterals = false;
            this.txtTo.TabIndex = 18;
            this.txtTo.Text = MenuItemDesignerPartitionSite.QuoteMenuItem(47454);
            this.txtTo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.txtTo.ValidatingType = typeof(System.DateTime);
            this.txtTo.Click += new System.EventHandler(this.txtTo_Click);
            // 
            // txtfrom
            // 
            this.txtfrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtfrom.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfrom.Location = new System.Drawing.Point(77, 5);
            this.txtfrom.Margin = new System.Windows.Forms.Padding(0);
            this.txtfrom.Mask = "00:00:00";
            this.txtfrom.Name = "txtfrom";
            this.txtfrom.PromptChar = '0';
            this.txtfrom.Size = new System.Drawing.Size(35, 20);
            this.txtfrom.SkipLiterals = false;
            this.txtfrom.TabIndex = 17;
            this.txtfrom.Text = MenuItemDesignerPartitionSite.QuoteMenuItem(47461);
            this.txtfrom.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.txtfrom.Click += new System.EventHandler(this.txtfrom_Click);
            // 
            // lblvwapval
            // 
            this.lblvwapval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblvwapval.AutoSize = true;
            this.lblvwapval.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblvwapval.Location = new System.Drawing.Point(211, 5);
            this.lblvwapval.Name = "lblvwapval";
            this.lblvwapval.Size = new System.Drawing.Size(15, 16);
            this.lblvwapval.TabIndex = 16;
            this.lblvwapval.Text = MenuItemDesignerPartitionSite.QuoteMenuItem(8585);
            this.lblvwapval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblto
            // 
            this.lblto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblto.AutoSize = true;
            this.lblto.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblto.Location = new System.Drawing.Point(114, 8);
            this.lblto.Name = "lblto";
            this.lblto.Size = new System.Drawing.Size(20, 14);
            this.lblto.TabIndex = 15;
            this.lblto.Text = "～";
            // 
            // lblfrm
            // 
            this.lblfrm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblfrm.AutoSize = true;
            this.lblfrm.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblfrm.Location = new System.Drawing.Point(38, 8);
            this.lblfrm.Name = "lblfrm";
            this.lblfrm.Size = new System.Drawing.Size(36, 14);
            this.lblfrm.TabIndex = 12;
            this.lblfrm.Text = "開始：";
            // 
            // lblwawp
            // 
            this.lblwawp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblwawp.AutoSize = true;
            this.lblwawp.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblwawp.Location = new System.Drawing.Point(3, 8);
            this.lblwawp.Name = "lblwawp";
            this.lblwawp.Size = new System.Drawing.Size(39, 14);
            this.lblwawp.TabIndex = 11;
            this.lblwawp.Text = "VWAP";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(357, 110);
            this.panel1.TabIndex = 10;
            // 
            // TQTimeSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TQTimeSales";
            this.Size = new System.Drawing.Size(363, 251);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlVWAP.ResumeLayout(false);
            this.pnlVWAP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
