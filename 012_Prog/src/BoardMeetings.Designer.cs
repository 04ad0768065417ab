#region Using Directives
using System;
using System.ComponentModel;
using System.Windows.Forms;
#endregion
namespace Prog
{
    partial class BoardMeetings
    {
        private global::System.ComponentModel.IContainer components;
        private TabPage tbFC;
        private TabPage tpTom;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private TabControl tabControl1;
        private TabPage tpToday;
        private TabPage tpTomorrow;
        private TabPage tpForthComing;
        private Button btnrefresh;
        private Timer timer1;
        private ComboBox cmbExchange;
        private Button btnAToWatchList;
        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbFC = new System.Windows.Forms.TabPage();
            this.tpTom = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.btnAToWatchList = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpToday = new System.Windows.Forms.TabPage();
            this.tpTomorrow = new System.Windows.Forms.TabPage();
            this.tpForthComing = new System.Windows.Forms.TabPage();
            this.btnrefresh = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbFC
            // 
            this.tbFC.Location = new System.Drawing.Point(4, 20);
            this.tbFC.Name = "tbFC";
            this.tbFC.Padding = new System.Windows.Forms.Padding(3);
            this.tbFC.Size = new System.Drawing.Size(368, 206);
            this.tbFC.TabIndex = 0;
            this.tbFC.Text = "ForthComing";
            this.tbFC.UseVisualStyleBackColor = true;
            // 
            // tpTom
            // 
            this.tpTom.Location = new System.Drawing.Point(4, 20);
            this.tpTom.Name = "tpTom";
            this.tpTom.Padding = new System.Windows.Forms.Padding(3);
            this.tpTom.Size = new System.Drawing.Size(368, 206);
            this.tpTom.TabIndex = 1;
            this.tpTom.Text = "Tomorrow";
            this.tpTom.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnrefresh, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnAToWatchList, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(764, 423);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // btnAToWatchList
            // 
            this.btnAToWatchList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAToWatchList.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.btnAToWatchList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Green;
            this.btnAToWatchList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnAToWatchList.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAToWatchList.Location = new System.Drawing.Point(572, 400);
            this.btnAToWatchList.Margin = new System.Windows.Forms.Padding(0);
            this.btnAToWatchList.Name = "btnAToWatchList";
            this.btnAToWatchList.Size = new System.Drawing.Size(105, 23);
            this.btnAToWatchList.TabIndex = 4;
            this.btnAToWatchList.Text = "Watch";
            this.btnAToWatchList.UseVisualStyleBackColor = true;
            this.btnAToWatchList.Click += new System.EventHandler(this.btnAToWatchList_Click);
            // 
            // tabControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tabControl1, 2);
            this.tabControl1.Controls.Add(this.tpToday);
            this.tabControl1.Controls.Add(this.tpTomorrow);
            this.tabControl1.Controls.Add(this.tpForthComing);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(764, 399);
            this.tabControl1.TabIndex = 0;
            // 
            // tpToday
            // 
            this.tpToday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpToday.Location = new System.Drawing.Point(4, 23);
            this.tpToday.Margin = new System.Windows.Forms.Padding(0);
            this.tpToday.Name = "tpToday";
            this.tpToday.Size = new System.Drawing.Size(756, 372);
            this.tpToday.TabIndex = 0;
            this.tpToday.Text = "ToadyBoardMeetings";
            this.tpToday.UseVisualStyleBackColor = true;
            // 
            // tpTomorrow
            // 
            this.tpTomorrow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpTomorrow.Location = new System.Drawing.Point(4, 23);
            this.tpTomorrow.Margin = new System.Windows.Forms.Padding(0);
            this.tpTomorrow.Name = "tpTomorrow";
            this.tpTomorrow.Size = new System.Drawing.Size(756, 372);
            this.tpTomorrow.TabIndex = 1;
            this.tpTomorrow.Text = "Tomorrow";
            this.tpTomorrow.UseVisualStyleBackColor = true;
            // 
            // tpForthComing
            // 
            this.tpForthComing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tpForthComing.Location = new System.Drawing.Point(4, 23);
            this.tpForthComing.Margin = new System.Windows.Forms.Padding(0);
            this.tpForthComing.Name = "tpForthComing";
            this.tpForthComing.Size = new System.Drawing.Size(756, 372);
            this.tpForthComing.TabIndex = 2;
            this.tpForthComing.Text = "ForthComing";
            this.tpForthComing.UseVisualStyleBackColor = true;
            // 
            // btnrefresh
            // 
            this.btnrefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnrefresh.Location = new System.Drawing.Point(678, 400);
            this.btnrefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnrefresh.Name = "btnrefresh";
            this.btnrefresh.Size = new System.Drawing.Size(86, 23);
            this.btnrefresh.TabIndex = 3;
            this.btnrefresh.Text = "Refresh";
            this.btnrefresh.UseVisualStyleBackColor = true;
            this.btnrefresh.Click += new System.EventHandler(this.btnrefresh_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 120000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cmbExchange
            // 
            this.cmbExchange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(690, 0);
            this.cmbExchange.Margin = new System.Windows.Forms.Padding(0);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(70, 22);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // BoardMeetings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbExchange);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BoardMeetings";
            this.Size = new System.Drawing.Size(764, 423);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
