/*
 * Saves a picture of a control. It copies the screen pixels under the control's client area into a
 * bitmap, asks the user for a file name and writes a PNG. Save returns false for an argument that
 * is not a control, a cancelled dialog or any exception, and true once the file is written.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace Core
{
    public class WinImage
    {
        public static bool Save(object control)
        {
            Control c = control as Control;
            if (c == null)
            {
                return false;
            }
            try
            {
                Rectangle rect = c.ClientRectangle;
                Bitmap bit = new Bitmap(rect.Width, rect.Height);
                Graphics gg = Graphics.FromImage(bit);
                // Copies from the screen, so whatever is drawn over the control at that moment is
                // captured too; the control has to be visible.
                gg.CopyFromScreen(c.PointToScreen(Point.Empty), new Point(), rect.Size);

                string filePath = GetFilePath();
                if (filePath == null || filePath == "")
                {
                    return false;
                }
                // The image is written as PNG whatever extension the chosen name has.
                bit.Save(filePath, ImageFormat.Png);
            }
            catch
            {
                return false;
            }
            return true;
        }

        private static string GetFilePath()
        {
            // Opens in the user's Pictures folder, adds the default extension when none is typed
            // and asks before overwriting. It returns an empty string on cancel.
            SaveFileDialog dlgSave = new SaveFileDialog();
            dlgSave.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dlgSave.AddExtension = true;
            dlgSave.OverwritePrompt = true;
            dlgSave.CheckPathExists = true;
            dlgSave.DefaultExt = UID.SavedImageExt;
            dlgSave.Filter = UID.SavedImageFilter;

            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                return dlgSave.FileName;
            }
            return "";
        }
    }
}
