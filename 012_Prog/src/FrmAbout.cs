using System.Drawing;
using System.Windows.Forms;
using AppMain;
using Core;

namespace Prog
{
    /// <summary>
    /// The About window: the program's name, version and copyright.
    /// </summary>
    public class FrmAbout : WSForm
    {
        public FrmAbout()
        {
            Text = "About " + AppInfo.AppName;
            ClientSize = new Size(320, 120);
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = AppInfo.AppName + "\r\nVersion " + AppInfo.Version + "\r\n" + AppInfo.AppCopyright
            });
        }

        public override bool Accept(object args)
        {
            return true;
        }
    }
}
