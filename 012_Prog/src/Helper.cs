/*
 * Static helpers shared across the program: escaping commas in a string, drawing an image centred
 * in a table cell, and holding one shared FrmAllMarket reference.
 */
namespace Prog
{
    using System;
    using System.Drawing;
    using Core.Table;
    using Core;
    using DradeVel;

    public class Helper
        {
            #region Static Methods
            private static FrmAllMarket _frmAllMarket;
            public Helper()
            {
            }
            /// <summary>
            /// A null input yields an empty string, and each comma becomes %2c, its percent-encoded
            /// form, so "a,b" becomes "a%2cb".
            /// </summary>
            public static string ReplaceCommas(string origString)
            {
                if (origString == null)
                    {
                        return "";
                    }
                return origString.Replace(",", "%2c");
            }
            public static void CellDrawImage(Graphics g, Rectangle rect, Image img, PaintCellArgs e)
            {
                if (null == g || Rectangle.Empty == rect || (null == img))
                    {
                        return;
                    }

                Rectangle bounds = rect;
                // Integer division centres the image: a 100-wide cell with a 20-wide image places
                // it 40 pixels in, while an image larger than the cell gets a negative offset and
                // spills past the edges.
                bounds.X = rect.X + (rect.Width - img.Width) / 2;
                bounds.Y = rect.Y + (rect.Height - img.Height) / 2;
                bounds.Width = img.Width;
                bounds.Height = img.Height;
                g.DrawImage(img, bounds);
            }
            public static FrmAllMarket CurrentFrmAllMarketInstance
            {
                get
                {
                    return _frmAllMarket;
                }
                set
                {
                    _frmAllMarket = value;
                }
            }
            #endregion
    }
}
