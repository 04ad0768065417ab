/*
 * Dialog that edits three integer periods (long, short and signal) for one signal entry of a
 * ChartCtrl. SetText takes the chart from Args. OnLoad then fills the text boxes from a saved
 * status file or from defaults, parses them, and pushes the values to the chart's signal entry.
 * Save repeats the parse and push, persists the chart's settings through SignalResult and closes,
 * while Cancel only closes. The parsed periods are kept in fields that SetPeriods and both
 * handlers share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using System.Windows.Forms;
using Core;

namespace Charting.Graph
{
    public partial class FrmConfigureMACD : WSForm
    {
        private int _short, _long, _sig;
        private object[] _args;
        private ChartCtrl _chart;
        /// <summary>
        /// Folder under the all-users path that holds the status file read in OnLoad.
        /// </summary>
        private readonly string _path = Path.Combine(LoginManager.AllUsersPath, ServerLoader.QuoteMenuItem(21659));

        public FrmConfigureMACD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dereferences _chart, which only SetText assigns, so Args must already hold a ChartCtrl
        /// when the form loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (System.IO.File.Exists(Path.Combine(_path, ServerLoader.QuoteMenuItem(2359))))
            {
                var scriptStatus = System.IO.File.ReadAllLines(Path.Combine(_path, ServerLoader.QuoteMenuItem(2359)));

                // The file needs at least six lines. Indexes 3, 4 and 5 give long, short and
                // signal, and the entry is selected only when a seventh line exists and equals the
                // looked-up value.
                if (scriptStatus.Length > 5)
                {
                    txtLong.Text = scriptStatus[3];
                    txtShort.Text = scriptStatus[4];
                    txtSignal.Text = scriptStatus[5];
                    _chart.SignalDict[ServerLoader.QuoteMenuItem(1386)].IsSelect = scriptStatus.Length > 6 && scriptStatus[6] == ServerLoader.QuoteMenuItem(541);
                }
                else
                {
                    // A short file falls back to the same defaults as a missing file, with the
                    // entry deselected.
                    txtLong.Text = ServerLoader.QuoteMenuItem(25165);
                    txtShort.Text = ServerLoader.QuoteMenuItem(26507);
                    txtSignal.Text = ServerLoader.QuoteMenuItem(2507);
                    _chart.SignalDict[ServerLoader.QuoteMenuItem(1386)].IsSelect = false;
                }
            }
            else
            {
                txtLong.Text = ServerLoader.QuoteMenuItem(25165);
                txtShort.Text = ServerLoader.QuoteMenuItem(26507);
                txtSignal.Text = ServerLoader.QuoteMenuItem(2507);
                _chart.SignalDict[ServerLoader.QuoteMenuItem(1386)].IsSelect = false;
            }

            SetPeriods();

            // SetParams receives the periods in the order long, short, signal.
            _args = new object[] {_long, _short, _sig};
            _chart.SignalDict[ServerLoader.QuoteMenuItem(1386)].SetParams(_args);
        }

        protected override void SetText()
        {
            var obj = Args;
            // A null Args leaves _chart unchanged.
            if (obj != null) _chart = (ChartCtrl)obj;
        }

        // Allow only numeric entry into textboxes
        private void txtShort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // All three text boxes share this handler. Besides digits and control keys such as
            // Backspace, it also lets '.' through.
            if (!Char.IsDigit(e.KeyChar) &&
                !Char.IsControl(e.KeyChar) &&
                e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SetPeriods();
            _args = new object[] {_long, _short, _sig};
            _chart.SignalDict[ServerLoader.QuoteMenuItem(1386)].SetParams(_args);
            // The parameters are applied to the chart before saving, so the saved settings include
            // them.
            SignalResult.SaveCustomizeSettings(_chart);
            Close();
        }

        private void SetPeriods()
        {
            // Text that does not parse as an integer, such as empty text or text containing '.',
            // leaves 0 in the corresponding field.
            var s = int.TryParse(txtShort.Text, out _short);
            var l = int.TryParse(txtLong.Text, out _long);
            var sg = int.TryParse(txtSignal.Text, out _sig);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close configure box
            Close();
        }
    }

    /// <summary>
    /// The partial class defines the appearance of the form.
    /// The designer will maintain this code.
    /// </summary>
    partial class FrmConfigureMACD
    {
        private IContainer components;
        private CLabel label1;
        private CLabel label2;
        private TextBox txtShort;
        private TextBox txtLong;
        private Button btnSave;
        private Button btnCancel;
        private CLabel label3;
        private TextBox txtSignal;
        private CLabel label4;

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not on the finalizer path.
            if (disposing) if (components != null) components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Layout is suspended while the controls are created and positioned, then resumed after
        /// all of them are added.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new CLabel();
            label2 = new CLabel();
            txtShort = new TextBox();
            txtLong = new TextBox();
            btnSave = new Button();
            btnCancel = new Button();
            label3 = new CLabel();
            txtSignal = new TextBox();
            label4 = new CLabel();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font(ServerLoader.QuoteMenuItem(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(8, 60);
            label1.Name = ServerLoader.QuoteMenuItem(22670);
            label1.Size = new Size(84, 14);
            label1.TabIndex = 3;
            label1.Text = ServerLoader.QuoteMenuItem(26512);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font(ServerLoader.QuoteMenuItem(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(8, 35);
            label2.Name = ServerLoader.QuoteMenuItem(22704);
            label2.Size = new Size(85, 14);
            label2.TabIndex = 0;
            label2.Text = ServerLoader.QuoteMenuItem(26549);
            // 
            // txtShort
            // 
            txtShort.Font = new Font(ServerLoader.QuoteMenuItem(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtShort.Location = new Point(101, 57);
            txtShort.Name = ServerLoader.QuoteMenuItem(25081);
            txtShort.Size = new Size(34, 20);
            txtShort.TabIndex = 4;
            txtShort.KeyPress += txtShort_KeyPress;
            // 
            // txtLong
            // 
            txtLong.Font = new Font(ServerLoader.QuoteMenuItem(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLong.Location = new Point(101, 32);
            txtLong.Name = ServerLoader.QuoteMenuItem(25098);
            txtLong.Size = new Size(33, 20);
            txtLong.TabIndex = 1;
            txtLong.KeyPress += txtShort_KeyPress;
            // 
            // btnSave
            // 
            btnSave.Font = new Font(ServerLoader.QuoteMenuItem(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSave.Location = new Point(40, 106);
            btnSave.Name = ServerLoader.QuoteMenuItem(22797);
            btnSave.Size = new Size(65, 23);
            btnSave.TabIndex = 7;
            btnSave.Text = ServerLoader.QuoteMenuItem(811);
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // btnCancel
            // 
            btnCancel.Font = new Font(ServerLoader.QuoteMenuItem(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(111, 106);
            btnCancel.Name = ServerLoader.QuoteMenuItem(820);
            btnCancel.Size = new Size(65, 23);
            btnCancel.TabIndex = 8;
            btnCancel.Text = ServerLoader.QuoteMenuItem(839);
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font(ServerLoader.QuoteMenuItem(1), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.Location = new Point(-1, 9);
            label3.Name = ServerLoader.QuoteMenuItem(22812);
            label3.Size = new Size(190, 14);
            label3.TabIndex = 9;
            label3.Text = ServerLoader.QuoteMenuItem(26586);
            // 
            // txtSignal
            // 
            txtSignal.Font = new Font(ServerLoader.QuoteMenuItem(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtSignal.Location = new Point(101, 80);
            txtSignal.Name = ServerLoader.QuoteMenuItem(26649);
            txtSignal.Size = new Size(34, 20);
            txtSignal.TabIndex = 6;
            txtSignal.KeyPress += txtShort_KeyPress;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font(ServerLoader.QuoteMenuItem(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(8, 83);
            label4.Name = ServerLoader.QuoteMenuItem(22893);
            label4.Size = new Size(84, 14);
            label4.TabIndex = 5;
            label4.Text = ServerLoader.QuoteMenuItem(26668);
            // 
            // FrmConfigureMACD
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(188, 136);
            Controls.Add(txtSignal);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(txtLong);
            Controls.Add(txtShort);
            Controls.Add(label2);
            Controls.Add(label1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = ServerLoader.QuoteMenuItem(24891);
            Text = ServerLoader.QuoteMenuItem(22962);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
