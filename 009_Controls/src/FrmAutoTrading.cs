/*
 * On load, the form creates an AutoTrading control, docks it to fill the client area and replaces
 * the "Order Management" title from InitializeComponent with the localized text for the auto
 * trading order book.
 */
using System;
using System.Windows.Forms;
using Core;
using Strings;

namespace Controls
{
    public class FrmAutoTrading : WSForm
    {
        private System.ComponentModel.IContainer components;

        public FrmAutoTrading()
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Order Management";
        }
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);
            AutoTrading at = new AutoTrading();
            at.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Text = Strings.Strings.Get("AUTO TRADING ORDER BOOK");
            this.Controls.Add(at);
        }


        /// <summary>
        /// Returns true for any event source.
        /// </summary>
        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }
    }
}
