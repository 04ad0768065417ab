/*
 * A dialog for choosing alarm sound files, where only the alert-tone and announcement rows are
 * visible and the market-open and pre-close rows are created hidden. The form copies the four
 * paths from Sound into private fields, and its checkboxes, browse buttons and play buttons read
 * or change only those copies. Save writes the copies back to Sound, calls Sound.SaveSoundFilePath
 * and closes the form. Cancel closes it without writing anything. The background follows the theme
 * colour through EventManager until the handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Images;

namespace Core
{
    public class FrmAlarm : WSForm
    {
        private System.ComponentModel.IContainer components;    
        private CCheckBox chkMOpen;
        private CCheckBox chkAT;
        private CCheckBox chkAA;
        private CGroupBox grpOptions;
        private Button btnSoundAA;
        private Button btnSoundAT;
        private Button btnSoundMOpen;
        private Button btnPlayAA;
        private Button btnPlayAT;
        private Button btnPlayMOpen;
        private Button btnPlayMPClose;
        private Button btnSoundMPClose;
        private CCheckBox chkMPClose;
        private Button btnSave;
        private Button btnCancel;
        private OpenFileDialog opndlgSound;

        /// <summary>
        /// Working copies of the four paths. Each is cleared to an empty string when its checkbox
        /// is unticked, and Sound sees them only in btnSave_Click.
        /// </summary>
        private string _moSound;
        private string _mpcSound;
        private string _alSound;
        private string _anSound;

        public FrmAlarm()
        {
            InitializeComponent();
            this.Icon = Res.Images.AppIcon;
            this.Text = Strings.Strings.Get(Strings.Constant.AlarmSettings);
            
            btnPlayAA.Image = Images.Images.Get(ImageConstant.Play);
            btnPlayAT.Image = Images.Images.Get(ImageConstant.Play);
            btnPlayMOpen.Image = Images.Images.Get(ImageConstant.Play);
            btnPlayMPClose.Image = Images.Images.Get(ImageConstant.Play);

            this._moSound = Sound.MarketOpenSound;
            this._mpcSound = Sound.MarketPreCloseSound;
            this._alSound = Sound.AlertSound;
            this._anSound = Sound.AnnouncementSound;

            // Boxes are ticked on Load rather than here, so each tick runs its CheckedChanged
            // handler on controls that are already built.
            this.Load += new EventHandler(FrmAlarm_Load);

            EventManager.Add(Table.Themes.ThemeChanged, ThemeChanged);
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
            this.chkMOpen = new CCheckBox();
            this.chkAT = new CCheckBox();
            this.chkAA = new CCheckBox();
            this.grpOptions = new CGroupBox();
            this.btnPlayMPClose = new Button();
            this.btnSoundMPClose = new Button();
            this.chkMPClose = new CCheckBox();
            this.btnPlayAA = new Button();
            this.btnPlayAT = new Button();
            this.btnPlayMOpen = new Button();
            this.btnSoundAA = new Button();
            this.btnSoundAT = new Button();
            this.btnSoundMOpen = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.opndlgSound = new OpenFileDialog();
            this.grpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkMOpen
            // 
            this.chkMOpen.AutoSize = true;
            this.chkMOpen.Location = new System.Drawing.Point(8, 88);
            this.chkMOpen.Name = "chkMOpen";
            this.chkMOpen.Size = new System.Drawing.Size(87, 18);
            this.chkMOpen.TabIndex = 0;
            this.chkMOpen.Text = Strings.Strings.MarketOpenAlert;
            this.chkMOpen.UseVisualStyleBackColor = true;
            this.chkMOpen.Visible = false;
            this.chkMOpen.CheckedChanged += new System.EventHandler(this.chkMOpen_CheckedChanged);
            // 
            // chkAT
            // 
            this.chkAT.AutoSize = true;
            this.chkAT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkAT.Location = new System.Drawing.Point(8, 21);
            this.chkAT.Name = "chkAT";
            this.chkAT.Size = new System.Drawing.Size(111, 18);
            this.chkAT.TabIndex = 1;
            this.chkAT.Text = Strings.Strings.AlertTone;
            this.chkAT.UseVisualStyleBackColor = true;
            this.chkAT.CheckedChanged += new System.EventHandler(this.chkAT_CheckedChanged);
            // 
            // chkAA
            // 
            this.chkAA.AutoSize = true;
            this.chkAA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkAA.Location = new System.Drawing.Point(8, 46);
            this.chkAA.Name = "chkAA";
            this.chkAA.Size = new System.Drawing.Size(155, 18);
            this.chkAA.TabIndex = 2;
            this.chkAA.Text = Strings.Strings.AnnouncementAlert;
            this.chkAA.UseVisualStyleBackColor = true;
            this.chkAA.CheckedChanged += new System.EventHandler(this.chkAA_CheckedChanged);
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.btnPlayMPClose);
            this.grpOptions.Controls.Add(this.btnSoundMPClose);
            this.grpOptions.Controls.Add(this.chkMPClose);
            this.grpOptions.Controls.Add(this.btnPlayAA);
            this.grpOptions.Controls.Add(this.btnPlayAT);
            this.grpOptions.Controls.Add(this.btnPlayMOpen);
            this.grpOptions.Controls.Add(this.btnSoundAA);
            this.grpOptions.Controls.Add(this.btnSoundAT);
            this.grpOptions.Controls.Add(this.btnSoundMOpen);
            this.grpOptions.Controls.Add(this.chkAA);
            this.grpOptions.Controls.Add(this.chkAT);
            this.grpOptions.Controls.Add(this.chkMOpen);
            this.grpOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.grpOptions.Location = new System.Drawing.Point(12, 12);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Padding = new System.Windows.Forms.Padding(5);
            this.grpOptions.Size = new System.Drawing.Size(242, 71);
            this.grpOptions.TabIndex = 2;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "";
            // 
            // btnPlayMPClose
            // 
            this.btnPlayMPClose.Enabled = false;
            this.btnPlayMPClose.Location = new System.Drawing.Point(157, 107);
            this.btnPlayMPClose.Name = "btnPlayMPClose";
            this.btnPlayMPClose.Size = new System.Drawing.Size(29, 23);
            this.btnPlayMPClose.TabIndex = 11;
            this.btnPlayMPClose.Text = "";
            this.btnPlayMPClose.UseVisualStyleBackColor = true;
            this.btnPlayMPClose.Visible = false;
            this.btnPlayMPClose.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnSoundMPClose
            // 
            this.btnSoundMPClose.AutoEllipsis = true;
            this.btnSoundMPClose.Enabled = false;
            this.btnSoundMPClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnSoundMPClose.Location = new System.Drawing.Point(191, 107);
            this.btnSoundMPClose.Name = "btnSoundMPClose";
            this.btnSoundMPClose.Size = new System.Drawing.Size(29, 23);
            this.btnSoundMPClose.TabIndex = 10;
            this.btnSoundMPClose.Text = "";
            this.btnSoundMPClose.UseVisualStyleBackColor = true;
            this.btnSoundMPClose.Visible = false;
            this.btnSoundMPClose.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // chkMPClose
            // 
            this.chkMPClose.AutoSize = true;
            this.chkMPClose.Location = new System.Drawing.Point(7, 113);
            this.chkMPClose.Name = "chkMPClose";
            this.chkMPClose.Size = new System.Drawing.Size(108, 18);
            this.chkMPClose.TabIndex = 9;
            this.chkMPClose.Text = Strings.Strings.MarketPreCloseAlert;
            this.chkMPClose.UseVisualStyleBackColor = true;
            this.chkMPClose.Visible = false;
            this.chkMPClose.CheckedChanged += new System.EventHandler(this.chkMPClose_CheckedChanged);
            // 
            // btnPlayAA
            // 
            this.btnPlayAA.Enabled = false;
            this.btnPlayAA.Location = new System.Drawing.Point(173, 40);
            this.btnPlayAA.Name = "btnPlayAA";
            this.btnPlayAA.Size = new System.Drawing.Size(29, 23);
            this.btnPlayAA.TabIndex = 8;
            this.btnPlayAA.Text = "";
            this.btnPlayAA.UseVisualStyleBackColor = true;
            this.btnPlayAA.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnPlayAT
            // 
            this.btnPlayAT.Enabled = false;
            this.btnPlayAT.Location = new System.Drawing.Point(173, 15);
            this.btnPlayAT.Name = "btnPlayAT";
            this.btnPlayAT.Size = new System.Drawing.Size(29, 23);
            this.btnPlayAT.TabIndex = 7;
            this.btnPlayAT.Text = "";
            this.btnPlayAT.UseVisualStyleBackColor = true;
            this.btnPlayAT.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnPlayMOpen
            // 
            this.btnPlayMOpen.Enabled = false;
            this.btnPlayMOpen.Location = new System.Drawing.Point(157, 82);
            this.btnPlayMOpen.Name = "btnPlayMOpen";
            this.btnPlayMOpen.Size = new System.Drawing.Size(29, 23);
            this.btnPlayMOpen.TabIndex = 6;
            this.btnPlayMOpen.Text = "";
            this.btnPlayMOpen.UseVisualStyleBackColor = true;
            this.btnPlayMOpen.Visible = false;
            this.btnPlayMOpen.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnSoundAA
            // 
            this.btnSoundAA.AutoEllipsis = true;
            this.btnSoundAA.Enabled = false;
            this.btnSoundAA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnSoundAA.Location = new System.Drawing.Point(207, 40);
            this.btnSoundAA.Name = "btnSoundAA";
            this.btnSoundAA.Size = new System.Drawing.Size(29, 23);
            this.btnSoundAA.TabIndex = 5;
            this.btnSoundAA.Text = "";
            this.btnSoundAA.UseVisualStyleBackColor = true;
            this.btnSoundAA.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // btnSoundAT
            // 
            this.btnSoundAT.AutoEllipsis = true;
            this.btnSoundAT.Enabled = false;
            this.btnSoundAT.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnSoundAT.Location = new System.Drawing.Point(207, 15);
            this.btnSoundAT.Name = "btnSoundAT";
            this.btnSoundAT.Size = new System.Drawing.Size(29, 23);
            this.btnSoundAT.TabIndex = 4;
            this.btnSoundAT.Text = "";
            this.btnSoundAT.UseVisualStyleBackColor = true;
            this.btnSoundAT.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // btnSoundMOpen
            // 
            this.btnSoundMOpen.AutoEllipsis = true;
            this.btnSoundMOpen.Enabled = false;
            this.btnSoundMOpen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnSoundMOpen.Location = new System.Drawing.Point(191, 82);
            this.btnSoundMOpen.Name = "btnSoundMOpen";
            this.btnSoundMOpen.Size = new System.Drawing.Size(29, 23);
            this.btnSoundMOpen.TabIndex = 3;
            this.btnSoundMOpen.Text = "";
            this.btnSoundMOpen.UseVisualStyleBackColor = true;
            this.btnSoundMOpen.Visible = false;
            this.btnSoundMOpen.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnSave.Location = new System.Drawing.Point(43, 91);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(83, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.btnCancel.Location = new System.Drawing.Point(137, 91);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // opndlgSound
            // 
            this.opndlgSound.DefaultExt = "wav";
            this.opndlgSound.FileName = "";
            this.opndlgSound.Filter = "WAV|*.wav";
            // 
            // FrmAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 122);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "mnuAlarmsettings";
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpOptions);
            this.Text = Strings.Strings.AlarmSettings;
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Subscribed in the constructor and removed in OnHandleDestroyed.
        /// </summary>
        void ThemeChanged(object obj)
        {
            this.BackColor = Table.Themes.Color1;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(Table.Themes.ThemeChanged, ThemeChanged);

            base.OnHandleDestroyed(e);
        }

        void FrmAlarm_Load(object sender, EventArgs e)
        {
            SetCheckBoxStatus();
        }

        /// <summary>
        /// Accepts every event source.
        /// </summary>
        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }

        /// <summary>
        /// Ticks a box when its saved path is non-empty, and the tick enables that row's buttons
        /// through CheckedChanged. The hidden market rows are never ticked here.
        /// </summary>
        void SetCheckBoxStatus()
        {      
            if (!string.Equals(Sound.AlertSound, ""))
            {
                chkAT.Checked = true;
            }

            if (!string.Equals(Sound.AnnouncementSound, ""))
            {
                chkAA.Checked = true;
            }
        }     

        /// <summary>
        /// Unticking clears the working path, so ticking the box again does not bring the old path
        /// back. Without a new browse, Save stores an empty path.
        /// </summary>
        private void chkMOpen_CheckedChanged(object sender, EventArgs e)
        {
            btnPlayMOpen.Enabled = chkMOpen.Checked;
            btnSoundMOpen.Enabled = chkMOpen.Checked;

            if (!chkMOpen.Checked)
            {
                _moSound = string.Empty;
            }
        }

        private void chkAT_CheckedChanged(object sender, EventArgs e)
        {
            btnPlayAT.Enabled = chkAT.Checked;
            btnSoundAT.Enabled = chkAT.Checked;

            if (!chkAT.Checked)
            {
                _alSound = string.Empty;
            }
        }

        private void chkAA_CheckedChanged(object sender, EventArgs e)
        {
            btnPlayAA.Enabled = chkAA.Checked;
            btnSoundAA.Enabled = chkAA.Checked;

            if (!chkAA.Checked)
            {
                _anSound = string.Empty;
            }
        }

        private void chkMPClose_CheckedChanged(object sender, EventArgs e)
        {
            btnPlayMPClose.Enabled = chkMPClose.Checked;
            btnSoundMPClose.Enabled = chkMPClose.Checked;

            if (!chkMPClose.Checked)
            {
                _mpcSound = string.Empty;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// If the dialog is cancelled, path stays empty and is still passed to Common.CheckPath;
        /// when CheckPath returns false, nothing is stored.
        /// </summary>
        private void btnSound_Click(object sender, EventArgs e)
        {
            string path = string.Empty;

            if (opndlgSound.ShowDialog() == DialogResult.OK)
            {
                path = opndlgSound.FileName;
            }

            if (!Common.CheckPath(path, Strings.Strings.MakeSureSoundPathIsValid))
            {
                return;
            }

            // The button's Name chooses which path to set, so these strings must match the names
            // given in InitializeComponent.
            switch (((Button)sender).Name)
            {
                case "btnSoundMOpen":
                    this._moSound = path;
                    break;

                case "btnSoundMPClose":
                    this._mpcSound = path;
                    break;

                case "btnSoundAT":
                    this._alSound = path;
                    break;

                case "btnSoundAA":
                    this._anSound = path;
                    break;
            }
        }

        /// <summary>
        /// Uses the same Name-to-field mapping as btnSound_Click, and plays only paths that
        /// Common.CheckPath accepts.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            string path = string.Empty;

            switch (((Button)sender).Name)
            {
                case "btnPlayMOpen":
                    path = this._moSound;
                    break;

                case "btnPlayMPClose":
                    path = this._mpcSound;
                    break;

                case "btnPlayAT":
                    path = this._alSound;
                    break;

                case "btnPlayAA":
                    path = this._anSound;
                    break;
            }

            if (!Common.CheckPath(path, Strings.Strings.MakeSureSoundPathIsValid))
            {
                return;
            }

            bool b = Sound.SoundEffect(path);
        }
        

        /// <summary>
        /// All four paths are written back, including the hidden rows, which keep the values loaded
        /// in the constructor.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Sound.MarketOpenSound = this._moSound;
            Sound.MarketPreCloseSound = this._mpcSound;
            Sound.AlertSound = this._alSound;
            Sound.AnnouncementSound = this._anSound;
            Sound.SaveSoundFilePath();
            this.Close();
        }
    }
}
