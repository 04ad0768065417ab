/*
 * A small dialog that lets the user pick a default exchange from the broker's markets. OnLoad
 * fills a drop-down list with market names in broker order and preselects the stored choice. OK
 * writes the chosen position back to LoginManager.SetDefaultExchangeID, raises an event and
 * closes; Cancel or a released Esc key just closes. A theme-change handler registered in the
 * constructor recolours the background and is removed again when the window handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Symbols;

namespace Controls
{
    public class FrmSetDefaultExchange: WSForm
    {
        public FrmSetDefaultExchange()
        {
            InitializeComponent();

            // Respond to Theme change events 
            EventManager.Add( ViewProvider.QuoteMenuItem( 16049 ),
                          new EventManager.CommandEventHandler(this.ThemeChanged) );

            Text = Strings.Strings.Get( ViewProvider.QuoteMenuItem( 35672 ) );
        }

        /// <summary>
        /// Closes the form when the Esc key is released.
        /// </summary>
        const int WM_KEYUP = 0x0101;

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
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
            // Item positions follow broker market positions i, which is why the selected index
            // itself can be stored as the default.
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                int index = cboExchange.Items.Add (UC.GetMarketName(UC.GetBrokerMktID(i)));
            }

            if (cboExchange.Items.Count > 0)
            {
                // The stored position is used only when it is a valid item index, otherwise the
                // first item is chosen. With three markets, a stored 2 selects the third item and
                // a stored 5 falls back to 0.
                cboExchange.SelectedIndex = cboExchange.Items.Count >
                                        LoginManager.SetDefaultExchangeID
                                          ? LoginManager.SetDefaultExchangeID
                                          : 0;
            }
            base.OnLoad(e);
        }

        // Respond to Theme change events 
        void ThemeChanged( object obj )
        {
            BackColor = Core.Table.Themes.Color1;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Mirrors the Add in the constructor, using the same key and the same handler method.
            EventManager.Remove(ViewProvider.QuoteMenuItem(16049),
                          new EventManager.CommandEventHandler(this.ThemeChanged));
        }

        private void btmOK_Click(object sender, EventArgs e)
        {
            // Stores a list position rather than a market ID, so the value keeps its meaning only
            // while the broker market order stays the same.
            LoginManager.SetDefaultExchangeID = cboExchange.SelectedIndex;

            // The event is raised after the new default is stored, so any handler that reads
            // SetDefaultExchangeID sees the new value.
            EventManager.Invoke( ViewProvider.QuoteMenuItem( 35534 ), null );
            Close();
        }

        private void brnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblExch = new Core.CLabel();
            this.btmOK = new System.Windows.Forms.Button();
            this.brnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new Core.CGroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(4411), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(148, 16);
            this.cboExchange.MaxDropDownItems = 3;
            this.cboExchange.Name = ViewProvider.QuoteMenuItem(31038);
            this.cboExchange.Size = new System.Drawing.Size(78, 21);
            this.cboExchange.TabIndex = 0;
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(4411), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExch.Location = new System.Drawing.Point(15, 16);
            this.lblExch.Name = ViewProvider.QuoteMenuItem(35567);
            this.lblExch.Size = new System.Drawing.Size(127, 13);
            this.lblExch.TabIndex = 1;
            this.lblExch.Text = ViewProvider.QuoteMenuItem(35582);
            // 
            // btmOK
            // 
            this.btmOK.Location = new System.Drawing.Point(131, 49);
            this.btmOK.Name = ViewProvider.QuoteMenuItem(35623);
            this.btmOK.Size = new System.Drawing.Size(55, 23);
            this.btmOK.TabIndex = 2;
            this.btmOK.Text = ViewProvider.QuoteMenuItem(4450);
            this.btmOK.UseVisualStyleBackColor = true;
            this.btmOK.Click += new System.EventHandler(this.btmOK_Click);
            // 
            // brnCancel
            // 
            this.brnCancel.Location = new System.Drawing.Point(192, 49);
            this.brnCancel.Name = ViewProvider.QuoteMenuItem(35634);
            this.brnCancel.Size = new System.Drawing.Size(55, 23);
            this.brnCancel.TabIndex = 3;
            this.brnCancel.Text = ViewProvider.QuoteMenuItem(3770);
            this.brnCancel.UseVisualStyleBackColor = true;
            this.brnCancel.Click += new System.EventHandler(this.brnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblExch);
            this.groupBox1.Controls.Add(this.cboExchange);
            this.groupBox1.Location = new System.Drawing.Point(15, 4);
            this.groupBox1.Name = ViewProvider.QuoteMenuItem(35653);
            this.groupBox1.Size = new System.Drawing.Size(232, 42);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // FrmSetDefaultExchange
            // 
            this.AcceptButton = this.btmOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(261, 75);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.brnCancel);
            this.Controls.Add(this.btmOK);
            this.Name = ViewProvider.QuoteMenuItem(20012);
            this.Text = ViewProvider.QuoteMenuItem(35582);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboExchange;
        private Core.CLabel lblExch;
        private System.Windows.Forms.Button btmOK;
        private System.Windows.Forms.Button brnCancel;
        private Core.CGroupBox groupBox1;

        #endregion
    }
}
