/*
 * Shows one triggered alert in a topmost, fixed-size dialog. The alert arrives through Args;
 * SetText casts it and stores it in _alert. OnLoad then sets the title and icon, makes the message
 * row visible again and calls DispAlert, which fills every label from _alert. DispAlert picks a
 * description from the alert type, adds a criteria phrase and the value where the type needs them,
 * and hides the message row when there is no personal message. Releasing Escape closes the form,
 * and the paint handler draws a gradient and the icon behind the layout.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AppLogs;
using Core;
using Core.Res;
using Core.Table;
using Strings;
using Symbols;

namespace Prog.Alertmanager
{
    public class FrmDisplayAlert : WSForm
    {
        /// <summary>
        /// Win32 key-release message; for it, WParam carries the virtual-key code of the released
        /// key.
        /// </summary>
        private const int WM_KEYUP = 0x0101;
        private Alert _alert;
        private System.ComponentModel.IContainer components = null;

        public FrmDisplayAlert()
        {
            InitializeComponent();
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                var nKey = m.WParam;
                switch (nKey.ToInt32())
                {
                    // 27 is the Win32 virtual-key code for Escape.
                    case 27:
                        Close();
                        break;
                    default:
                        break;
                }
            }
            // The base preview still runs after Close, so other key handling is not cut off.
            return base.ProcessKeyPreview(ref m);
        }

        protected override void SetText()
        {
            if (Args != null)
            {
                // The cast throws if Args is not an Alert. If Args is null, _alert stays unset,
                // and DispAlert's first access throws; its catch logs that and the design-time
                // texts remain.
                _alert = (Alert)Args;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = Strings.Strings.Get("loc_129253");
            Icon = Core.Res.Images.AppIcon;
            // Both message controls are reset to visible before DispAlert, because DispAlert only
            // ever hides them.
            labelPersonalMsg.Visible = true;
            txtboxMsg.Visible = true;
            AcceptButton = LableSymbolName;
            DispAlert();
        }

        private void DispAlert()
        {
            try
            {
                LableSymbolName.Text = Symbols.Symbols.MarketName(_alert.Token) + "loc_74598" + Symbols.Symbols.Name(_alert.Token);
                txtboxMsg.Text = _alert.PersonalizeMsg;
                // With an empty personal message the label and text box are both hidden, so the
                // last table row shows nothing.
                if (txtboxMsg.Text == "")
                {
                    labelPersonalMsg.Visible = false;
                    txtboxMsg.Visible = false;
                }
                // A type with no case here leaves labelDesc at its design-time text, and the code
                // below may still append to it.
                switch (_alert.Type)
                {
                    case AlertType.BidPrice:
                        labelDesc.Text = "loc_56227";
                        break;
                    case AlertType.AskPrice:
                        labelDesc.Text = "loc_56261";
                        break;
                    case AlertType.TargetPrice:
                        labelDesc.Text = Strings.Strings.Get("loc_10208");
                        break;
                    case AlertType.TargetVolumn:
                        labelDesc.Text = Strings.Strings.Get("loc_56297");
                        break;
                    case AlertType.PriceGainPc:
                        labelDesc.Text = Strings.Strings.Get("loc_56322");
                        break;
                    case AlertType.PriceLossPc:
                        labelDesc.Text = Strings.Strings.Get("loc_56357");
                        break;
                    case AlertType.New52WeekHighLow:
                        labelDesc.Text = Strings.Strings.Get("loc_56388");
                        break;
                    case AlertType.TotalValue:
                        labelDesc.Text = Strings.Strings.Get("loc_51024");
                        break;
                    default:
                        break;
                }

                // Percent, volume and total-value alerts get only the value appended. A 52-week
                // alert gets nothing appended. Every other type gets the criteria and the value,
                // e.g. BidPrice, GreaterThan and 12.345 give "<bid text>, <greater text>, 12.3".
                if (_alert.Type != AlertType.PriceGainPc && _alert.Type != AlertType.PriceLossPc && _alert.Type != AlertType.TargetVolumn && _alert.Type != AlertType.TotalValue)
                {
                    if (_alert.Type != AlertType.New52WeekHighLow)
                    {
                        string strCriteria;
                        switch (_alert.Criteria)
                        {
                            case AlertCriteria.GreaterThan:
                                strCriteria = Strings.Strings.Get("loc_56420");
                                break;
                            case AlertCriteria.GreaterThanOrEqual:
                                strCriteria = Strings.Strings.Get("loc_56447");
                                break;
                            case AlertCriteria.Equal:
                                strCriteria = Strings.Strings.Get("loc_56476");
                                break;
                            case AlertCriteria.LessThanOrEqual:
                                strCriteria = Strings.Strings.Get("loc_56505");
                                break;
                            case AlertCriteria.LessThan:
                                strCriteria = Strings.Strings.Get("loc_56532");
                                break;
                            default:
                                // An unmapped criteria value falls back to its enum name.
                                strCriteria = _alert.Criteria.ToString();
                                break;
                        }
                        labelDesc.Text = labelDesc.Text + ", " + strCriteria + ", " + _alert.Value.ToString("F1");
                    }
                }
                else
                {
                    labelDesc.Text = labelDesc.Text + ", " + _alert.Value.ToString("F1");
                }

                // "F1" rounds to one decimal place using the current culture, so 7.06 shows as
                // 7.1.
                labelAlertValue.Text = Strings.Strings.Get("loc_56553") + ": " + _alert.Value.ToString("F1");
                labelTriggeredValue.Text = Strings.Strings.Get("loc_56570") + ": " + _alert.LastTriggeredValue.ToString("F1");
            }
            catch (Exception ex)
            {
                // Labels set before the failure keep their new text, and the rest keep their
                // design-time text.
                Logs.Write(ex);
            }
        }

        private void FrmDisplayAlert_Paint(object sender, PaintEventArgs e)
        {
            // The gradient covers the full width but stops 100 pixels above the bottom edge.
            var ctlSize = new Rectangle(0, 0, Width, Height - 100);
            var ltbBrush = Themes.Brush(ctlSize, Themes.Color2, Themes.Table.Color1, LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(ltbBrush, ctlSize);
            // The icon sits at (15, 15), inside the 60-pixel left padding set on the form, so the
            // table does not cover it.
            e.Graphics.DrawImage(Icon.ToBitmap(), 15, 15);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a five-row, two-column table that fills the padded form. Rows 0 to 3 hold one
        /// label each spanning both columns. Row 4 puts the message caption in the 70-pixel column
        /// and the read-only text box in the rest.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            LableSymbolName = new CLabel
                                  {
                                      AutoSize = true,
                                      Font = new Font("loc_35725", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0),
                                      Image = Images.Res.UUnlock,
                                      Location = new Point(3, 0),
                                      Name = "LableSymbolName",
                                      Margin =new Padding(0,15,0,0),
                                      Size = new Size(45, 30),
                                      TabIndex = 0,
                                      Text = "Name:"
                                  };
            labelDesc = new CLabel
                            {
                                AutoSize = true,
                                Font = new Font("loc_35725", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0),
                                Location = new Point(3, 30),
                                Name = "labelDesc",
                                Margin = new Padding(0,5,0,0),
                                Size = new Size(45, 23),
                                TabIndex = 1,
                                Text = "Name:"
                            };
            labelAlertValue = new CLabel
                                  {
                                      AutoSize = true,
                                      Font = new Font("loc_35725", 9F, FontStyle.Bold, GraphicsUnit.Point, 0),
                                      Location = new Point(3, 55),
                                      Name = "labelAlertValue",
                                      Margin = new Padding(0,5,0,0),
                                      Size = new Size(71, 20),
                                      TabIndex = 0,
                                      Text = "Alert Value: "
                                  };
            labelTriggeredValue = new CLabel
                                      {
                                          AutoSize = true,
                                          Font = new Font("loc_35725", 9F, FontStyle.Bold, GraphicsUnit.Point, 0),
                                          Location = new Point(3, 80),
                                          Name = "labelTriggeredValue",
                                          Margin = new Padding(0,5,0,0),
                                          Size = new Size(98, 20),
                                          TabIndex = 1,
                                          Text = "Last triggered value:"
                                      };
            tableLayoutPanel1 = new CTableLayoutPanel
                                    {
                                        AutoSize = true,
                                        BackColor = Themes.Table.Color1,
                                        ColumnCount = 2,
                                        ColumnStyles = { new ColumnStyle(SizeType.Absolute, 70F), new ColumnStyle(SizeType.Percent, 100F) },
                                        Dock = DockStyle.Fill,
                                        Location = new Point(60, 0),
                                        Name = "tableLayoutPanel1",
                                        RowCount = 5,
                                        RowStyles = { new RowStyle(SizeType.Absolute, 30F), new RowStyle(SizeType.Absolute, 25F), new RowStyle(SizeType.Absolute, 25F), new RowStyle(SizeType.Absolute, 25F), new RowStyle(SizeType.Percent, 100F) },
                                        Size = new Size(351, 143),
                                        TabIndex = 2
                                    };
            tableLayoutPanel1.SuspendLayout();
            labelPersonalMsg = new CLabel
                                   {
                                       AutoSize = true,
                                       Font = new Font("loc_35725", 9F, FontStyle.Bold, GraphicsUnit.Point, 0),
                                       Location = new Point(3, 105),
                                       Name = "labelPersonalMsg",
                                       Margin = new Padding(0,5,0,0),
                                       Size = new Size(62, 20),
                                       TabIndex = 2,
                                       Text = "Message:"
                                   };
            txtboxMsg = new TextBox
                            {
                                BackColor = SystemColors.Control,
                                BorderStyle = BorderStyle.None,
                                Dock = DockStyle.Fill,
                                Font = new Font("loc_35725", 9F, FontStyle.Bold, GraphicsUnit.Point, 0),
                                Location = new Point(73, 108),
                                MaxLength = 100,
                                Multiline = true,
                                Name = "txtboxMsg",
                                ReadOnly = true,
                                Size = new Size(275, 32),
                                TabIndex = 3
                            };

            tableLayoutPanel1.SetColumnSpan(LableSymbolName, 2);
            tableLayoutPanel1.SetColumnSpan(labelDesc, 2);
            tableLayoutPanel1.SetColumnSpan(labelAlertValue, 2);
            tableLayoutPanel1.SetColumnSpan(labelTriggeredValue, 2);
            tableLayoutPanel1.Controls.Add(labelPersonalMsg, 0, 4);
            tableLayoutPanel1.Controls.Add(labelTriggeredValue, 0, 3);
            tableLayoutPanel1.Controls.Add(labelAlertValue, 0, 2);
            tableLayoutPanel1.Controls.Add(labelDesc, 0, 1);
            tableLayoutPanel1.Controls.Add(LableSymbolName, 0, 0);
            tableLayoutPanel1.Controls.Add(txtboxMsg, 1, 4);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(471, 143);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmDisplayAlert";
            Padding = new Padding(60, 0, 60, 0);
            TopMost = true;
            Paint += FrmDisplayAlert_Paint;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        public CLabel LableSymbolName;
        public CLabel labelAlertValue;
        public CLabel labelTriggeredValue;
        public CLabel labelDesc;
        private CTableLayoutPanel tableLayoutPanel1;
        public CLabel labelPersonalMsg;
        /// <summary>
        /// Read-only, borderless and multiline, limited to 100 characters, so it works as a
        /// wrapping label for the personal message.
        /// </summary>
        private TextBox txtboxMsg;
    }
}
