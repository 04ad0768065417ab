/*
 * Defines a record of a position's entry, stop, target and exit values, plus three small dialogs
 * that derive from WSForm and close when Escape is released. The flash-colour dialog copies the
 * current tick up and down colours into two buttons. It lets the user change each one through its
 * own colour picker, and on OK writes both back and raises an event. Frmyrtap takes its token,
 * sector flag and index from string arguments in SetText and builds a Yrtap control from them when
 * it loads. FrmMktGalaxy fills itself with a new MktGalaxy control when it loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;


namespace Controls
{
    #region Tech

    // Entry criterion at the time of taking position
    public class TechClData
    {
        public int Token = 0;
        public string Scrip = "";
        public string Date = "";
        public string Type = "";
        public string Status = "";
        public string Strategy = "";
        public float Entry = 0;
        public float SL = 0;
        public float Target = 0;
        public float PartExit = 0;
        public string PEDt = "";
        /// <summary>
        /// The constructor sets every field except GRetPer, which stays 0 unless it is assigned
        /// after construction.
        /// </summary>
        public float GRetPer = 0;
        public float AvgExt = 0;
        public string ExDt = "";


        /// <summary>
        /// The parameters take date before scrip, which is not the order the fields are declared
        /// in, so callers must pass the date second.
        /// </summary>
        public TechClData(int tok, string date, string scrip, string type, string status, string strategy, float entrypri, float sl, float Target, float Partexit, string PEdt, float avgExt, string Exdt)
        {
            this.Token = tok;
            this.Date = date;
            this.Scrip = scrip;
            this.Type = type;
            this.Status = status;
            this.Strategy = strategy;
            this.Entry = entrypri;
            this.SL = sl;
            this.Target = Target;
            this.PartExit = Partexit;
            this.PEDt = PEdt;
            this.AvgExt = avgExt;
            this.ExDt = Exdt;
        }
}


    #endregion  Tech

    public class FrmFlashColors : WSForm
    {
        private Core.CLabel lblFlshUp;
        private Core.CLabel lblFlshDown;
        private Button btnColUp;
        private Button btnColDown;
        private Button btnOk;
        private Button btnCancel;
        private ColorDialog colorDialog1;
        private ColorDialog colorDialog2;
        private IContainer components;

        public FrmFlashColors()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the looked-up title replaces the designer's
            // "Flash Tick Price " text.
            this.Text = Strings.Strings.Get("19847");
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
            this.lblFlshUp = new Core.CLabel();
            this.lblFlshDown = new Core.CLabel();
            this.btnColUp = new System.Windows.Forms.Button();
            this.btnColDown = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.colorDialog2 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // lblFlshUp
            // 
            this.lblFlshUp.AutoSize = true;
            this.lblFlshUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlshUp.Location = new System.Drawing.Point(12, 16);
            this.lblFlshUp.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblFlshUp.Name = "lblFlshUp";
            this.lblFlshUp.Size = new System.Drawing.Size(86, 14);
            this.lblFlshUp.TabIndex = 0;
            this.lblFlshUp.Text = "Flash Up Color";
            // 
            // lblFlshDown
            // 
            this.lblFlshDown.AutoSize = true;
            this.lblFlshDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlshDown.Location = new System.Drawing.Point(12, 50);
            this.lblFlshDown.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblFlshDown.Name = "lblFlshDown";
            this.lblFlshDown.Size = new System.Drawing.Size(103, 14);
            this.lblFlshDown.TabIndex = 1;
            this.lblFlshDown.Text = "Flash Down Color";
            // 
            // btnColUp
            // 
            this.btnColUp.Location = new System.Drawing.Point(122, 16);
            this.btnColUp.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.btnColUp.Name = "btnColUp";
            this.btnColUp.Size = new System.Drawing.Size(33, 21);
            this.btnColUp.TabIndex = 2;
            this.btnColUp.UseVisualStyleBackColor = true;
            this.btnColUp.Click += new System.EventHandler(this.btnColUp_Click);
            // 
            // btnColDown
            // 
            this.btnColDown.Location = new System.Drawing.Point(122, 46);
            this.btnColDown.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.btnColDown.Name = "btnColDown";
            this.btnColDown.Size = new System.Drawing.Size(33, 21);
            this.btnColDown.TabIndex = 3;
            this.btnColDown.UseVisualStyleBackColor = true;
            this.btnColDown.Click += new System.EventHandler(this.btnColDown_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 76);
            this.btnOk.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOk.Size = new System.Drawing.Size(70, 21);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(85, 76);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 21);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmFlashColors
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(257, 219);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnColDown);
            this.Controls.Add(this.btnColUp);
            this.Controls.Add(this.lblFlshDown);
            this.Controls.Add(this.lblFlshUp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFlashColors";
            this.Text = "Flash Tick Price ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Returns true for any argument.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }

        private const int WM_KEYUP = 0x101;

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x101 is the Windows key-up message and a WParam of 27 is the Escape virtual key.
            // The base call still runs, so the message is passed on after Close.
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == 27)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Subscribes ThemeChanged for the life of the window handle; OnHandleDestroyed removes
            // it under the same key.
            EventManager.Add("161200049", new EventManager.CommandEventHandler(ThemeChanged));
            // The buttons' BackColor holds the pending choice, so TableDefaults stays unchanged
            // until OK is pressed.
            btnColUp.BackColor = Core.Table.TableDefaults.TickUp;
            btnColDown.BackColor = Core.Table.TableDefaults.TickDown;
        }

        void ThemeChanged(object obj)
        {
            this.BackColor = Core.Table.Themes.Color1;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            EventManager.Remove("161200049", new EventManager.CommandEventHandler(ThemeChanged));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits both colours before raising the event, so listeners read the new values.
            Core.Table.TableDefaults.TickUp = btnColUp.BackColor;
            Core.Table.TableDefaults.TickDown = btnColDown.BackColor;
            Core.EventManager.Invoke("19847", "");
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnColUp_Click(object sender, EventArgs e)
        {
            // Each button has its own dialog, so each picker remembers its own last colour while
            // the form is open. Cancelling the picker leaves the button as it was.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                btnColUp.BackColor = colorDialog1.Color;
            }
        }

        private void btnColDown_Click(object sender, EventArgs e)
        {
            if (colorDialog2.ShowDialog() == DialogResult.OK)
            {
                btnColDown.BackColor = colorDialog2.Color;
            }
        }

    }
    public class Frmyrtap : WSForm
    {
        private IContainer components = null;
        private Yrtap YRT;
        /// <summary>
        /// Only SetText assigns this, and only when it gets two arguments; otherwise it stays 0.
        /// </summary>
        int token;
        public int issector = 0;
        public string indx = "";
        private const int WM_KEYUP = 257;

        public Frmyrtap()
        {
            InitializeComponent();
        }

        public Frmyrtap(int issec)
        {
            InitializeComponent();
            issector = issec;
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Frmyrtap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frmyrtap";
            this.Text = "Frmyrtap";
            this.ResumeLayout(false);

        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == 27)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        public override bool Accept(object args)
        {
            return true;
        }

        protected override void SetText()
        {
            // Args must be a string[], or the cast throws. For {"500","1"}, token becomes 500 and
            // issector becomes 1. For {"A","0","B"}, indx becomes "A", issector becomes 0 and "B"
            // is ignored. Any other length leaves the fields unchanged, and int.Parse throws on
            // non-numeric text.
            string[] strs = (string[])Args;

            if (strs == null) return;

            if (strs.Length == 2)
            {
                token = int.Parse(strs[0]);
                issector = int.Parse(strs[1]);
            }
            if (strs.Length == 3)
            {
                issector = int.Parse(strs[1]);
                indx = strs[0];
            }

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Text = Strings.Strings.Get("282");
            // Sector mode 1 uses the two-argument Yrtap constructor, and 0 also passes indx. Any
            // other issector value leaves YRT null, so the Dock line below throws.
            if (issector == 1)
            {
                YRT = new Yrtap(token, issector);
            }
            if (issector == 0)
            {
                YRT = new Yrtap(token, issector, indx);
            }
            YRT.Dock = DockStyle.Fill;
            Controls.Add(YRT);
        }
    }


    public class FrmMktGalaxy : WSForm
    {
        private IContainer components = null;

        public FrmMktGalaxy()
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmRTF";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Replaces the "FrmRTF" placeholder set in InitializeComponent.
            this.Text = Strings.Strings.Get("201913");
            // A new MktGalaxy is built on each load and docked to fill the whole client area.
            MktGalaxy GLM = new MktGalaxy();
            GLM.Dock = DockStyle.Fill;
            this.Controls.Add(GLM);
        }

        private const int WM_KEYUP = 0x101;

        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == 27)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// This Accept overrides the IEventSource overload, not the object one the other two forms
        /// override, and accepts every source.
        /// </summary>
        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }
    }   
}
