#region Using derictive

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Core;
using Data;

#endregion Using derictive

namespace Charting.Graph
{
    /// <summary>
    /// Dialog for the three oscillator periods. OnLoad and Save both use _chart, so Args must
    /// supply the ChartCtrl through SetText before the form loads.
    /// </summary>
    public class FrmConfigureStoch : WSForm
    {
        #region "Private Fields"
        private readonly string _path = LoginManager.AllUsersPath + "\\Charting\\param.cfg";
        private int _kperiods, _kslow, _dperiods;
        private object[] _args;
        private ChartCtrl _chart;

        #endregion "Private Fields"

        #region "Constructor"

        public FrmConfigureStoch()
        {
            InitializeComponent();
        }

        #endregion "Constructor"

        #region "Protected Methods"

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

        #region Windows Form Designer generated code

        private IContainer components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.label1 = new Core.CLabel();
            this.label2 = new Core.CLabel();
            this.txtKSlow = new System.Windows.Forms.TextBox();
            this.txtKPeriods = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new Core.CLabel();
            this.txtDPeriod = new System.Windows.Forms.TextBox();
            this.label4 = new Core.CLabel();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(Fonts.Tahoma, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "K (slowing)";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font(Fonts.Tahoma, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "K (periods)";
            //
            // txtKSlow
            //
            this.txtKSlow.Font = new System.Drawing.Font(Fonts.Tahoma, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKSlow.Location = new System.Drawing.Point(110, 56);
            this.txtKSlow.Name = "txtKSlow";
            this.txtKSlow.Size = new System.Drawing.Size(34, 20);
            this.txtKSlow.TabIndex = 4;
            this.txtKSlow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShort_KeyPress);
            //
            // txtKPeriods
            //
            this.txtKPeriods.Font = new System.Drawing.Font(Fonts.Tahoma, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKPeriods.Location = new System.Drawing.Point(110, 32);
            this.txtKPeriods.Name = "txtKPeriods";
            this.txtKPeriods.Size = new System.Drawing.Size(34, 20);
            this.txtKPeriods.TabIndex = 2;
            this.txtKPeriods.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShort_KeyPress);
            //
            // btnSave
            //
            this.btnSave.Font = new System.Drawing.Font(Fonts.Tahoma, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(27, 106);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // btnCancel
            //
            this.btnCancel.Font = new System.Drawing.Font(Fonts.Tahoma, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(98, 106);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // label3
            //
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(Fonts.Tahoma, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(22, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Stochastic Oscillator";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // txtDPeriod
            //
            this.txtDPeriod.Font = new System.Drawing.Font(Fonts.Tahoma, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDPeriod.Location = new System.Drawing.Point(110, 80);
            this.txtDPeriod.Name = "txtDPeriod";
            this.txtDPeriod.Size = new System.Drawing.Size(34, 20);
            this.txtDPeriod.TabIndex = 6;
            this.txtDPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShort_KeyPress);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(Fonts.Tahoma, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "D (period)";
            //
            // FrmConfigureStoch
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(175, 132);
            this.Controls.Add(this.txtDPeriod);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtKPeriods);
            this.Controls.Add(this.txtKSlow);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfigureStoch";
            this.Text = "Parameters Configuration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code

        #endregion "Protected Methods"

        private CLabel label1;
        private CLabel label2;
        private TextBox txtKSlow;
        private TextBox txtKPeriods;
        private Button btnSave;
        private Button btnCancel;
        private CLabel label3;
        private TextBox txtDPeriod;
        private CLabel label4;

        #region "Event"

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (FileManager.Exist(_path + "\\" + "Charting"))
            {
                string[] vals = System.IO.File.ReadAllLines(_path + "\\" + "Charting");

                // Entries 11 to 13 hold the periods and entry 14 the selection flag, so at least
                // 15 entries are needed. Shorter files fall back to the defaults.
                if (vals.Length > 14)
                {
                    txtKPeriods.Text = vals[11];
                    txtKSlow.Text = vals[12];
                    txtDPeriod.Text = vals[13];
                    // Convert.ToBoolean accepts only "True" or "False" in any case. Other text
                    // throws, and nothing here catches it.
                    _chart.SignalDict[QKeys.Signal.StochOsc.ToString()].IsSelect = Convert.ToBoolean(vals[14]);
                }
                else
                {
                    txtKPeriods.Text = LanguageCollection.DefKPrd;
                    txtKSlow.Text = Suggestions.Defkslow;
                    // The D period default reuses the K periods default.
                    txtDPeriod.Text = LanguageCollection.DefKPrd;
                    _chart.SignalDict[QKeys.Signal.StochOsc.ToString()].IsSelect = false;
                }
            }
            else
            {
                txtKPeriods.Text = LanguageCollection.DefKPrd;
                txtKSlow.Text = Suggestions.Defkslow;
                txtDPeriod.Text = LanguageCollection.DefKPrd;
                _chart.SignalDict[QKeys.Signal.StochOsc.ToString()].IsSelect = false;
            }

            SetPeriods();

            // Values are pushed to the signal when the dialog opens, so they apply even if it is
            // then cancelled.
            _args = new object[] { _kperiods, _kslow, _dperiods };

            _chart.SignalDict[QKeys.Signal.StochOsc.ToString()].SetParams(_args);
        }

        #endregion "Event"

        #region Implementation

        protected override void SetText()
        {
            object args = Args;

            if (args != null)
            {
                _chart = (ChartCtrl)args;
            }
        }

        private void txtShort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys such as Backspace, and '.' get through, and every other key is
            // dropped.
            if (!Char.IsNumber(e.KeyChar))
            {
                if (!Char.IsControl(e.KeyChar))
                {
                    if (e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SetPeriods();

            _args = new object[] { _kperiods, _kslow, _dperiods };

            // The new periods are applied to the signal first and then persisted.
            _chart.SignalDict[QKeys.Signal.StochOsc.ToString()].SetParams(_args);

            SignalResult.SaveCustomizeSettings(_chart);

            this.Close();
        }

        private void SetPeriods()
        {
            // TryParse writes 0 on failure, so blank or unparsable text becomes a period of 0.
            bool ok = Int32.TryParse(txtKSlow.Text.Trim(), out _kslow);
            bool ok1 = Int32.TryParse(txtKPeriods.Text.Trim(), out _kperiods);
            bool ok2 = Int32.TryParse(txtDPeriod.Text.Trim(), out _dperiods);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Implementation
    }
}
