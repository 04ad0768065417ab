#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppLogs;
using Core;
using Data;
using Symbols;
using Controls;

#endregion

namespace Prog
{
    using Strings = global::Strings.Strings;

    public class FrmMarketBreadth : WndFrame
    {
        private readonly FunctionsUtil _fu;
        private readonly DateTime _ltdate;
        private int _adv;
        private int _dec;
        private readonly DateTime _ltddate;
        private int _mcount;
        private int _mid;
        private CPanel _panel;
        private TabPage _tabpage;
        private int _ti;
        private List<int> _token;
        private int _unchg;
        private IContainer components;
        private Timer updateTimer;
        private CTableLayoutPanel tbllaypnlVol;
        private CLabel UpVolume;
        private CLabel DownVolume;
        private CLabel lblvol;
        private Label upvol;
        private Label dowvol;
        private CLabel lbltotvol;
        private Label lblunchgvol;
        private Label label1;
        private CLabel lbltotvolume;
        private CLabel lblnocg;
        private CLabel lblvalue;
        private Label lblupval;
        private Label lbldownval;
        private Label lblnochgval;
        private CLabel lbltotval;
        private CLabel lblnumscrips;
        private Label lblnumupscrip;
        private CLabel lbltotscrips;
        private Label lblnochgscrips;
        private Label lbldownscrips;
        private TabControl tabControl1;
        private CLabel lbltrend;

        public FrmMarketBreadth()
        {
            InitializeComponent();
            _fu = new FunctionsUtil();
            _fu.GetAllDate(ref _ltdate, ref _ltddate);
            CaptionText = Strings.Get(Strings.Get(1747));
            ToolBarVisible = true;
        }

        public FrmMarketBreadth(int tok)
        {
            InitializeComponent();
            _fu = new FunctionsUtil();
            _fu.GetAllDate(ref _ltdate, ref _ltddate);
            ToolBarVisible = true;
            CaptionText = Strings.Get(Strings.Get(1747));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitTab();
            Logs.WriteFeatureCount(Strings.Get(1747));
        }

        private void InitTab()
        {
            _mid = 1;
            _token = Symbols.Symbols.CashTokens(_mid);
            _adv = _dec = _unchg = 0;
            _mcount = UC.GetBrokerMktCount();
            LoadTab(Strings.Get(17629), "");
            LoadTab(Strings.Get(23267), Strings.Get(23280));
            tabControl1.SelectedIndexChanged += tabControl_SelectedIndexChanged;
            tabControl1.Selecting += tabControl_Selecting;
            tbllaypnlVol.Controls.Add(tabControl1, 0, 0);
            tableContainer.Controls.Add(tbllaypnlVol);
            if (tabControl1.TabCount > LoginManager.SetDefaultExchangeID)
            {
                tabControl1.SelectedIndex = LoginManager.SetDefaultExchangeID;
            }
            if (tabControl1.SelectedIndex == 0)
            {
                UpdateMarkets();
            }
            updateTimer.Enabled = true;
        }

        private void LoadTab(string type, string cri)
        {
            for (var i = 0; i < _mcount; i++)
            {
                var mname = UC.GetMarketName(UC.GetBrokerMktID(i));
                _tabpage = new TabPage();
                _panel = new CPanel { Location = new Point(4, 22), Dock = DockStyle.Fill, Size = new Size(138, 588) };
                _tabpage.Location = new Point(4, 22);
                _tabpage.Text = Strings.Get(23212) + mname;
                _tabpage.Padding = new Padding(3);
                _tabpage.Size = new Size(138, 588);
                _tabpage.Name = mname + cri;
                _tabpage.AutoScroll = true;
                _tabpage.Controls.Add(_panel);
                tabControl1.Controls.Add(_tabpage);
            }
        }

        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            var tabindex = tabControl1.SelectedIndex;
            if (tabindex >= _mcount)
            {
                tabindex -= _mcount;
            }
            var ID = UC.GetBrokerMktID(tabindex);
            if (!UC.IsActiveMarket(ID))
            {
                var market = UC.GetMarketName(ID);
                var msg = string.Concat(Strings.Get(Strings.Get(11054)), Environment.NewLine, market, Environment.NewLine, Strings.Get(Strings.Get(11075)));
                var result = ConfirmBox.Show(msg);
                e.Cancel = true;
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ti = tabControl1.SelectedIndex;
            var index = _ti;
            if (index >= _mcount)
            {
                index -= _mcount;
            }
            _mid = UC.GetBrokerMktID(index);
            _adv = _dec = _unchg = 0;
            UpdateMarkets();
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            _adv = _dec = _unchg = 0;
            UpdateMarkets();
        }

        private void GetNeartkn(int t)
        {
            var tokens = Symbols.Symbols.UnderlyingFutures(t);
            if ((tokens == null) || (tokens.Count == 0))
            {
                return;
            }
            foreach (var tkn in tokens)
            {
                var optType = Symbols.Symbols.OPType(tkn);
                if (optType.Equals("XX"))
                {
                    continue;
                }
                var contmonth = Symbols.Symbols.FOMonth(tkn);
                if (contmonth == 1)
                {
                    _token.Add(tkn);
                }
            }
        }

        private void UpdateMarkets()
        {
            var ratio = 0.0f;
            double advVolume = 0;
            double decVolume = 0;
            double nocgVol = 0;
            double advVal = 0;
            double decVal = 0;
            double nocgVal = 0;
            try
            {
                if (_ti >= _mcount)
                {
                    _token.Clear();
                    var fotokens = Symbols.Symbols.CashInFO(_mid);
                    if (fotokens != null)
                    {
                        foreach (var token in fotokens)
                        {
                            GetNeartkn(token);
                        }
                    }
                }
                else
                {
                    _token = Symbols.Symbols.CashTokens(_mid);
                }
                if (_token != null)
                {
                    for (var i = 0; i < _token.Count; i++)
                    {
                        if (_token[i] == 0)
                        {
                            continue;
                        }
                        int qntV;
                        int.TryParse(Symbol.Value(_token[i], Strings.Get(8991)), out qntV);
                        if (qntV == 0)
                        {
                            continue;
                        }
                        var chgV = Convert.ToSingle(Symbol.Value(_token[i], Strings.Get(8869)));
                        if (chgV == 0)
                        {
                            _unchg++;
                            nocgVol += Convert.ToDouble(Symbol.Value(_token[i], Strings.Get(8991)));
                            nocgVal += Convert.ToDouble(Symbol.Value(_token[i], Strings.Get(8686)));
                            continue;
                        }
                        if (chgV > 0)
                        {
                            _adv++;
                            advVolume += Convert.ToDouble(Symbol.Value(_token[i], Strings.Get(8991)));
                            advVal += Convert.ToDouble(Symbol.Value(_token[i], Strings.Get(8686)));
                        }
                        else
                        {
                            _dec++;
                            decVolume += Convert.ToDouble(Symbol.Value(_token[i], Strings.Get(8991)));
                            decVal += Convert.ToDouble(Symbol.Value(_token[i], Strings.Get(8686)));
                        }
                    }
                }
                var totalV = advVolume + decVolume + nocgVol;
                if (_dec != 0)
                {
                    ratio = _adv / (float)_dec;
                }
                var totalVal = advVal + decVal + nocgVal;
                var advVolPer = (advVolume / totalV) * 100;
                var advper = Format.TruncateValue(ref advVolPer, Strings.Get(7016));
                var advValPer = (advVal / totalVal) * 100;
                var advval = Format.TruncateValue(ref advValPer, Strings.Get(7016));
                var decVolPer = (decVolume / totalV) * 100;
                var decper = Format.TruncateValue(ref decVolPer, Strings.Get(7016));
                var decValPer = (decVal / totalVal) * 100;
                var decval = Format.TruncateValue(ref decValPer, Strings.Get(7016));
                var nocgVolPer = (nocgVol / totalV) * 100;
                var nocgper = Format.TruncateValue(ref nocgVolPer, Strings.Get(7016));
                var nocgValPer = (nocgVal / totalVal) * 100;
                var nocgval = Format.TruncateValue(ref nocgValPer, Strings.Get(7016));
                var upVolume = advVolume / (100000);
                upvol.Text = Format.TruncateValue(ref upVolume, Strings.Get(8864)) + "(" + advper + Strings.Get(23294);
                var downVolume = decVolume / (100000);
                dowvol.Text = Format.TruncateValue(ref downVolume, Strings.Get(8864)) + "(" + decper + Strings.Get(23294);
                var unchgVolume = nocgVol / (100000);
                lblunchgvol.Text = Format.TruncateValue(ref unchgVolume, Strings.Get(8864)) + "(" + nocgper + Strings.Get(23294);
                var totVolume = totalV / (100000);
                lbltotvolume.Text = Format.TruncateValue(ref totVolume, Strings.Get(8864)) + Strings.Get(23299);
                var upValue = advVal / (10000000);
                lblupval.Text = Format.TruncateValue(ref upValue, Strings.Get(8864)) + "(" + advval + Strings.Get(23294);
                var downValue = decVal / (10000000);
                lbldownval.Text = Format.TruncateValue(ref downValue, Strings.Get(8864)) + "(" + decval + Strings.Get(23294);
                var unchgValue = nocgVal / (10000000);
                lblnochgval.Text = Format.TruncateValue(ref unchgValue, Strings.Get(8864)) + "(" + nocgval + Strings.Get(23294);
                var totValue = totalVal / (10000000);
                lbltotval.Text = Format.TruncateValue(ref totValue, Strings.Get(8864)) + Strings.Get(23299);
                label1.Text = Strings.Get(23314) + Format.TruncateValue(ref ratio, Strings.Get(7016));
                lblnumupscrip.Text = Format.FormatNumeric(ref _adv);
                lbldownscrips.Text = Format.FormatNumeric(ref _dec);
                lblnochgscrips.Text = Format.FormatNumeric(ref _unchg);
                var totScrips = _adv + _dec + _unchg;
                lbltotscrips.Text = Format.FormatNumeric(ref totScrips);
                lblupval.BackColor = upvol.BackColor = lblnumupscrip.BackColor = Color.FromArgb(0, 192, 0);
                lblupval.ForeColor = upvol.ForeColor = lblnumupscrip.ForeColor = Color.White;
                lbldownval.BackColor = dowvol.BackColor = lbldownscrips.BackColor = Color.FromArgb(255, 90, 90);
                lbldownval.ForeColor = dowvol.ForeColor = lbldownscrips.ForeColor = Color.White;
                lblnochgval.BackColor = lblunchgvol.BackColor = lblnochgscrips.BackColor = Core.Table.TableDefaults.VolumeLight;
            }
            catch (Exception exp)
            {
                Logs.Write(exp);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            updateTimer = new Timer(components);
            tbllaypnlVol = new CTableLayoutPanel(components);
            lbltotscrips = new CLabel();
            lblnochgscrips = new Label();
            lbldownscrips = new Label();
            lblnumupscrip = new Label();
            lblnumscrips = new CLabel();
            lblnocg = new CLabel();
            lbltotvolume = new CLabel();
            lbltotvol = new CLabel();
            lblunchgvol = new Label();
            UpVolume = new CLabel();
            DownVolume = new CLabel();
            lblvol = new CLabel();
            upvol = new Label();
            dowvol = new Label();
            lblvalue = new CLabel();
            lblupval = new Label();
            lbldownval = new Label();
            lblnochgval = new Label();
            lbltotval = new CLabel();
            lbltrend = new CLabel();
            label1 = new Label();
            tabControl1 = new TabControl();
            tableContainer.SuspendLayout();
            tbllaypnlVol.SuspendLayout();
            SuspendLayout();
            ToolBarContainer.Size = new Size(344, 28);
            // 
            // jtbl
            // 
            tableContainer.Controls.Add(tbllaypnlVol);
            tableContainer.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                                            ((0)));
            tableContainer.Location = new Point(0, 28);
            tableContainer.Margin = new Padding(0);
            tableContainer.Size = new Size(344, 224);
            // 
            // updateTimer
            // 
            updateTimer.Interval = 10000;
            updateTimer.Tick += updateTimer_Tick;
            // 
            // tbllaypnlVol
            // 
            tbllaypnlVol.BackgroundImageLayout = ImageLayout.None;
            tbllaypnlVol.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tbllaypnlVol.ColumnCount = 4;
            tbllaypnlVol.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            tbllaypnlVol.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66F));
            tbllaypnlVol.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tbllaypnlVol.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tbllaypnlVol.Controls.Add(lbltotscrips, 1, 5);
            tbllaypnlVol.Controls.Add(lblnochgscrips, 1, 4);
            tbllaypnlVol.Controls.Add(lbldownscrips, 1, 3);
            tbllaypnlVol.Controls.Add(lblnumupscrip, 1, 2);
            tbllaypnlVol.Controls.Add(lblnumscrips, 1, 1);
            tbllaypnlVol.Controls.Add(lblnocg, 0, 4);
            tbllaypnlVol.Controls.Add(lbltotvolume, 2, 5);
            tbllaypnlVol.Controls.Add(lbltotvol, 0, 5);
            tbllaypnlVol.Controls.Add(lblunchgvol, 2, 4);
            tbllaypnlVol.Controls.Add(UpVolume, 0, 2);
            tbllaypnlVol.Controls.Add(DownVolume, 0, 3);
            tbllaypnlVol.Controls.Add(lblvol, 2, 1);
            tbllaypnlVol.Controls.Add(upvol, 2, 2);
            tbllaypnlVol.Controls.Add(dowvol, 2, 3);
            tbllaypnlVol.Controls.Add(lblvalue, 3, 1);
            tbllaypnlVol.Controls.Add(lblupval, 3, 2);
            tbllaypnlVol.Controls.Add(lbldownval, 3, 3);
            tbllaypnlVol.Controls.Add(lblnochgval, 3, 4);
            tbllaypnlVol.Controls.Add(lbltotval, 3, 5);
            tbllaypnlVol.Controls.Add(lbltrend, 0, 1);
            tbllaypnlVol.Controls.Add(label1, 2, 6);
            tbllaypnlVol.Controls.Add(tabControl1, 0, 0);
            tbllaypnlVol.Dock = DockStyle.Fill;
            tbllaypnlVol.Location = new Point(2, 2);
            tbllaypnlVol.Margin = new Padding(0);
            tbllaypnlVol.Name = "tbllaypnlVol";
            tbllaypnlVol.RowCount = 7;
            tbllaypnlVol.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tbllaypnlVol.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tbllaypnlVol.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tbllaypnlVol.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tbllaypnlVol.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tbllaypnlVol.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tbllaypnlVol.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tbllaypnlVol.Size = new Size(340, 220);
            tbllaypnlVol.TabIndex = 0;
            // 
            // lbltotscrips
            // 
            lbltotscrips.AutoSize = true;
            lbltotscrips.Dock = DockStyle.Fill;
            lbltotscrips.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,0);
            lbltotscrips.Location = new Point(71, 168);
            lbltotscrips.Margin = new Padding(0);
            lbltotscrips.Name = "lbltotscrips";
            lbltotscrips.Size = new Size(66, 25);
            lbltotscrips.TabIndex = 29;
            lbltotscrips.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblnochgscrips
            // 
            lblnochgscrips.AutoSize = true;
            lblnochgscrips.Dock = DockStyle.Fill;
            lblnochgscrips.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                           ((0)));
            lblnochgscrips.ForeColor = SystemColors.ControlText;
            lblnochgscrips.Location = new Point(71, 142);
            lblnochgscrips.Margin = new Padding(0);
            lblnochgscrips.Name = "lblnochgscrips";
            lblnochgscrips.Size = new Size(66, 25);
            lblnochgscrips.TabIndex = 28;
            lblnochgscrips.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbldownscrips
            // 
            lbldownscrips.AutoSize = true;
            lbldownscrips.Dock = DockStyle.Fill;
            lbldownscrips.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                           ((0)));
            lbldownscrips.ForeColor = SystemColors.ControlText;
            lbldownscrips.Location = new Point(71, 116);
            lbldownscrips.Margin = new Padding(0);
            lbldownscrips.Name = "lbldownscrips";
            lbldownscrips.Size = new Size(66, 25);
            lbldownscrips.TabIndex = 27;
            lbldownscrips.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblnumupscrip
            // 
            lblnumupscrip.AutoSize = true;
            lblnumupscrip.Dock = DockStyle.Fill;
            lblnumupscrip.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,177);
            lblnumupscrip.ForeColor = SystemColors.ControlText;
            lblnumupscrip.Location = new Point(71, 90);
            lblnumupscrip.Margin = new Padding(0);
            lblnumupscrip.Name = "lblnumupscrip";
            lblnumupscrip.Size = new Size(66, 25);
            lblnumupscrip.TabIndex = 26;
            lblnumupscrip.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblnumscrips
            // 
            lblnumscrips.AutoSize = true;
            lblnumscrips.Dock = DockStyle.Fill;
            lblnumscrips.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                          ((0)));
            lblnumscrips.Location = new Point(71, 59);
            lblnumscrips.Margin = new Padding(0);
            lblnumscrips.Name = "lblnumscrips";
            lblnumscrips.Size = new Size(66, 30);
            lblnumscrips.TabIndex = 24;
            lblnumscrips.Text = Strings.Get(23503);
            lblnumscrips.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblnocg
            // 
            lblnocg.AutoSize = true;
            lblnocg.Dock = DockStyle.Fill;
            lblnocg.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                     ((0)));
            lblnocg.Location = new Point(4, 142);
            lblnocg.Margin = new Padding(3, 0, 0, 0);
            lblnocg.Name = "lblnocg";
            lblnocg.RightToLeft = RightToLeft.No;
            lblnocg.Size = new Size(66, 25);
            lblnocg.TabIndex = 17;
            lblnocg.Text = Strings.Get(23541);
            lblnocg.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbltotvolume
            // 
            lbltotvolume.AutoSize = true;
            lbltotvolume.Dock = DockStyle.Fill;
            lbltotvolume.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                          ((0)));
            lbltotvolume.Location = new Point(141, 168);
            lbltotvolume.Name = "lbltotvolume";
            lbltotvolume.Size = new Size(94, 25);
            lbltotvolume.TabIndex = 16;
            lbltotvolume.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbltotvol
            // 
            lbltotvol.AutoSize = true;
            lbltotvol.Dock = DockStyle.Fill;
            lbltotvol.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                       ((0)));
            lbltotvol.Location = new Point(4, 168);
            lbltotvol.Name = "lbltotvol";
            lbltotvol.Size = new Size(63, 25);
            lbltotvol.TabIndex = 6;
            lbltotvol.Text = Strings.Get(23606);
            lbltotvol.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblunchgvol
            // 
            lblunchgvol.AutoSize = true;
            lblunchgvol.Dock = DockStyle.Fill;
            lblunchgvol.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                         ((0)));
            lblunchgvol.ForeColor = SystemColors.ControlText;
            lblunchgvol.Location = new Point(138, 142);
            lblunchgvol.Margin = new Padding(0);
            lblunchgvol.Name = "lblunchgvol";
            lblunchgvol.Size = new Size(100, 25);
            lblunchgvol.TabIndex = 7;
            lblunchgvol.TextAlign = ContentAlignment.MiddleRight;
            // 
            // UpVolume
            // 
            UpVolume.AutoSize = true;
            UpVolume.Dock = DockStyle.Fill;
            UpVolume.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                      ((0)));
            UpVolume.Location = new Point(4, 90);
            UpVolume.Name = "UpVolume";
            UpVolume.RightToLeft = RightToLeft.No;
            UpVolume.Size = new Size(63, 25);
            UpVolume.TabIndex = 1;
            UpVolume.Text = Strings.Get(23659);
            UpVolume.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // DownVolume
            // 
            DownVolume.AutoSize = true;
            DownVolume.Dock = DockStyle.Fill;
            DownVolume.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                        ((0)));
            DownVolume.Location = new Point(4, 116);
            DownVolume.Name = "DownVolume";
            DownVolume.Size = new Size(63, 25);
            DownVolume.TabIndex = 2;
            DownVolume.Text = Strings.Get(23685);
            DownVolume.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblvol
            // 
            lblvol.AutoSize = true;
            lblvol.Dock = DockStyle.Fill;
            lblvol.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,177);
            lblvol.Location = new Point(141, 59);
            lblvol.Name = "lblvol";
            lblvol.Size = new Size(94, 30);
            lblvol.TabIndex = 3;
            lblvol.Text = Strings.Get(23707);
            lblvol.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // upvol
            // 
            upvol.AutoSize = true;
            upvol.Dock = DockStyle.Fill;
            upvol.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,0);
            upvol.ForeColor = SystemColors.ControlText;
            upvol.Location = new Point(138, 90);
            upvol.Margin = new Padding(0);
            upvol.Name = "upvol";
            upvol.Size = new Size(100, 25);
            upvol.TabIndex = 4;
            upvol.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dowvol
            // 
            dowvol.AutoSize = true;
            dowvol.Dock = DockStyle.Fill;
            dowvol.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                    ((0)));
            dowvol.ForeColor = SystemColors.ControlText;
            dowvol.Location = new Point(138, 116);
            dowvol.Margin = new Padding(0);
            dowvol.Name = "dowvol";
            dowvol.Size = new Size(100, 25);
            dowvol.TabIndex = 5;
            dowvol.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblvalue
            // 
            lblvalue.AutoSize = true;
            lblvalue.Dock = DockStyle.Fill;
            lblvalue.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                      ((0)));
            lblvalue.Location = new Point(242, 59);
            lblvalue.Name = "lblvalue";
            lblvalue.Size = new Size(94, 30);
            lblvalue.TabIndex = 18;
            lblvalue.Text = Strings.Get(23777);
            lblvalue.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblupval
            // 
            lblupval.AutoSize = true;
            lblupval.Dock = DockStyle.Fill;
            lblupval.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                      ((0)));
            lblupval.ForeColor = SystemColors.ControlText;
            lblupval.Location = new Point(239, 90);
            lblupval.Margin = new Padding(0);
            lblupval.Name = "lblupval";
            lblupval.Size = new Size(100, 25);
            lblupval.TabIndex = 19;
            lblupval.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbldownval
            // 
            lbldownval.AutoSize = true;
            lbldownval.Dock = DockStyle.Fill;
            lbldownval.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                        ((0)));
            lbldownval.ForeColor = SystemColors.ControlText;
            lbldownval.Location = new Point(239, 116);
            lbldownval.Margin = new Padding(0);
            lbldownval.Name = "lbldownval";
            lbldownval.Size = new Size(100, 25);
            lbldownval.TabIndex = 20;
            lbldownval.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblnochgval
            // 
            lblnochgval.AutoSize = true;
            lblnochgval.Dock = DockStyle.Fill;
            lblnochgval.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                         ((0)));
            lblnochgval.ForeColor = SystemColors.ControlText;
            lblnochgval.Location = new Point(239, 142);
            lblnochgval.Margin = new Padding(0);
            lblnochgval.Name = "lblnochgval";
            lblnochgval.Size = new Size(100, 25);
            lblnochgval.TabIndex = 21;
            lblnochgval.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbltotval
            // 
            lbltotval.AutoSize = true;
            lbltotval.Dock = DockStyle.Fill;
            lbltotval.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                       ((0)));
            lbltotval.Location = new Point(242, 168);
            lbltotval.Name = "lbltotval";
            lbltotval.Size = new Size(94, 25);
            lbltotval.TabIndex = 22;
            lbltotval.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbltrend
            // 
            lbltrend.AutoSize = true;
            lbltrend.Dock = DockStyle.Fill;
            lbltrend.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                      ((0)));
            lbltrend.Location = new Point(4, 59);
            lbltrend.Name = "lbltrend";
            lbltrend.Size = new Size(63, 30);
            lbltrend.TabIndex = 23;
            lbltrend.Text = Strings.Get(23901);
            lbltrend.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Right;
            label1.AutoSize = true;
            label1.BackColor = SystemColors.ControlText;
            tbllaypnlVol.SetColumnSpan(label1, 2);
            label1.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                    ((0)));
            label1.ForeColor = Color.White;
            label1.Location = new Point(228, 199);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new Size(111, 14);
            label1.TabIndex = 8;
            label1.Text = Strings.Get(23912);
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabControl1
            // 
            tabControl1.Appearance = TabAppearance.FlatButtons;
            tbllaypnlVol.SetColumnSpan(tabControl1, 4);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Font = new Font(Strings.Get(6506), 8.25F, FontStyle.Bold, GraphicsUnit.Point,
                                         ((0)));
            tabControl1.Location = new Point(1, 1);
            tabControl1.Margin = new Padding(0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(338, 57);
            tabControl1.TabIndex = 30;
            // 
            // FrmMarketBreadth
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(344, 252);
            Name = "FrmMarketBreadth";
            RightToLeft = RightToLeft.No;
            tableContainer.ResumeLayout(false);
            tbllaypnlVol.ResumeLayout(false);
            tbllaypnlVol.PerformLayout();
            ResumeLayout(false);
        }
    }
}
