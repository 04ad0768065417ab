using System;
using Core;
namespace Controls
{
    partial class FrmGlobalFontSettings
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Core.CPanel();
            this.btncellsfont = new System.Windows.Forms.Button();
            this.btnheaderfont = new System.Windows.Forms.Button();
            this.lblcellfont = new Core.CLabel();
            this.label1 = new Core.CLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btncellsfont);
            this.panel1.Controls.Add(this.btnheaderfont);
            this.panel1.Controls.Add(this.lblcellfont);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(13, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(142, 68);
            this.panel1.TabIndex = 0;
            // 
            // btncellsfont
            // 
            this.btncellsfont.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncellsfont.Location = new System.Drawing.Point(106, 38);
            this.btncellsfont.Name = "btncellsfont";
            this.btncellsfont.Size = new System.Drawing.Size(30, 23);
            this.btncellsfont.TabIndex = 3;
            this.btncellsfont.Text = "...";
            this.btncellsfont.UseVisualStyleBackColor = true;
            this.btncellsfont.Click += new System.EventHandler(this.btncellsfont_Click);
            // 
            // btnheaderfont
            // 
            this.btnheaderfont.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnheaderfont.Location = new System.Drawing.Point(106, 5);
            this.btnheaderfont.Name = "btnheaderfont";
            this.btnheaderfont.Size = new System.Drawing.Size(30, 23);
            this.btnheaderfont.TabIndex = 2;
            this.btnheaderfont.Text = "...";
            this.btnheaderfont.UseVisualStyleBackColor = true;
            this.btnheaderfont.Click += new System.EventHandler(this.btnheaderfont_Click);
            // 
            // lblcellfont
            // 
            this.lblcellfont.AutoSize = true;
            this.lblcellfont.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcellfont.Location = new System.Drawing.Point(13, 42);
            this.lblcellfont.Name = "lblcellfont";
            this.lblcellfont.Size = new System.Drawing.Size(59, 14);
            this.lblcellfont.TabIndex = 1;
            this.lblcellfont.Text = "Items Font";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Header Font\r\n";
            // 
            // FrmGlobalFontSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.panel1);
            this.Name = "FrmGlobalFontSettings";
            this.Text = "Global Font Settings";
            this.Load += new System.EventHandler(this.FrmGlobalFontSettings_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Core.CPanel panel1;
        private Core.CLabel lblcellfont;
        private Core.CLabel label1;
        private System.Windows.Forms.Button btncellsfont;
        private System.Windows.Forms.Button btnheaderfont;
    }
}
