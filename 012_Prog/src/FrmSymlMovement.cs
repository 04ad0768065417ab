/*
 * Hosts a SymMovement view for one symbol token and keeps shared counters in FeatureMaster in step
 * with the form's lifetime. SetText takes the token from the form arguments. Accept returns a
 * verdict for a requested token, based on the shared TsScripsData table and the SymbolMovement
 * count. OnLoad registers the token and builds the view with its context menu, and OnClosing
 * undoes that registration. Releasing Escape while the form has key focus closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Core;

namespace Prog
{
	public class FrmSymlMovement : WSForm
	{
        /// <summary>
        /// Win32 key-up message id; matching key-up closes the form only once Escape is released.
        /// </summary>
        private const int WM_KEYUP = 0x0101;

        private ContextMenuStrip ctxMenu;
        private SymMovement mCtrl;
        /// <summary>
        /// Token shown by this form, set from Args in SetText and used as this form's key in
        /// FeatureMaster.TsScripsData; stays 0 without arguments.
        /// </summary>
        private int token;

        public FrmSymlMovement()
        {
            InitializeComponent();
        }

        #region Message filtering for  ESC key
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // Close the form on the WM_KEYUP of the ESC.
            if (m.Msg == WM_KEYUP)
            {
                IntPtr wparam = m.WParam;
                System.Windows.Forms.Keys keyCode = (System.Windows.Forms.Keys)(wparam.ToInt32());
                if (keyCode == System.Windows.Forms.Keys.Escape)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region FormOrderProcessing
        protected override void SetText()
        {
            Object args = base.Args;
            if (args != null)
            {
                // Args must be a boxed int here, since any other type makes this cast throw
                // InvalidCastException.
                token = (int)args;
            }
        }
        public override bool Accept(Object args)
        {
            if (args == null)
                return false;
            // A failed parse leaves token at 0, which falls into the early true return below, as
            // does a null table; e.g. "abc" gives 0 and returns true.
            int token = 0;
            bool ret = Int32.TryParse(args.ToString(), out token);
            if (FeatureMaster.TsScripsData == null || token <= 0)
                return true;
            if (FeatureMaster.TsScripsData.ContainsKey(token))
            {
                // For another token already in the table, more than four holders shows the busy
                // message and returns true; otherwise the result is that entry's symmove flag.
                if ((this.token != token))
                {
                    if ((FeatureMaster.TsScripsData[token] as TBStruct).count > 4)
                    {
                        DialogResult retval = ConfirmBox.Show(StringBook.SymPalBusy);
                        return true;
                    }
                    else
                    {
                        return ((TBStruct)FeatureMaster.TsScripsData[token]).symmove;
                    }
                }
                return true;
            }
            else
            {
                // For a token not yet in the table, the busy message shows and true is returned
                // once open forms or table entries reach TotalBackLogTrades; e.g. with a limit of
                // 5, five open forms trigger it.
                if ((FeatureMaster.SymbolMovement >= (FeatureMaster.TotalBackLogTrades)))
                {
                    DialogResult retval = ConfirmBox.Show(StringBook.SymPalBusy);
                    return true;
                }
                if ((FeatureMaster.TsScripsData.Count >= (FeatureMaster.TotalBackLogTrades)))
                {
                    DialogResult retval = ConfirmBox.Show(StringBook.SymPalBusy);
                    return true;
                }
            }
            return false;
        }
        #endregion

        protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
            // Without the table, no view is built and SymbolMovement is not incremented.
            if (FeatureMaster.TsScripsData == null)
                return;
				// Open forms share an existing entry, each adding one to its count; a new entry is
				// added only while the table has room, otherwise the form is left without content.
				if ((FeatureMaster.TsScripsData.ContainsKey(token)))
				{
					(FeatureMaster.TsScripsData[token] as TBStruct).count += 1;
                    (FeatureMaster.TsScripsData[token] as TBStruct).symmove = true;
				}
				else
				{
					if ((FeatureMaster.TsScripsData.Count < (FeatureMaster.TotalBackLogTrades)))
					{
						TBStruct xxtbs = new TBStruct();
                        xxtbs.symmove = true;
                        xxtbs.count = 1;
						(FeatureMaster.TsScripsData)[token] = xxtbs;
					}
					else
					{
						DialogResult retval = ConfirmBox.Show(StringBook.SymPalBusy);
						return;
					}
				}
			base.Text = (Strings.Strings.Get(StringBook.SySy));

            mCtrl = new SymMovement(token,true);
            mCtrl.Dock = DockStyle.Fill;
            InitCtxMenu();

            mCtrl.ContextMenuStrip = ctxMenu;

            this.Controls.Add(mCtrl);
			// Raised only after a successful load; OnClosing lowers it only while the token's
			// entry is still found.
			FeatureMaster.SymbolMovement += 1;
		}

        private void InitCtxMenu()
        {
            ctxMenu = new System.Windows.Forms.ContextMenuStrip();
            ToolStripMenuItem customize = new Core.CMenuItem(StringBook.CustomizeTable, StringBook.CustomizeTable, NullEventSource.Source);
            customize.Click += new EventHandler(customize_Click);
            int toBeRemoved = ctxMenu.Items.Add(customize);
        }

        void customize_Click(object sender, EventArgs e)
        {
            // mCtrl is set here, because the menu is attached to it only after OnLoad creates it.
            mCtrl.Tbl.Customize(mCtrl.Tm.CustomizeTable());
        }

		protected override void OnClosing(CancelEventArgs e)
		{
			if (FeatureMaster.TsScripsData != null)
			{
                // Reverses OnLoad: count 2 becomes 1 and the entry stays, while 1 becomes 0 and
                // the entry is removed; symmove is cleared even if other forms still hold the
                // token.
                if ((FeatureMaster.TsScripsData.ContainsKey(token)))
                {
                    (FeatureMaster.TsScripsData[token] as TBStruct).count -= 1;
                    (FeatureMaster.TsScripsData[token] as TBStruct).symmove = false;
                    if ((FeatureMaster.TsScripsData[token] as TBStruct).count <= 0)
                    {
                        bool unused = FeatureMaster.TsScripsData.Remove(token);
                    }
                    FeatureMaster.SymbolMovement -= 1;
                }
			}
			base.OnClosing (e);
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

        #region Windows Form Designer generated code
        private IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmSymlMovement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 238);
            this.Name = "FrmSymlMovement";
            this.Text = "FrmSymlMovement";
            this.ResumeLayout(false);

        }
        #endregion
	}
}
