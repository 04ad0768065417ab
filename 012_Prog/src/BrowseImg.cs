using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// The home page's picture pane: shows a picture file the user browses to (a click on the
    /// pane opens the file dialog) and keeps its path in the store, so the same picture shows
    /// on the next start.
    /// </summary>
    public class BrowseImg : UserControl
    {
        private const string StoreKey = "BrowseImg";
        private readonly PictureBox _pic;

        public BrowseImg()
        {
            _pic = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand };
            _pic.Click += OnPictureClick;
            Controls.Add(_pic);
            ShowImage(Core.Store.Get(StoreKey));
        }

        private void OnPictureClick(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                if (ShowImage(dlg.FileName)) Core.Store.Insert(StoreKey, dlg.FileName);
            }
        }

        /// <summary>
        /// Loads the picture through a copy in memory, so the file stays free; a missing or
        /// unreadable file leaves the pane as it was.
        /// </summary>
        private bool ShowImage(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return false;
            try
            {
                var old = _pic.Image;
                _pic.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
                if (old != null) old.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, "BrowseImg");
                return false;
            }
        }
    }
}
