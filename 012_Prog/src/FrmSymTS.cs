/*
 * Hosts a TQTimeSales control for one token in its own window and keeps shared counts in
 * FeatureMaster: TsScripsData holds, per token, how many windows show it and a tsales flag, and
 * TSales counts all open windows. OnLoad relies on token having been set from Args by SetText. It
 * registers the token and refuses a new one once TotalBackLogTrades tokens are tracked, while
 * OnClosing reverses those counts and drops the token when none remain. Accept answers from the
 * same counts whether a token argument is accepted, and Escape closes the window.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Data;
using Symbols;
using Core;

namespace Prog
{
    public class FrmSymTS : WSForm
    {
        TQTimeSales symTS;
        int token;

        public FrmSymTS() { }

        private void SetCaption()
        {
            string captionText = "Time & Sales";
            captionText += " -    " + Symbols.Symbols.MarketName(token) + "      " + Symbols.Symbols.Name(token);
            this.Text = captionText;

        }
    
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // With no shared dictionary the form stays empty, with no control, caption or count.
            if (FeatureMaster.TsScripsData == null) return;
        
            // A token that is already tracked only has its count raised, so several windows can
            // show one token.
            if (FeatureMaster.TsScripsData.ContainsKey(token))
            {
                FeatureMaster.TsScripsData[token].count++;
                FeatureMaster.TsScripsData[token].tsales = true;
            }
            else
            {
                // A new token needs a free slot below TotalBackLogTrades; otherwise the message is
                // shown and the form stays empty and uncounted.
                if (FeatureMaster.TsScripsData.Count < FeatureMaster.TotalBackLogTrades)
                {
                    TBStruct tbos = new TBStruct();
                    tbos.tsales = true;
                    tbos.count = 1;
                    FeatureMaster.TsScripsData.Add(token, tbos);
                }
                else
                {
                    DialogResult result = ConfirmBox.Show("System cannot start more than 30 backlog Trades.");
                    return;
                }
            }
            this.TopMost = false;
            this.Size = new System.Drawing.Size(315, 355);
            symTS = new TQTimeSales(token);
            symTS.ToolBarVisible = false;
            symTS.Dock = DockStyle.Fill;
            this.Controls.Add(symTS);
            // TSales counts every open window, including repeats of one token, while TsScripsData
            // counts distinct tokens.
            FeatureMaster.TSales++;
            this.SetCaption();
        }

        protected override void SetText()
        {
            if (Args == null)return;
            token = (int)Args;        
        }
        public override bool Accept(object args)
        {
            // A null argument gives false. An argument that fails to parse leaves token1 at 0 and,
            // like a null dictionary, gives true.
            if (args == null) return false;
            int token1;
            bool valid = Int32.TryParse(args.ToString(), out token1);
            if (FeatureMaster.TsScripsData == null || token1 <= 0) return true;
            if (FeatureMaster.TsScripsData.ContainsKey(token1))
            {
                // This form's own token is always accepted.
                if (token == token1)
                {
                    return true;
                }
                else
                {
                    // A token already open in more than four windows shows the limit message and
                    // gives true; otherwise the token's tsales flag is the answer.
                    if (FeatureMaster.TsScripsData[token1].count > 4)
                    {
                        DialogResult result = ConfirmBox.Show("System cannot start more than 30 backlog Trades.");
                        return true;
                    }
                    return FeatureMaster.TsScripsData[token1].tsales;
                }
            }
            else
            {
                // For an untracked token, both the window total and the token count are checked
                // against TotalBackLogTrades. It gives false only when both have room.
                if (FeatureMaster.TSales >= FeatureMaster.TotalBackLogTrades)
                {
                    DialogResult result = ConfirmBox.Show("System cannot start more than 30 backlog Trades.");
                    return true;
                }
                if (FeatureMaster.TsScripsData.Count >= FeatureMaster.TotalBackLogTrades)
                {
                    DialogResult result = ConfirmBox.Show("System cannot start more than 30 backlog Trades.");
                    return true;
                }
            }
            return false;
        }
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {

            // Escape closes the window on key-up, and the message is still passed to the base
            // handler.
            if (m.Msg == WM_KEYUP)
            {
                IntPtr k = m.WParam;
                if (k.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
                    this.Close();
            }
            return base.ProcessKeyPreview(ref m);
        }     
        protected override void OnClosing(CancelEventArgs e)
        {
            if (FeatureMaster.TsScripsData != null)
            {
                // Reverses OnLoad's counts. A window whose OnLoad refused its token finds no entry
                // under that token and changes nothing.
                if (FeatureMaster.TsScripsData.ContainsKey(token))
                {
                    FeatureMaster.TsScripsData[token].count--;
                    // The flag is cleared even when other windows for the token remain open.
                    FeatureMaster.TsScripsData[token].tsales = false;
                    // The entry is removed once no window holds the token.
                    if (FeatureMaster.TsScripsData[token].count <= 0)
                    {
                        bool t = FeatureMaster.TsScripsData.Remove(token);
                    }
                    FeatureMaster.TSales--;
                }
            }
            base.OnClosing(e);
        }
        const int WM_KEYUP = 0x101;
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(295, 292);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SCRIP DATA";
            this.ResumeLayout(false);
        }
    }
}
