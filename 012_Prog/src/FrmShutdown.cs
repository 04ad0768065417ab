using System.Drawing;
using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// The small window shown while the program closes down (logout, saving settings).
    /// </summary>
    public class FrmShutdown : Form
    {
        public FrmShutdown()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ClientSize = new Size(260, 60);
            Icon = Images.Images.AppIcon;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Shutting down..."
            });
        }
    }
}
