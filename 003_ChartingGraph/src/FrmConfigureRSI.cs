/*
 * Dialog that edits the RSI signal's period and thresholds for a chart passed in through Args.
 * SetText must store the chart before OnLoad runs. OnLoad reads saved values or falls back to 14,
 * 30 and 70, then parses the boxes and pushes the numbers into the chart's RSI signal. Save
 * repeats that parse and push, persists the customized signal settings through SignalResult and
 * closes the dialog. Cancel only closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;

namespace Charting.Graph
{
    public class FrmConfigureRSI : WSForm
    {
        private IContainer components;
        private CLabel label1;
        private CLabel label2;
        private TextBox txtBottom;
        private TextBox txtPeriods;
        private Button btnSave;
        private Button btnCancel;
        private CLabel label3;
        private TextBox txtTop;
        private CLabel label4;

        private int _periods;
        private int _bottom;
        private int _top;
        private object[] _args;
        private ChartCtrl _chart;

        private readonly string _path = LoginManager.AllUsersPath + "\\DAT\\SignalParams.txt";

        public FrmConfigureRSI()
        {
            InitializeComponent();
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
            this.label1 = new CLabel();
            this.label2 = new CLabel();
            this.txtBottom = new TextBox();
            this.txtPeriods = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.label3 = new CLabel();
            this.txtTop = new TextBox();
            this.label4 = new CLabel();
            this.SuspendLayout();
           
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(8, 59);
            this.label1.Name = "label1";
            this.label1.Size = new Size(97, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "Threshold&Bottom:";
           
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(8, 35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Periods(P):";
          
            this.txtBottom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBottom.Location = new Point(110, 56);
            this.txtBottom.Name = "txtBottom";
            this.txtBottom.Size = new Size(34, 20);
            this.txtBottom.TabIndex = 4;
            this.txtBottom.KeyPress += new KeyPressEventHandler(this.txtShort_KeyPress);
          
            this.txtPeriods.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPeriods.Location = new Point(111, 32);
            this.txtPeriods.Name = "txtPeriods";
            this.txtPeriods.Size = new Size(33, 20);
            this.txtPeriods.TabIndex = 2;
            this.txtPeriods.Text = "";
            this.txtPeriods.KeyPress += new KeyPressEventHandler(this.txtShort_KeyPress);
         
            this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(27, 106);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(65, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(98, 106);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(65, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
           
            this.label3.Anchor = AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(-1, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(177, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Relative Strength Index(RSI)";
            this.label3.TextAlign = ContentAlignment.TopCenter;
            
            this.txtTop.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTop.Location = new Point(110, 80);
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new Size(34, 20);
            this.txtTop.TabIndex = 6;
            this.txtTop.KeyPress += new KeyPressEventHandler(this.txtShort_KeyPress);
            
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(8, 83);
            this.label4.Name = "label4";
            this.label4.Size = new Size(84, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "Threshold&Top:";
            
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(175, 132);
            this.Controls.Add(this.txtTop);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtPeriods);
            this.Controls.Add(this.txtBottom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.ShowInCenter = false;
            this.ShowIcon = false;
            this.Name = "FrmConfigureRSI";
            this.Text = "Signals Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only the period box stays editable, and the user cannot change the two thresholds.
            txtBottom.Enabled = false;
            txtTop.Enabled = false;
            if (FileOperate.FileExits(_path + "PLOT.dat"))
            {
                string[] plot = FileOperate.FileRead(_path + "PLOT.dat");
                if (plot.Length > 10)
                {
                    txtPeriods.Text = plot[7];
                    txtBottom.Text = plot[8];
                    txtTop.Text = plot[9];
                    _chart.SignalDict["RSI"].IsSelect = StrUtil.ParseBool(plot[10]);
                }
                else
                {
                    txtPeriods.Text = "14";
                    txtBottom.Text = "30";
                    txtTop.Text = "70";
                    _chart.SignalDict["RSI"].IsSelect = false;
                }
            }
            else
            {
                txtPeriods.Text = "14";
                txtBottom.Text = "30";
                txtTop.Text = "70";
                _chart.SignalDict["RSI"].IsSelect = false;
            }
            SetPeriods();
            // SetParams receives the values in the order periods, bottom, top.
            _args = new object[] { _periods, _bottom, _top };
            _chart.SignalDict["RSI"].SetParams(_args);
        }

        protected override void SetText()
        {
            object o = Args;
            if (o != null)
            {
                _chart = (ChartCtrl)o;
            }
        }

        private void txtShort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys such as Backspace, and '.' pass through, and setting Handled
            // swallows every other key.
            if (!Char.IsDigit(e.KeyChar))
            {
                if (!Char.IsControl(e.KeyChar))
                {
                    if (e.KeyChar != '.')
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SetPeriods();
            _args = new object[] { _periods, _bottom, _top };
            // The parameters go into the chart before saving so that SaveCustomizeSettings writes
            // the new values.
            _chart.SignalDict["RSI"].SetParams(_args);
            SignalResult.SaveCustomizeSettings(_chart);
            FormImpl.Close(this);
        }

        private void SetPeriods()
        {
            // The end of each box's text is trimmed before conversion, and the out parameters
            // write the results straight into the fields.
            bool firstNum = NumUtil.ConvertInt(StrUtil.FormatTrimEnd(txtBottom), out _bottom);
            bool secondNum = NumUtil.ConvertInt(StrUtil.FormatTrimEnd(txtPeriods), out _periods);
            bool thirdNum = NumUtil.ConvertInt(StrUtil.FormatTrimEnd(txtTop), out _top);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FormImpl.Close(this);
        }
    }
}
