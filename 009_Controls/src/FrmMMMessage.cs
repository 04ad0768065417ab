/*
 * Provides a form that fills itself with an MMMessage control when it loads and closes when Escape
 * is released. It accepts every event source offered to it, and any key release it sees first
 * still goes on to the base key preview.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Core;
using AppLogs;
using Strings;
using Images;
using Data;
using ExData;
using Symbols;
using DataTable = System.Data.DataTable;
using Keys = System.Windows.Forms.Keys;
using Message = System.Windows.Forms.Message;
using TabPage = System.Windows.Forms.TabPage;


namespace Controls
{
    public class FrmMMMessage : WSForm
    {
        const int WM_KEYUP = 0x101;
        private IContainer components = null;
        public FrmMMMessage()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Sets a first title from ViewProvider; OnLoad replaces it with a title looked up through
        /// Strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            Text = ViewProvider.QuoteMenuItem(44442);
        }
        #endregion
        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }

        /// <summary>
        /// WM_KEYUP (0x101) is the key-release message, so Escape closes the form when the key
        /// comes back up, not when it is pressed; the base call still runs afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The message control is built only when the form first loads and is docked to fill
            // the whole client area.
            MMMessage mn = new MMMessage();
            mn.Dock = DockStyle.Fill;
            Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(30072));
            Controls.Add(mn);
        }
    }
}
