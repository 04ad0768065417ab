/*
 * Hosts a Setkwords control in a small fixed-size dialog centered on screen, titled with the
 * string-table entry "S343" and showing the application icon.
 */
using Strings;
using System.Drawing;
using System.Windows.Forms;

namespace Anns
{
    public class SetKeyword : Core.WSForm
    {
        private System.ComponentModel.IContainer components;

        public SetKeyword()
        {
            InitializeComponent();

            Setkwords setkws = new Setkwords();

            this.Text = Strings.Strings.Get("S343");
            this.Icon = Core.Res.Images.AppIcon;

            this.Controls.Add(setkws);
        }

        #region mCode
        /// <summary>
        /// Releases the designer components, if any, before the base form disposes itself.
        /// </summary>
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(285, 104);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetKeyword";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SetKeyword";
            this.ResumeLayout(false);
        }

        #endregion
    }

}
