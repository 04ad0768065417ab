/*
 * Lets the user pick the table item font and colour in a font dialog that starts with the current
 * font. On OK, both are stored in TableDefaults and TableManagers.Update is called; on cancel
 * nothing changes.
 */
using System.Windows.Forms;
using System.Drawing;
using Core;
using Core.Table;

namespace Controls
{
    public class GlobalFontSettings
    {

        public GlobalFontSettings()
        {
        }


        public static void CustomizeFont()
        {
            FontDialog fd = new FontDialog()
            {
                FontMustExist = true,
                ShowColor = true,
            };
            fd.Font = TableDefaults.ItemsFont;

            DialogResult dr = fd.ShowDialog();
            if (dr != DialogResult.OK)
                return;
            TableDefaults.ItemsFont = fd.Font;
            TableDefaults.ForeColor = fd.Color;
            TableManagers.Update();
        }

    }
}
