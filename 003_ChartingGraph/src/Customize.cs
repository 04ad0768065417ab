/*
 * Provides a modal-style dialog that edits the colors and display options of one AxStockChartX
 * chart, and saves or reloads them from a binary settings file. ShowCustomizeColors stores the
 * chart, container and dialog in static fields, then GetColors copies the chart's current values
 * into the swatch labels and into the snapshot pc. Clicking a swatch label edits only that label;
 * Apply and OK push every label and checkbox to the chart through PutChanges, and OK also
 * serializes them to usr.bin. Cancel writes the pc snapshot back to the chart, and Restore applies
 * fixed defaults and then saves them like OK. LoadCustomization reads usr.bin at startup and
 * applies it to a chart without opening the dialog.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using StockCharting = AxSTOCKCHARTXLib;
using System.Windows.Forms;
using System.ComponentModel;
using Core;
using System.Runtime.Serialization.Formatters.Binary;


namespace Charting.Graph
{
	/// <summary>
	/// Dialog For Customizing The Colors Used In All Stockchart Components
	/// </summary>
	public class Customize : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds the designer controls first, so the icon and localized caption set afterwards
		/// replace the designer's "Customize" text.
		/// </summary>
		public Customize()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.Icon = Core.Res.Images.AppIcon;
            this.Text = Strings.Strings.Get("STRID_COLORS_CAPTION");
		}

		#region "Members"

		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared by every swatch label; it is created in ShowCustomizeColors, so OnChooseColor
        /// depends on that call having run first.
        /// </summary>
        private static ColorDialog colorDialog;

		private Core.CGroupBox grbColors;
		private Core.CGroupBox grbTickColor;
		private Core.CGroupBox grbChartColor;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnOK;
		private Core.CGroupBox grbBackGradient;
		private Core.CGroupBox grbOtherColors;
		private Core.CLabel lblChartForeColor;
		private Core.CLabel lblColorBack;
		private Core.CLabel lblChartBackColor;
		private Core.CLabel lblColorFore;
		private Core.CLabel lblBottomColor;
		private Core.CLabel lblColorTop;
		private Core.CLabel lblTopColor;
		private Core.CLabel lblColorBottom;
		private Core.CLabel lblDownColor;
		private Core.CLabel lblColorUp;
		private Core.CLabel lblColorDown;
		private Core.CLabel lblUpColor;
		private Core.CLabel lblVolumeColor;
		private Core.CLabel lblToolTipColor;
		private Core.CLabel lblPanelSeparatorColor;
		private Core.CLabel lblColorTooltip;
		private Core.CLabel lblGridColor;
		private Core.CLabel lblColorVolume;
		private Core.CLabel lblColorGrid;
		private Core.CLabel lblColorPanelSeparator;
		private System.Windows.Forms.Button btnCancel;
		private Core.CGroupBox grbOption;
		private Core.CGroupBox grbOutline;
		private Core.CLabel label1;
		private Core.CLabel lblUpOutline;
		private Core.CLabel label3;
		private Core.CLabel lblDownOutline;
		private Core.CCheckBox chk3D;
		private Core.CCheckBox chkUseLineUD;
		private Core.CCheckBox chkUseVolUD;
		private Core.CLabel label4;
		private Core.CLabel lblColorPrice;
		private System.Windows.Forms.Button btnRestore;
		
		/// <summary>
		/// Last settings loaded from file, or lazily created defaults; read by
		/// CustomizeInfoInstance and replaced by ApplyCustomization.
		/// </summary>
		private static CustomizeInfo _instance;
		/// <summary>
		/// Snapshot of the chart's values taken when the dialog opens; the reference is readonly
		/// but its fields are overwritten by each GetColors, and btnCancel_Click and Restore's
		/// gradient colors read from it.
		/// </summary>
		private static readonly CustomizeInfo pc = new CustomizeInfo();

        /// <summary>
        /// The settings file name is appended directly to ChartDataPath, so that path must already
        /// end with a separator.
        /// </summary>
        private static readonly string filePath = Core.LoginManager.ChartDataPath + "usr.bin";

		/// <summary>
		/// Clean Up Any Resources Being Used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region "Customize Form Designer generated code"
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.grbColors = new Core.CGroupBox();
            this.grbOutline = new Core.CGroupBox();
            this.label1 = new Core.CLabel();
            this.lblUpOutline = new Core.CLabel();
            this.label3 = new Core.CLabel();
            this.lblDownOutline = new Core.CLabel();
            this.grbBackGradient = new Core.CGroupBox();
            this.lblBottomColor = new Core.CLabel();
            this.lblColorTop = new Core.CLabel();
            this.lblTopColor = new Core.CLabel();
            this.lblColorBottom = new Core.CLabel();
            this.grbOtherColors = new Core.CGroupBox();
            this.label4 = new Core.CLabel();
            this.lblVolumeColor = new Core.CLabel();
            this.lblToolTipColor = new Core.CLabel();
            this.lblPanelSeparatorColor = new Core.CLabel();
            this.lblColorTooltip = new Core.CLabel();
            this.lblGridColor = new Core.CLabel();
            this.lblColorPrice = new Core.CLabel();
            this.lblColorVolume = new Core.CLabel();
            this.lblColorGrid = new Core.CLabel();
            this.lblColorPanelSeparator = new Core.CLabel();
            this.grbTickColor = new Core.CGroupBox();
            this.lblDownColor = new Core.CLabel();
            this.lblColorUp = new Core.CLabel();
            this.lblColorDown = new Core.CLabel();
            this.lblUpColor = new Core.CLabel();
            this.grbChartColor = new Core.CGroupBox();
            this.lblChartForeColor = new Core.CLabel();
            this.lblColorFore = new Core.CLabel();
            this.lblColorBack = new Core.CLabel();
            this.lblChartBackColor = new Core.CLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbOption = new Core.CGroupBox();
            this.chkUseLineUD = new Core.CCheckBox();
            this.chkUseVolUD = new Core.CCheckBox();
            this.chk3D = new Core.CCheckBox();
            this.btnRestore = new System.Windows.Forms.Button();
            this.grbColors.SuspendLayout();
            this.grbOutline.SuspendLayout();
            this.grbBackGradient.SuspendLayout();
            this.grbOtherColors.SuspendLayout();
            this.grbTickColor.SuspendLayout();
            this.grbChartColor.SuspendLayout();
            this.grbOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbColors
            // 
            this.grbColors.Controls.Add(this.grbOutline);
            this.grbColors.Controls.Add(this.grbBackGradient);
            this.grbColors.Controls.Add(this.grbOtherColors);
            this.grbColors.Controls.Add(this.grbTickColor);
            this.grbColors.Controls.Add(this.grbChartColor);
            this.grbColors.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbColors.Location = new System.Drawing.Point(12, 9);
            this.grbColors.Name = "grbColors";
            this.grbColors.Size = new System.Drawing.Size(441, 290);
            this.grbColors.TabIndex = 0;
            this.grbColors.TabStop = false;
            this.grbColors.Text = "색상 설정";
            // 
            // grbOutline
            // 
            this.grbOutline.Controls.Add(this.label1);
            this.grbOutline.Controls.Add(this.lblUpOutline);
            this.grbOutline.Controls.Add(this.label3);
            this.grbOutline.Controls.Add(this.lblDownOutline);
            this.grbOutline.Location = new System.Drawing.Point(230, 104);
            this.grbOutline.Name = "grbOutline";
            this.grbOutline.Size = new System.Drawing.Size(200, 84);
            this.grbOutline.TabIndex = 1;
            this.grbOutline.TabStop = false;
            this.grbOutline.Text = "양봉/음봉 테두리 색";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "하락 봉테두리";
            // 
            // lblUpOutline
            // 
            this.lblUpOutline.BackColor = System.Drawing.SystemColors.Window;
            this.lblUpOutline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUpOutline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpOutline.ForeColor = System.Drawing.Color.Black;
            this.lblUpOutline.Location = new System.Drawing.Point(119, 26);
            this.lblUpOutline.Name = "lblUpOutline";
            this.lblUpOutline.Size = new System.Drawing.Size(63, 18);
            this.lblUpOutline.TabIndex = 0;
            this.lblUpOutline.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "상승 봉테두리";
            // 
            // lblDownOutline
            // 
            this.lblDownOutline.BackColor = System.Drawing.SystemColors.Window;
            this.lblDownOutline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDownOutline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownOutline.ForeColor = System.Drawing.Color.Black;
            this.lblDownOutline.Location = new System.Drawing.Point(119, 53);
            this.lblDownOutline.Name = "lblDownOutline";
            this.lblDownOutline.Size = new System.Drawing.Size(63, 18);
            this.lblDownOutline.TabIndex = 0;
            this.lblDownOutline.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // grbBackGradient
            // 
            this.grbBackGradient.Controls.Add(this.lblBottomColor);
            this.grbBackGradient.Controls.Add(this.lblColorTop);
            this.grbBackGradient.Controls.Add(this.lblTopColor);
            this.grbBackGradient.Controls.Add(this.lblColorBottom);
            this.grbBackGradient.Location = new System.Drawing.Point(231, 194);
            this.grbBackGradient.Name = "grbBackGradient";
            this.grbBackGradient.Size = new System.Drawing.Size(200, 76);
            this.grbBackGradient.TabIndex = 0;
            this.grbBackGradient.TabStop = false;
            this.grbBackGradient.Text = "배경 그라디언트 색";
            // 
            // lblBottomColor
            // 
            this.lblBottomColor.AutoSize = true;
            this.lblBottomColor.Location = new System.Drawing.Point(26, 51);
            this.lblBottomColor.Name = "lblBottomColor";
            this.lblBottomColor.Size = new System.Drawing.Size(85, 13);
            this.lblBottomColor.TabIndex = 0;
            this.lblBottomColor.Text = "하단 배경 그라디언";
            // 
            // lblColorTop
            // 
            this.lblColorTop.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorTop.ForeColor = System.Drawing.Color.Black;
            this.lblColorTop.Location = new System.Drawing.Point(119, 21);
            this.lblColorTop.Name = "lblColorTop";
            this.lblColorTop.Size = new System.Drawing.Size(63, 18);
            this.lblColorTop.TabIndex = 0;
            this.lblColorTop.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // lblTopColor
            // 
            this.lblTopColor.AutoSize = true;
            this.lblTopColor.Location = new System.Drawing.Point(26, 24);
            this.lblTopColor.Name = "lblTopColor";
            this.lblTopColor.Size = new System.Drawing.Size(69, 13);
            this.lblTopColor.TabIndex = 0;
            this.lblTopColor.Text = "상단 배경 그라디언";
            // 
            // lblColorBottom
            // 
            this.lblColorBottom.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorBottom.ForeColor = System.Drawing.Color.Black;
            this.lblColorBottom.Location = new System.Drawing.Point(119, 48);
            this.lblColorBottom.Name = "lblColorBottom";
            this.lblColorBottom.Size = new System.Drawing.Size(63, 18);
            this.lblColorBottom.TabIndex = 0;
            this.lblColorBottom.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // grbOtherColors
            // 
            this.grbOtherColors.Controls.Add(this.label4);
            this.grbOtherColors.Controls.Add(this.lblVolumeColor);
            this.grbOtherColors.Controls.Add(this.lblToolTipColor);
            this.grbOtherColors.Controls.Add(this.lblPanelSeparatorColor);
            this.grbOtherColors.Controls.Add(this.lblColorTooltip);
            this.grbOtherColors.Controls.Add(this.lblGridColor);
            this.grbOtherColors.Controls.Add(this.lblColorPrice);
            this.grbOtherColors.Controls.Add(this.lblColorVolume);
            this.grbOtherColors.Controls.Add(this.lblColorGrid);
            this.grbOtherColors.Controls.Add(this.lblColorPanelSeparator);
            this.grbOtherColors.Location = new System.Drawing.Point(13, 104);
            this.grbOtherColors.Name = "grbOtherColors";
            this.grbOtherColors.Size = new System.Drawing.Size(200, 166);
            this.grbOtherColors.TabIndex = 0;
            this.grbOtherColors.TabStop = false;
            this.grbOtherColors.Text = "기타 색";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "가격 색 :";
            // 
            // lblVolumeColor
            // 
            this.lblVolumeColor.AutoSize = true;
            this.lblVolumeColor.Location = new System.Drawing.Point(17, 112);
            this.lblVolumeColor.Name = "lblVolumeColor";
            this.lblVolumeColor.Size = new System.Drawing.Size(69, 13);
            this.lblVolumeColor.TabIndex = 0;
            this.lblVolumeColor.Text = "거래량 색 :";
            // 
            // lblToolTipColor
            // 
            this.lblToolTipColor.AutoSize = true;
            this.lblToolTipColor.Location = new System.Drawing.Point(17, 85);
            this.lblToolTipColor.Name = "lblToolTipColor";
            this.lblToolTipColor.Size = new System.Drawing.Size(67, 13);
            this.lblToolTipColor.TabIndex = 0;
            this.lblToolTipColor.Text = "툴팁 메뉴 색";
            // 
            // lblPanelSeparatorColor
            // 
            this.lblPanelSeparatorColor.AutoSize = true;
            this.lblPanelSeparatorColor.Location = new System.Drawing.Point(17, 58);
            this.lblPanelSeparatorColor.Name = "lblPanelSeparatorColor";
            this.lblPanelSeparatorColor.Size = new System.Drawing.Size(84, 13);
            this.lblPanelSeparatorColor.TabIndex = 0;
            this.lblPanelSeparatorColor.Text = "화면분리선 색 :";
            // 
            // lblColorTooltip
            // 
            this.lblColorTooltip.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorTooltip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorTooltip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorTooltip.ForeColor = System.Drawing.Color.Black;
            this.lblColorTooltip.Location = new System.Drawing.Point(115, 82);
            this.lblColorTooltip.Name = "lblColorTooltip";
            this.lblColorTooltip.Size = new System.Drawing.Size(63, 18);
            this.lblColorTooltip.TabIndex = 0;
            this.lblColorTooltip.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // lblGridColor
            // 
            this.lblGridColor.AutoSize = true;
            this.lblGridColor.Location = new System.Drawing.Point(17, 31);
            this.lblGridColor.Name = "lblGridColor";
            this.lblGridColor.Size = new System.Drawing.Size(54, 13);
            this.lblGridColor.TabIndex = 0;
            this.lblGridColor.Text = "격자 색 :";
            // 
            // lblColorPrice
            // 
            this.lblColorPrice.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorPrice.ForeColor = System.Drawing.Color.Black;
            this.lblColorPrice.Location = new System.Drawing.Point(115, 136);
            this.lblColorPrice.Name = "lblColorPrice";
            this.lblColorPrice.Size = new System.Drawing.Size(63, 18);
            this.lblColorPrice.TabIndex = 0;
            this.lblColorPrice.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // lblColorVolume
            // 
            this.lblColorVolume.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorVolume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorVolume.ForeColor = System.Drawing.Color.Black;
            this.lblColorVolume.Location = new System.Drawing.Point(115, 109);
            this.lblColorVolume.Name = "lblColorVolume";
            this.lblColorVolume.Size = new System.Drawing.Size(63, 18);
            this.lblColorVolume.TabIndex = 0;
            this.lblColorVolume.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // lblColorGrid
            // 
            this.lblColorGrid.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorGrid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorGrid.ForeColor = System.Drawing.Color.Black;
            this.lblColorGrid.Location = new System.Drawing.Point(115, 28);
            this.lblColorGrid.Name = "lblColorGrid";
            this.lblColorGrid.Size = new System.Drawing.Size(63, 18);
            this.lblColorGrid.TabIndex = 0;
            this.lblColorGrid.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // lblColorPanelSeparator
            // 
            this.lblColorPanelSeparator.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorPanelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorPanelSeparator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorPanelSeparator.ForeColor = System.Drawing.Color.Black;
            this.lblColorPanelSeparator.Location = new System.Drawing.Point(115, 55);
            this.lblColorPanelSeparator.Name = "lblColorPanelSeparator";
            this.lblColorPanelSeparator.Size = new System.Drawing.Size(63, 18);
            this.lblColorPanelSeparator.TabIndex = 0;
            this.lblColorPanelSeparator.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // grbTickColor
            // 
            this.grbTickColor.Controls.Add(this.lblDownColor);
            this.grbTickColor.Controls.Add(this.lblColorUp);
            this.grbTickColor.Controls.Add(this.lblColorDown);
            this.grbTickColor.Controls.Add(this.lblUpColor);
            this.grbTickColor.Location = new System.Drawing.Point(230, 20);
            this.grbTickColor.Name = "grbTickColor";
            this.grbTickColor.Size = new System.Drawing.Size(200, 82);
            this.grbTickColor.TabIndex = 0;
            this.grbTickColor.TabStop = false;
            this.grbTickColor.Text = "양봉/음봉 몸통 색";
            // 
            // lblDownColor
            // 
            this.lblDownColor.AutoSize = true;
            this.lblDownColor.Location = new System.Drawing.Point(26, 53);
            this.lblDownColor.Name = "lblDownColor";
            this.lblDownColor.Size = new System.Drawing.Size(62, 13);
            this.lblDownColor.TabIndex = 0;
            this.lblDownColor.Text = "음봉 몸통 색";
            // 
            // lblColorUp
            // 
            this.lblColorUp.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorUp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorUp.ForeColor = System.Drawing.Color.Black;
            this.lblColorUp.Location = new System.Drawing.Point(119, 23);
            this.lblColorUp.Name = "lblColorUp";
            this.lblColorUp.Size = new System.Drawing.Size(63, 18);
            this.lblColorUp.TabIndex = 0;
            this.lblColorUp.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // lblColorDown
            // 
            this.lblColorDown.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorDown.ForeColor = System.Drawing.Color.Black;
            this.lblColorDown.Location = new System.Drawing.Point(119, 50);
            this.lblColorDown.Name = "lblColorDown";
            this.lblColorDown.Size = new System.Drawing.Size(63, 18);
            this.lblColorDown.TabIndex = 0;
            this.lblColorDown.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // lblUpColor
            // 
            this.lblUpColor.AutoSize = true;
            this.lblUpColor.Location = new System.Drawing.Point(26, 26);
            this.lblUpColor.Name = "lblUpColor";
            this.lblUpColor.Size = new System.Drawing.Size(48, 13);
            this.lblUpColor.TabIndex = 0;
            this.lblUpColor.Text = "상승 색 :";
            // 
            // grbChartColor
            // 
            this.grbChartColor.Controls.Add(this.lblChartForeColor);
            this.grbChartColor.Controls.Add(this.lblColorFore);
            this.grbChartColor.Controls.Add(this.lblColorBack);
            this.grbChartColor.Controls.Add(this.lblChartBackColor);
            this.grbChartColor.Location = new System.Drawing.Point(13, 20);
            this.grbChartColor.Name = "grbChartColor";
            this.grbChartColor.Size = new System.Drawing.Size(200, 82);
            this.grbChartColor.TabIndex = 0;
            this.grbChartColor.TabStop = false;
            this.grbChartColor.Text = "전체 색";
            // 
            // lblChartForeColor
            // 
            this.lblChartForeColor.AutoSize = true;
            this.lblChartForeColor.Location = new System.Drawing.Point(17, 53);
            this.lblChartForeColor.Name = "lblChartForeColor";
            this.lblChartForeColor.Size = new System.Drawing.Size(54, 13);
            this.lblChartForeColor.TabIndex = 0;
            this.lblChartForeColor.Text = "차트 전경색";
            // 
            // lblColorFore
            // 
            this.lblColorFore.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorFore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorFore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorFore.ForeColor = System.Drawing.Color.Black;
            this.lblColorFore.Location = new System.Drawing.Point(115, 50);
            this.lblColorFore.Name = "lblColorFore";
            this.lblColorFore.Size = new System.Drawing.Size(63, 18);
            this.lblColorFore.TabIndex = 0;
            this.lblColorFore.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // lblColorBack
            // 
            this.lblColorBack.BackColor = System.Drawing.SystemColors.Window;
            this.lblColorBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorBack.ForeColor = System.Drawing.Color.Black;
            this.lblColorBack.Location = new System.Drawing.Point(115, 23);
            this.lblColorBack.Name = "lblColorBack";
            this.lblColorBack.Size = new System.Drawing.Size(63, 18);
            this.lblColorBack.TabIndex = 0;
            this.lblColorBack.Click += new System.EventHandler(this.OnChooseColor);
            // 
            // lblChartBackColor
            // 
            this.lblChartBackColor.AutoSize = true;
            this.lblChartBackColor.Location = new System.Drawing.Point(17, 26);
            this.lblChartBackColor.Name = "lblChartBackColor";
            this.lblChartBackColor.Size = new System.Drawing.Size(54, 13);
            this.lblChartBackColor.TabIndex = 0;
            this.lblChartBackColor.Text = "차트 배경색";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(388, 383);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "닫기";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnApply.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(216, 383);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(64, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "적용 ";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(146, 383);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // grbOption
            // 
            this.grbOption.Controls.Add(this.chkUseLineUD);
            this.grbOption.Controls.Add(this.chkUseVolUD);
            this.grbOption.Controls.Add(this.chk3D);
            this.grbOption.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbOption.Location = new System.Drawing.Point(12, 305);
            this.grbOption.Name = "grbOption";
            this.grbOption.Size = new System.Drawing.Size(441, 68);
            this.grbOption.TabIndex = 1;
            this.grbOption.TabStop = false;
            this.grbOption.Text = "옵션";
            // 
            // chkUseLineUD
            // 
            this.chkUseLineUD.AutoSize = true;
            this.chkUseLineUD.Location = new System.Drawing.Point(294, 31);
            this.chkUseLineUD.Name = "chkUseLineUD";
            this.chkUseLineUD.Size = new System.Drawing.Size(137, 17);
            this.chkUseLineUD.TabIndex = 0;
            this.chkUseLineUD.Text = "몸통 양봉 음봉 색 사용";
            this.chkUseLineUD.UseVisualStyleBackColor = true;
            // 
            // chkUseVolUD
            // 
            this.chkUseVolUD.AutoSize = true;
            this.chkUseVolUD.Location = new System.Drawing.Point(125, 31);
            this.chkUseVolUD.Name = "chkUseVolUD";
            this.chkUseVolUD.Size = new System.Drawing.Size(152, 17);
            this.chkUseVolUD.TabIndex = 0;
            this.chkUseVolUD.Text = "거래량 양봉 음봉 색 사용";
            this.chkUseVolUD.UseVisualStyleBackColor = true;
            // 
            // chk3D
            // 
            this.chk3D.AutoSize = true;
            this.chk3D.Location = new System.Drawing.Point(33, 31);
            this.chk3D.Name = "chk3D";
            this.chk3D.Size = new System.Drawing.Size(75, 17);
            this.chk3D.TabIndex = 0;
            this.chk3D.Text = "3D 효과";
            this.chk3D.UseVisualStyleBackColor = true;
            // 
            // btnRestore
            // 
            this.btnRestore.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRestore.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.Location = new System.Drawing.Point(286, 383);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(96, 23);
            this.btnRestore.TabIndex = 2;
            this.btnRestore.Text = "기본값으로 복원";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // Customize
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(465, 417);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbOption);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbColors);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Customize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customize";
            this.TopMost = true;
            this.grbColors.ResumeLayout(false);
            this.grbOutline.ResumeLayout(false);
            this.grbOutline.PerformLayout();
            this.grbBackGradient.ResumeLayout(false);
            this.grbBackGradient.PerformLayout();
            this.grbOtherColors.ResumeLayout(false);
            this.grbOtherColors.PerformLayout();
            this.grbTickColor.ResumeLayout(false);
            this.grbTickColor.PerformLayout();
            this.grbChartColor.ResumeLayout(false);
            this.grbChartColor.PerformLayout();
            this.grbOption.ResumeLayout(false);
            this.grbOption.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Forwards to Form.Text unchanged; being sealed, the assignment in the constructor cannot
        /// reach an override in a derived class.
        /// </summary>
        public sealed override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        #region "Helper(Static) Functions"
        public static CustomizeInfo CustomizeInfoInstance
        {
            get
            {
                // Created on first access with only volume blue and price black set explicitly,
                // unless LoadCustomization has already stored a loaded instance.
                return (_instance ?? (_instance = new CustomizeInfo { VolumeColor = Color.Blue, PriceColor = Color.Black }));
            }
        }

        /// <summary>
        /// These statics tie the handlers to the most recent dialog; a second ShowCustomizeColors
        /// call replaces all three for every later handler call.
        /// </summary>
        static Customize cust;
        static AxSTOCKCHARTXLib.AxStockChartX chart;
        static Control container;

        /// <summary>
        /// Creates a new dialog each call and wires the static button handlers to it; GetColors
        /// must run before any button is used, since Cancel relies on the pc snapshot it fills.
        /// </summary>
        public static void ShowCustomizeColors(AxSTOCKCHARTXLib.AxStockChartX cchart, Control cont)
        {
            container = cont;
            cust = new Customize();
            chart = cchart;
            colorDialog = new ColorDialog
            {
                AllowFullOpen = true,
                FullOpen = true
            };
            // OK, Apply and Cancel use static handlers, so they act on whatever cust and chart
            // currently hold rather than on the sender's form.
            cust.btnOK.Click += new System.EventHandler(btnOK_Click);
            cust.btnApply.Click += new System.EventHandler(btnApply_Click);
            cust.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            GetColors();
            SetColors();
        }

        /// <summary>
        /// Each line assigns the chart's value to the swatch or checkbox and to pc in one chained
        /// assignment, keeping the two identical at open time.
        /// </summary>
        static void GetColors()
        {
            pc.ChartBackColor = cust.lblColorBack.BackColor = StockChartHelper.GetBackColor(chart);
            pc.ChartForeColor = cust.lblColorFore.BackColor = StockChartHelper.GetForeColor(chart);
            pc.UpColor = cust.lblColorUp.BackColor = StockChartHelper.GetUpColor(chart);
            pc.DownColor = cust.lblColorDown.BackColor = StockChartHelper.GetDownColor(chart);
            pc.GradientTopColor = cust.lblColorTop.BackColor = StockChartHelper.GetGradientTopColor(chart);
            pc.GradientBottomColor = cust.lblColorBottom.BackColor = StockChartHelper.GetGradientBottomColor(chart);
            pc.GridColor = cust.lblColorGrid.BackColor = StockChartHelper.GetGridColor(chart);
            pc.PanelSeparatorColor = cust.lblColorPanelSeparator.BackColor = StockChartHelper.GetPanelSeparatorColor(chart);
            pc.ToolTipColor = cust.lblColorTooltip.BackColor = StockChartHelper.GetToolTipColor(chart);
            // Volume and price come from per-series colors named by the chart symbol plus a
            // suffix, e.g. symbol "ABC" gives "ABC.volume"; the stored OLE value is converted back
            // to a Color.
            pc.VolumeColor = cust.lblColorVolume.BackColor = ColorTranslator.FromOle((int)chart.get_SeriesColor(chart.Symbol + ".volume"));
            pc.PriceColor = cust.lblColorPrice.BackColor = ColorTranslator.FromOle((int)chart.get_SeriesColor(chart.Symbol + ".close"));
            pc.DownOutline = cust.lblDownOutline.BackColor = StockChartHelper.GetDownOutline(chart);
            pc.UpOutline = cust.lblUpOutline.BackColor = StockChartHelper.GetUpOutline(chart);
            pc.Is3DStyle = cust.chk3D.Checked = StockChartHelper.Is3DStyle(chart);
            pc.UseLineUpDownColor = cust.chkUseLineUD.Checked = StockChartHelper.UseLineUpDownColor(chart);
            pc.UseVolumeUpDownColor = cust.chkUseVolUD.Checked = StockChartHelper.UseVolumeUpDownBarColor(chart);
        }

        /// <summary>
        /// Despite the name, only positions the dialog relative to the container; the colors were
        /// already filled by GetColors.
        /// </summary>
        static void SetColors()
        {
            Core.FormImpl.SetScreenCenter(cust, container);
        }

        /// <summary>
        /// Applies and saves the labels, then closes the static dialog instance.
        /// </summary>
        static void btnOK_Click(object sender, EventArgs e)
        {
            PutChanges(true);
            Core.FormImpl.Close(cust);
        }

        /// <summary>
        /// Pushes the current swatches to the chart without writing usr.bin, so a later Cancel can
        /// still revert to the pc snapshot.
        /// </summary>
        static void btnApply_Click(object sender, EventArgs e)
        {
            PutChanges(false);
        }

        /// <summary>
        /// Applies hard-coded defaults to both the swatches and the chart, then saves them and
        /// closes the dialog.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Resets the shared settings instance so the series colors below are taken from it,
            // e.g. Blue becomes OLE value 0xFF0000 because ToOle stores blue in the high byte.
            CustomizeInfoInstance.VolumeColor = Color.Blue;
            CustomizeInfoInstance.PriceColor = Color.Black;
            StockChartHelper.SetBackColor(chart, cust.lblColorBack.BackColor = Color.White);
            StockChartHelper.SetForeColor(chart, cust.lblColorFore.BackColor = Color.Black);
            StockChartHelper.SetUpColor(chart, cust.lblColorUp.BackColor = Color.Lime);
            StockChartHelper.SetDownColor(chart, cust.lblColorDown.BackColor = Color.FromArgb(255, 80, 80));
            // The gradient colors are reset to the values captured when the dialog opened, not to
            // fixed defaults.
            StockChartHelper.SetGradientTopColor(chart, cust.lblColorTop.BackColor = pc.GradientTopColor);
            StockChartHelper.SetGradientBottomColor(chart, cust.lblColorBottom.BackColor = pc.GradientBottomColor);
            StockChartHelper.SetDownOutline(chart, cust.lblDownOutline.BackColor = Color.FromArgb(255, 80, 80));
            StockChartHelper.SetUpOutline(chart, cust.lblUpOutline.BackColor = Color.Lime);
            StockChartHelper.SetPanelSeparatorColor(chart, cust.lblColorPanelSeparator.BackColor = Color.Black);
            StockChartHelper.SetGridColor(chart, cust.lblColorGrid.BackColor = Color.FromArgb(225, 225, 225));
            StockChartHelper.SetToolTipColor(chart, cust.lblColorTooltip.BackColor = Color.FromArgb(250, 245, 215));
            chart.set_SeriesColor(chart.Symbol + ".volume", (uint)ColorTranslator.ToOle(CustomizeInfoInstance.VolumeColor));
            chart.set_SeriesColor(chart.Symbol + ".close", (uint)ColorTranslator.ToOle(CustomizeInfoInstance.PriceColor));
            // Reads the series colors back from the chart so the swatches show the value the chart
            // actually holds after the OLE round trip.
            cust.lblColorVolume.BackColor = ColorTranslator.FromOle((int)chart.get_SeriesColor(chart.Symbol + ".volume"));
            cust.lblColorPrice.BackColor = ColorTranslator.FromOle((int)chart.get_SeriesColor(chart.Symbol + ".close"));
            // All three options are switched off both on screen and on the chart.
            StockChartHelper.UseLineUpDownColor(chart, cust.chkUseLineUD.Checked = false);
            StockChartHelper.UseVolumeUpDownColorBar(chart, cust.chkUseVolUD.Checked = false);
            StockChartHelper.Is3DStyle(chart, cust.chk3D.Checked = false);
            StockChartHelper.InvalidateControl(chart, true);
            StockChartHelper.InvalidateControl_NoUpdate(chart, false);
            StockChartHelper.ResetControl(chart, true);
            StockChartHelper.RefreshControl(chart);
            // Re-reads the labels just set, applies them to the chart again and persists them to
            // usr.bin.
            PutChanges(true);
            Core.FormImpl.Close(cust);
        }

        /// <summary>
        /// Applies saved settings to a chart at startup; a null chart or a missing file leaves the
        /// chart and _instance untouched.
        /// </summary>
        public static void LoadCustomization(AxSTOCKCHARTXLib.AxStockChartX cchart)
        {
            if (cchart == null)
                return;

            if (!Core.Globals.FileExists(filePath))
                return;

            var myFileStream = Core.Globals.OpenFile(filePath, FileMode.Open, FileAccess.Read);
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                // The binder limits deserialization to CustomizeInfo and Color; any other type
                // name makes it throw, which the catch below absorbs so the chart stays unchanged.
                bf.Binder = new CustomizeInfoBinder();

                // A stream holding some other allowed type yields null here and is ignored.
                var info = bf.Deserialize(myFileStream) as CustomizeInfo;
                if (info != null)
                    ApplyCustomization(cchart, info);
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
            }
            finally
            {
                // Only SerializationException is caught; other read errors still propagate after
                // the stream is closed here.
                if (myFileStream != null)
                    myFileStream.Close();
            }
        }

        /// <summary>
        /// Stores info as the shared instance before applying each property, so
        /// CustomizeInfoInstance reflects what the chart was given.
        /// </summary>
        static void ApplyCustomization(AxSTOCKCHARTXLib.AxStockChartX chartControl, CustomizeInfo info)
        {
            _instance = info;
            StockChartHelper.SetBackColor(chartControl, info.ChartBackColor);
            StockChartHelper.SetForeColor(chartControl, info.ChartForeColor);
            StockChartHelper.SetUpColor(chartControl, info.UpColor);
            StockChartHelper.SetDownColor(chartControl, info.DownColor);
            StockChartHelper.SetGradientTopColor(chartControl, info.GradientTopColor);
            StockChartHelper.SetGradientBottomColor(chartControl, info.GradientBottomColor);
            StockChartHelper.SetGridColor(chartControl, info.GridColor);
            StockChartHelper.SetPanelSeparatorColor(chartControl, info.PanelSeparatorColor);
            StockChartHelper.SetToolTipColor(chartControl, info.ToolTipColor);
            // The price color is set through the helper and again as the close series color, both
            // from info.PriceColor.
            StockChartHelper.SetPriceColor(chartControl, info.PriceColor);
            chartControl.set_SeriesColor(chartControl.Symbol + ".volume", (uint)ColorTranslator.ToOle(info.VolumeColor));
            chartControl.set_SeriesColor(chartControl.Symbol + ".close", (uint)ColorTranslator.ToOle(info.PriceColor));
            StockChartHelper.SetUpOutline(chartControl, info.UpOutline);
            StockChartHelper.SetDownOutline(chartControl, info.DownOutline);
            StockChartHelper.Is3DStyle(chartControl, info.Is3DStyle);
            StockChartHelper.UseLineUpDownColor(chartControl, info.UseLineUpDownColor);
            StockChartHelper.UseVolumeUpDownColorBar(chartControl, info.UseVolumeUpDownColor);
        }

        /// <summary>
        /// Applies every swatch and checkbox to the chart and repaints; only when canPersist is
        /// true does it also overwrite usr.bin with the same values.
        /// </summary>
        static void PutChanges(bool canPersist)
        {
            StockChartHelper.SetBackColor(chart, cust.lblColorBack.BackColor);
            StockChartHelper.SetForeColor(chart, cust.lblColorFore.BackColor);
            StockChartHelper.SetUpColor(chart, cust.lblColorUp.BackColor);
            StockChartHelper.SetDownColor(chart, cust.lblColorDown.BackColor);
            StockChartHelper.SetGradientTopColor(chart, cust.lblColorTop.BackColor);
            StockChartHelper.SetGradientBottomColor(chart, cust.lblColorBottom.BackColor);
            StockChartHelper.SetGridColor(chart, cust.lblColorGrid.BackColor);
            StockChartHelper.SetPanelSeparatorColor(chart, cust.lblColorPanelSeparator.BackColor);
            StockChartHelper.SetToolTipColor(chart, cust.lblColorTooltip.BackColor);
            // Series colors are written as OLE values cast to uint, the inverse of the conversion
            // in GetColors.
            chart.set_SeriesColor(chart.Symbol + ".volume", (uint)ColorTranslator.ToOle(cust.lblColorVolume.BackColor));
            chart.set_SeriesColor(chart.Symbol + ".close", (uint)ColorTranslator.ToOle(cust.lblColorPrice.BackColor));
            StockChartHelper.SetDownOutline(chart, cust.lblDownOutline.BackColor);
            StockChartHelper.SetUpOutline(chart, cust.lblUpOutline.BackColor);
            StockChartHelper.Is3DStyle(chart, cust.chk3D.Checked);
            StockChartHelper.UseLineUpDownColor(chart, cust.chkUseLineUD.Checked);
            StockChartHelper.UseVolumeUpDownColorBar(chart, cust.chkUseVolUD.Checked);
            StockChartHelper.RefreshControl(chart);

            if (canPersist)
            {
                // Built from the labels rather than from the chart, so the file holds exactly what
                // was just applied.
                CustomizeInfo info = new CustomizeInfo
                {
                    ChartBackColor = cust.lblColorBack.BackColor,
                    ChartForeColor = cust.lblColorFore.BackColor,
                    UpColor = cust.lblColorUp.BackColor,
                    DownColor = cust.lblColorDown.BackColor,
                    GradientTopColor = cust.lblColorTop.BackColor,
                    GradientBottomColor = cust.lblColorBottom.BackColor,
                    GridColor = cust.lblColorGrid.BackColor,
                    PanelSeparatorColor = cust.lblColorPanelSeparator.BackColor,
                    ToolTipColor = cust.lblColorTooltip.BackColor,
                    VolumeColor = cust.lblColorVolume.BackColor,
                    PriceColor = cust.lblColorPrice.BackColor,
                    DownOutline = cust.lblDownOutline.BackColor,
                    UpOutline = cust.lblUpOutline.BackColor,
                    Is3DStyle = cust.chk3D.Checked,
                    UseLineUpDownColor = cust.chkUseLineUD.Checked,
                    UseVolumeUpDownColor = cust.chkUseVolUD.Checked
                };

                // FileMode.Create truncates an existing file, so a serialization failure caught
                // below can leave usr.bin empty or partial.
                var myFileStream = Core.Globals.OpenFile(filePath, FileMode.Create, FileAccess.Write);
                try
                {
                    var bf = new BinaryFormatter();
                    bf.Serialize(myFileStream, info);
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
                }
                finally
                {
                    if (myFileStream != null)
                        myFileStream.Close();
                }
            }
        }

        /// <summary>
        /// Shared click handler for every swatch label; the dialog opens on the label's current
        /// color and only OK changes it, leaving the chart unchanged until Apply or OK.
        /// </summary>
        void OnChooseColor(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl == null)
                return;
            colorDialog.Color = lbl.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
                lbl.BackColor = colorDialog.Color;
        }

        /// <summary>
        /// Restores every value captured in pc, undoing any earlier Apply in this session, then
        /// repaints and closes.
        /// </summary>
        static void btnCancel_Click(object sender, EventArgs e)
        {
            StockChartHelper.SetBackColor(chart, pc.ChartBackColor);
            StockChartHelper.SetForeColor(chart, pc.ChartForeColor);
            StockChartHelper.SetUpColor(chart, pc.UpColor);
            StockChartHelper.SetDownColor(chart, pc.DownColor);
            StockChartHelper.SetGradientTopColor(chart, pc.GradientTopColor);
            StockChartHelper.SetGradientBottomColor(chart, pc.GradientBottomColor);
            StockChartHelper.SetGridColor(chart, pc.GridColor);
            StockChartHelper.SetPanelSeparatorColor(chart, pc.PanelSeparatorColor);
            StockChartHelper.SetToolTipColor(chart, pc.ToolTipColor);
            chart.set_SeriesColor(chart.Symbol + ".volume", (uint)ColorTranslator.ToOle(pc.VolumeColor));
            chart.set_SeriesColor(chart.Symbol + ".close", (uint)ColorTranslator.ToOle(pc.PriceColor));
            StockChartHelper.SetUpOutline(chart, pc.UpOutline);
            StockChartHelper.SetDownOutline(chart, pc.DownOutline);
            StockChartHelper.Is3DStyle(chart, pc.Is3DStyle);
            StockChartHelper.UseLineUpDownColor(chart, pc.UseLineUpDownColor);
            StockChartHelper.UseVolumeUpDownColorBar(chart, pc.UseVolumeUpDownColor);
            StockChartHelper.RefreshControl(chart);
            Core.FormImpl.Close(cust);
        }

        /// <summary>
        /// Only lets the settings type and its colors be read back from the settings file.
        /// </summary>
        sealed class CustomizeInfoBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// The assembly name is ignored; only the full type name decides the match.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(CustomizeInfo).FullName)
                    return typeof(CustomizeInfo);
                if (typeName == typeof(Color).FullName)
                    return typeof(Color);
                throw new System.Runtime.Serialization.SerializationException(typeName);
            }
        }
        #endregion
	}
}
