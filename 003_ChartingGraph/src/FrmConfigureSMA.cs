using System;
using System.Windows.Forms;
using System.IO;
using Core;


namespace Charting.Graph
{
    public partial class FrmConfigureSMA : WSForm
    {
        // Offset-named hidden-string keys: placeholders, the text is not shipped.
        private const string _541 = "FrmConfigureSMA._541";
        private const string _811 = "FrmConfigureSMA._811";
        private const string _820 = "FrmConfigureSMA._820";
        private const string _839 = "FrmConfigureSMA._839";
        private const string _1994 = "FrmConfigureSMA._1994";
        private const string _2359 = "FrmConfigureSMA._2359";
        private const string _21659 = "FrmConfigureSMA._21659";
        private const string _22670 = "FrmConfigureSMA._22670";
        private const string _22704 = "FrmConfigureSMA._22704";
        private const string _22797 = "FrmConfigureSMA._22797";
        private const string _22812 = "FrmConfigureSMA._22812";
        private const string _22962 = "FrmConfigureSMA._22962";
        private const string _24860 = "FrmConfigureSMA._24860";
        private const string _25029 = "FrmConfigureSMA._25029";
        private const string _25056 = "FrmConfigureSMA._25056";
        private const string _25081 = "FrmConfigureSMA._25081";
        private const string _25098 = "FrmConfigureSMA._25098";
        private const string _25113 = "FrmConfigureSMA._25113";
        private const string _25160 = "FrmConfigureSMA._25160";
        private const string _25165 = "FrmConfigureSMA._25165";
        private const string _25170 = "FrmConfigureSMA._25170";

        private System.ComponentModel.IContainer components;

        private CLabel label1;
        private CLabel label2;
        private TextBox txtShort;
        private TextBox txtLong;
        private Button btnSave;
        private Button btnCancel;
        private CLabel label3;

        /// <summary>
        /// This is the same settings file that SignalResult.SaveCustomizeSettings writes.
        /// </summary>
        private readonly string _path = LoginManager.AllUsersPath + _21659;

        private int _short, _long;

        private object[] _args;

        public FrmConfigureSMA()
        {
            InitializeComponent();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new CLabel();
            label2 = new CLabel();
            txtShort = new TextBox();
            txtLong = new TextBox();
            btnSave = new Button();
            btnCancel = new Button();
            label3 = new CLabel();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            label1.Location = new System.Drawing.Point(10, 39);
            label1.Name = _22670;
            label1.Size = new System.Drawing.Size(69, 14);
            label1.TabIndex = 1;
            label1.Text = _25029;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            label2.Location = new System.Drawing.Point(10, 66);
            label2.Name = _22704;
            label2.Size = new System.Drawing.Size(67, 14);
            label2.TabIndex = 3;
            label2.Text = _25056;
            // 
            // txtShort
            // 
            txtShort.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            txtShort.Location = new System.Drawing.Point(101, 36);
            txtShort.Name = _25081;
            txtShort.Size = new System.Drawing.Size(33, 20);
            txtShort.TabIndex = 2;
            txtShort.KeyPress += txtShort_KeyPress;
            // 
            // txtLong
            // 
            txtLong.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            txtLong.Location = new System.Drawing.Point(101, 63);
            txtLong.Name = _25098;
            txtLong.Size = new System.Drawing.Size(33, 20);
            txtLong.TabIndex = 4;
            txtLong.KeyPress += txtShort_KeyPress;
            // 
            // btnSave
            // 
            btnSave.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            btnSave.Location = new System.Drawing.Point(40, 93);
            btnSave.Name = _22797;
            btnSave.Size = new System.Drawing.Size(65, 23);
            btnSave.TabIndex = 5;
            btnSave.Text = _811;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // btnCancel
            // 
            btnCancel.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            btnCancel.Location = new System.Drawing.Point(111, 93);
            btnCancel.Name = _820;
            btnCancel.Size = new System.Drawing.Size(65, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = _839;
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("宋体", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            label3.Location = new System.Drawing.Point(21, 9);
            label3.Name = _22812;
            label3.Size = new System.Drawing.Size(146, 14);
            label3.TabIndex = 0;
            label3.Text = _25113;
            // 
            // frm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(188, 124);
            Controls.Add(label3);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(txtLong);
            Controls.Add(txtShort);
            Controls.Add(label2);
            Controls.Add(label1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = _24860;
            Text = _22962;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// OnLoad uses _chart without a null check, so Args must already hold a ChartCtrl by then.
        /// </summary>
        protected override void SetText()
        {
            object args = Args;
            if (args != null)
            {
                _chart = (ChartCtrl)args;
            }
        }

        private ChartCtrl _chart;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (System.IO.File.Exists(_path + _2359))
            {
                string[] parser = System.IO.File.ReadAllText(_path + _2359).Split(new[] { _1994 }, StringSplitOptions.None);
                // Fewer than three fields is treated like a missing file: default periods, and the
                // signal is left unselected.
                if (parser.Length > 2)
                {
                    txtShort.Text = parser[0];
                    txtLong.Text = parser[1];
                    _chart.SignalDict[StockChart.QS.XLineType.SMA].IsSelect = parser[2] == _541;
                }
                else
                {
                    txtShort.Text = _25160;
                    txtLong.Text = _25165;
                    _chart.SignalDict[StockChart.QS.XLineType.SMA].IsSelect = false;
                }
            }
            else
            {
                txtShort.Text = _25160;
                txtLong.Text = _25165;
                _chart.SignalDict[StockChart.QS.XLineType.SMA].IsSelect = false;
            }

            // The periods are pushed into the chart on every load, even if the user then cancels.
            SetPeriods();

            _args = new object[] { _short, _long };
            _chart.SignalDict[StockChart.QS.XLineType.SMA].SetParams(_args);
        }

        /// <summary>
        /// Both text boxes share this handler. It blocks every key except digits, control keys and
        /// '.'. Pasted text is not filtered here.
        /// </summary>
        private void txtShort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar)) //如果输入的不是数字则返回 
                if (!char.IsControl(e.KeyChar))//且输入的不是功能键
                    if (e.KeyChar != '.')//且不能输入小数点
                        e.Handled = true;//跳过对这个 
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SetPeriods();//再次确保验证数据合法性

            // Equal periods are rejected too. Nothing is applied or saved, and focus returns to
            // the short box.
            if (_short >= _long)
            {
                var result = _25170.Advise();//长期要大于短期
                bool f = txtShort.Focus();
                return;
            }

            _args = new object[] {_short, _long};
            _chart.SignalDict[StockChart.QS.XLineType.SMA].SetParams(_args);

            // SaveCustomizeSettings reads _chart.SignalDict rather than these text boxes, so
            // SetParams comes first.
            SignalResult.SaveCustomizeSettings(_chart);

            Close();
        }

        private void SetPeriods()
        {
            bool o = txtShort.Text.TryToInt32(out _short);
            bool t = txtLong.Text.TryToInt32(out _long);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
