/*
 * Builds market-breadth boxes, each a GroupBox that shows advancing, declining and unchanged
 * counts as colored bars and labels. MarketBreadth creates one market per CreateMarket call, keeps
 * them in call order, and passes SetValue on to the one at the given index. Each market lays out a
 * SplitContainer. Its fixed left panel holds a red bar, a green bar and a filler panel sized in
 * proportion to the total, and its right panel holds three count labels. initMarket must run
 * before any property setter or SetValue, since those write to controls it creates.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Core.Table;

namespace Prog
{
    internal sealed class MarketBreadth
    {
        /// <summary>
        /// Positions follow the order of CreateMarket calls; the m passed to SetValue indexes this
        /// list and must be in range.
        /// </summary>
        private readonly List<market> marketList;
        /// <summary>
        /// Holds the name of the most recently created box.
        /// </summary>
        public string name1 = "";

        public MarketBreadth()
        {
            marketList = new List<market>();
        }

        public GroupBox CreateMarket(string name, int advanced, int declined, int unchanged)
        {
            var ma = new market();
            marketList.Add(ma);
            name1 = name; 
            // The caller places the returned GroupBox in its own container, and the market keeps
            // its controls for later updates.
            return ma.initMarket(name, advanced, declined, unchanged);
        }

        public void SetValue(int m, int advanced, int declined, int unchanged)
        {
            marketList[m].SetValue(advanced, declined, unchanged);
        }
    }

    public class market
    {
        /// <summary>
        /// _total is the sum of the three counts and the divisor for every percentage and bar
        /// width.
        /// </summary>
        private int _advanced, _decline, _unchg, _total;
        private string _nam;

        public market()
        {
            _advanced = _total = _decline = _unchg = 0;
        }

        public int Advanced
        {
            get { return _advanced; }
            set
            {
                resizeAdvanced();
                _advanced = value;
                double perce = 0;
                if (_total != 0)
                    perce = ((double)_advanced / (double)_total) * 100;
                a.Text = "" + _advanced + " (" + perce.ToString("00") + "%)";
            }
        }

        public int Declined
        {
            get { return _decline; }
            set
            {
                resizeDecline();
                _decline = value;
                double perce = 0;
                if (_total != 0)
                    perce = ((double)_decline / (double)_total) * 100;
                d.Text = "" + _decline + " (" + perce.ToString("00") + "%)";
                // The bar is red while any decline exists and uses the neutral system color at
                // zero.
                if (_decline != 0)
                    pd.BackColor = Color.FromArgb(255, 90, 90);
                else
                {
                    pd.BackColor = SystemColors.ControlLight;
                }
            }
        }

        public int Unchanged
        {
            get { return _unchg; }
            set
            {
               
                resizeAdvanced();
                resizeDecline();
                _unchg = value;
                double perce = 0;
                if (Total != 0)
                    perce = ((double)_unchg / (double)_total) * 100;
                f.Text = "" + _unchg + " (" + perce.ToString("00") + "%)";
                if (_unchg != 0)
                    pu.BackColor = Core.Table.TableDefaults.VolumeLight;
                else
                {
                    pu.BackColor = SystemColors.ControlLight;
                }
            }
        }

        /// <summary>
        /// Setting Total has no side effects, so set it before Advanced, Declined or Unchanged so
        /// their percentages use the new total.
        /// </summary>
        public int Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public GroupBox initMarket(string name, int advanced, int decline, int ung)
        {
            _advanced = advanced;
            _decline = decline;
            _unchg = ung;
            _nam = name;
            // Fields are assigned directly here, so the labels start without percentages, e.g.
            // "Declined 4".
            _total = advanced + decline + ung;

            g = new GroupBox {Text = name};

            // Panel1 holds the bars and Panel2 the labels.
            splitContainer1 = new SplitContainer {Dock = DockStyle.Fill};
            splitContainer1.TabStop = true;
            splitContainer1.Padding = new Padding(0);
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.SplitterWidth = 1;
            splitContainer1.FixedPanel = FixedPanel.Panel1; //panelsize fixed same as splitterdistance
            splitContainer1.Size = new Size(330, 30); 
            splitContainer1.SplitterDistance = 75;
            splitContainer1.TabIndex = 0;
            g.Controls.Add(splitContainer1);
            pd = new Panel();
            
            // The red and green bars dock left or right depending on the box's RightToLeft, and
            // the unchanged panel fills the width they leave.
            if (g.RightToLeft != RightToLeft.Yes)
                pd.Dock = DockStyle.Left;
            else
                pd.Dock = DockStyle.Right;
            if (decline != 0)
                pd.BackColor = Color.FromArgb(255, 90, 90);
            else
            {
                pd.BackColor = SystemColors.ControlLight;
            }
            splitContainer1.Panel1.Controls.Add(pd);

            pa = new Panel();
            if (g.RightToLeft != RightToLeft.Yes)
                pa.Dock = DockStyle.Left;
            else
                pa.Dock = DockStyle.Right;
            pa.BackColor = Color.FromArgb(0, 192, 0);
            splitContainer1.Panel1.Controls.Add(pa);

            pu = new Panel {Dock = DockStyle.Fill};
            if (ung != 0)
                pu.BackColor = Core.Table.TableDefaults.VolumeLight; 
            else
            {
                pu.BackColor = SystemColors.ControlLight;
            }
            splitContainer1.Panel1.Controls.Add(pu);
            // when size of resizes this will also.
            g.Resize += new System.EventHandler(this.g_Resize);
            g.Padding = new Padding(0, 0, 3, 7);
            g.Dock = DockStyle.Top;
            g.Height = 65;

            // The labels stack at heights 0, 12 and 24 in the right panel.
            a = new Label {Size = new Size(95, 15), Location = new Point(3, 0), ForeColor = Color.Green, TextAlign = ContentAlignment.MiddleLeft, Text = _advanced + ""};
            a.Font = new Font("Samson", 8, FontStyle.Bold);
            splitContainer1.Panel2.Controls.Add(a);
           
            d = new Label {Size = new Size(95, 15), Location = new Point(3, 12), ForeColor = Color.Red, TextAlign = ContentAlignment.MiddleLeft, Text = "Declined " + _decline};
            d.Font = new Font("Samson", 8, FontStyle.Bold);
            splitContainer1.Panel2.Controls.Add(d); 

            f = new Label {Size = new Size(95, 15), Location = new Point(3, 24), TextAlign = ContentAlignment.MiddleLeft}; 
            f.Text = @"Unchanged " + _unchg;
            f.ForeColor = Core.Table.TableDefaults.VolumeLight;
            f.Font = new Font("Samson", 8, FontStyle.Bold);

            splitContainer1.Panel2.Controls.Add(f);

            return g;
        }

        /// <summary>
        /// Recalculates both bar widths from the stored counts each time the box resizes.
        /// </summary>
        private void g_Resize(object sender, System.EventArgs e)
        {
            resizeAdvanced();
            resizeDecline();
        }
        private void resizeAdvanced()
        {
            // Example: 30 advanced out of 120 in a 75-pixel panel gives 0.25 × 75 = 18.75, which
            // is cut to 18. A zero total gives zero width.
            float totlPan1 = splitContainer1.Panel1.Width;
            float panAdv = _advanced; float panTotl = _total;
            pa.Width = panTotl == 0 ? 0 : (int)( (panAdv /( panTotl)) * totlPan1);
        }

        private void resizeDecline()
        {
            float totlPan1 = splitContainer1.Panel1.Width;
            float panDec = _decline; float panTotl = _total;
            // The red bar uses the same proportion with the decline count.
            pd.Width = panTotl == 0 ? 0 : (int)((panDec / panTotl) * totlPan1);
        }

        public void SetValue(int advanced, int declined, int unchanged)
        {
            // Total is set first because each property setter below divides by it.
            Total = advanced + declined + unchanged;
            Advanced = advanced;
            Declined = declined;
            Unchanged = unchanged;
           // The bars are resized again once all three counts are stored, so their widths show the
           // new values.
           resizeAdvanced();
            resizeDecline();
        }

        #region childitems
        Label a, d, f;
        GroupBox g;
        SplitContainer splitContainer1;
        Panel pa, pd, pu; 
        #endregion
    }
}
