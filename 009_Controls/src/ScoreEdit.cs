using System;
using System.Drawing;
using System.Windows.Forms;

using Core;

namespace Controls
{
    /// <summary>
    /// Dialog for the market galaxy's scores: the weight each signal adds to a symbol's score.
    /// Each weight counts for both sides of its signal (a new 52-week high or low, a top gainer or
    /// loser, ...). Default puts the shipped weights back. After OK the weights are in
    /// MktGalaxyWeightage, where the galaxy reads them on its next scoring.
    /// </summary>
    public class ScoreEdit : WSForm
    {
        private TableLayoutPanel tlpnlMain;
        private NumericUpDown[] nums;
        private Button btnDefault, btnOk, btnCancel;

        /// <summary>
        /// Caption keys of the signals, in the order of their rows.
        /// </summary>
        private static readonly string[] keys =
        {
            "Score_52WeekHighLow", "Score_TopGainersLosers", "Score_WeekGainersLosers", "Score_MonthGainersLosers",
            "Score_YearGainersLosers", "Score_ResistanceSupport", "Score_Announcements", "Score_UnusualVolume",
            "Score_TopVolume", "Score_TopTurnover"
        };

        public ScoreEdit()
        {
            InitializeComponent();
            ShowWeights(Current());
        }

        private static int[] Current()
        {
            return new[]
            {
                MktGalaxyWeightage.h52, MktGalaxyWeightage.tg, MktGalaxyWeightage.twg, MktGalaxyWeightage.tm1g,
                MktGalaxyWeightage.ty1g, MktGalaxyWeightage.rl2, MktGalaxyWeightage.ann, MktGalaxyWeightage.uVol,
                MktGalaxyWeightage.tVol, MktGalaxyWeightage.tTO
            };
        }

        private static int[] Defaults()
        {
            return new[]
            {
                MktGalaxyWeightage.dh52, MktGalaxyWeightage.dtg, MktGalaxyWeightage.dtwg, MktGalaxyWeightage.dtm1g,
                MktGalaxyWeightage.dty1g, MktGalaxyWeightage.drl2, MktGalaxyWeightage.dann, MktGalaxyWeightage.duVol,
                MktGalaxyWeightage.dtVol, MktGalaxyWeightage.dtTO
            };
        }

        private void ShowWeights(int[] w)
        {
            for (int i = 0; i < nums.Length; i++)
                nums[i].Value = Math.Max(nums[i].Minimum, Math.Min(nums[i].Maximum, w[i]));
        }

        private void ScoreEdit_Load(object sender, EventArgs e)
        {
            Text = Strings.Strings.Get("ScoreEdit");
            for (int i = 0; i < keys.Length; i++)
                tlpnlMain.GetControlFromPosition(0, i).Text = Strings.Strings.Get(keys[i]);
            btnDefault.Text = Strings.Strings.Get(QuoteMenu.Default);
            btnOk.Text = Strings.Strings.Get(QuoteMenu.Save);
            btnCancel.Text = Strings.Strings.Get(QuoteMenu.Cancel);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            ShowWeights(Defaults());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int[] w = new int[nums.Length];
            for (int i = 0; i < nums.Length; i++)
                w[i] = (int)nums[i].Value;
            MktGalaxyWeightage.h52 = MktGalaxyWeightage.l52 = w[0];
            MktGalaxyWeightage.tg = MktGalaxyWeightage.tl = w[1];
            MktGalaxyWeightage.twg = MktGalaxyWeightage.twl = w[2];
            MktGalaxyWeightage.tm1g = MktGalaxyWeightage.tm1l = w[3];
            MktGalaxyWeightage.ty1g = MktGalaxyWeightage.ty1l = w[4];
            MktGalaxyWeightage.rl2 = MktGalaxyWeightage.sl2 = w[5];
            MktGalaxyWeightage.ann = w[6];
            MktGalaxyWeightage.uVol = w[7];
            MktGalaxyWeightage.tVol = w[8];
            MktGalaxyWeightage.tTO = w[9];
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            tlpnlMain = new TableLayoutPanel();
            nums = new NumericUpDown[keys.Length];
            btnDefault = new Button();
            btnOk = new Button();
            btnCancel = new Button();
            tlpnlMain.SuspendLayout();
            SuspendLayout();

            tlpnlMain.ColumnCount = 3;
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tlpnlMain.RowCount = keys.Length + 1;
            for (int i = 0; i < keys.Length; i++)
            {
                tlpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
                Label l = new Label();
                l.Name = "lbl" + i;
                l.AutoSize = true;
                l.Anchor = AnchorStyles.Left;
                tlpnlMain.Controls.Add(l, 0, i);
                NumericUpDown n = new NumericUpDown();
                n.Name = "num" + i;
                n.Minimum = 0;
                n.Maximum = 10;
                n.Width = 60;
                n.TextAlign = HorizontalAlignment.Right;
                nums[i] = n;
                tlpnlMain.Controls.Add(n, 1, i);
            }
            tlpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            btnDefault.Name = "btnDefault";
            btnDefault.Click += btnDefault_Click;
            btnOk.Name = "btnOk";
            btnOk.Click += btnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            tlpnlMain.Controls.Add(btnDefault, 0, keys.Length);
            tlpnlMain.Controls.Add(btnOk, 1, keys.Length);
            tlpnlMain.Controls.Add(btnCancel, 2, keys.Length);
            tlpnlMain.Dock = DockStyle.Fill;
            tlpnlMain.Padding = new Padding(6);
            tlpnlMain.Name = "tlpnlMain";

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(340, 26 * keys.Length + 50);
            Controls.Add(tlpnlMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ScoreEdit";
            Load += ScoreEdit_Load;
            tlpnlMain.ResumeLayout(false);
            tlpnlMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
