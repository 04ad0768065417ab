using System;
using System.Drawing;
using System.Windows.Forms;

namespace Core.Table
{
    /// <summary>
    /// Table look dialog: the header and item fonts and the item, header and header back colours
    /// of a TableManager. The manager given to Show is edited in place, and only when the user
    /// confirms with OK.
    /// </summary>
    public class Customize : Form
    {
        private Font _headerFont;
        private Font _itemsFont;
        private readonly Label lblHeader = new Label();
        private readonly Label lblItems = new Label();
        private readonly Button btnHeaderFont = new Button();
        private readonly Button btnItemsFont = new Button();
        private readonly Label lblItemsColor = new Label();
        private readonly Label lblHeaderColor = new Label();
        private readonly Label lblHeaderBackColor = new Label();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public Customize()
        {
            Text = Strings.Strings.Get("Customize");
            Icon = Core.Res.Images.AppIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 200);

            AddRow(lblHeader, btnHeaderFont, "Header Font", 10);
            AddRow(lblItems, btnItemsFont, "Items Font", 40);
            AddSwatch(lblItemsColor, "Items Color", 75);
            AddSwatch(lblHeaderColor, "Header Color", 100);
            AddSwatch(lblHeaderBackColor, "Header Back Color", 125);

            btnOK.Text = Strings.Strings.Get("OK");
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(130, 165, 75, 25);
            btnCancel.Text = Strings.Strings.Get("Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(215, 165, 75, 25);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            btnHeaderFont.Click += delegate { _headerFont = ChooseFont(_headerFont, lblHeader); };
            btnItemsFont.Click += delegate { _itemsFont = ChooseFont(_itemsFont, lblItems); };
        }

        private void AddRow(Label lbl, Button btn, string key, int y)
        {
            lbl.SetBounds(10, y, 190, 25);
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            string text = Strings.Strings.Get(key);
            btn.Text = text.Length > 0 ? text : key;
            btn.SetBounds(210, y, 80, 25);
            Controls.Add(lbl);
            Controls.Add(btn);
        }

        private void AddSwatch(Label swatch, string key, int y)
        {
            Label caption = new Label();
            string text = Strings.Strings.Get(key);
            caption.Text = text.Length > 0 ? text : key;
            caption.SetBounds(10, y, 190, 20);
            swatch.BorderStyle = BorderStyle.FixedSingle;
            swatch.SetBounds(210, y, 80, 20);
            swatch.Cursor = Cursors.Hand;
            swatch.Click += delegate
            {
                ColorDialog dlg = new ColorDialog();
                dlg.AllowFullOpen = true;
                dlg.Color = swatch.BackColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    swatch.BackColor = dlg.Color;
            };
            Controls.Add(caption);
            Controls.Add(swatch);
        }

        private Font ChooseFont(Font current, Label shown)
        {
            FontDialog dlg = new FontDialog();
            dlg.Font = current;
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return current;
            ShowFont(shown, dlg.Font);
            return dlg.Font;
        }

        private static void ShowFont(Label lbl, Font f)
        {
            if (f == null)
                return;
            lbl.Font = f;
            lbl.Text = f.Name + ", " + f.SizeInPoints;
        }

        /// <summary>
        /// Shows the dialog filled from tm; on OK the chosen fonts and colours are written back
        /// to tm.
        /// </summary>
        public void Show(TableManager tm)
        {
            _headerFont = tm.HeaderFont;
            _itemsFont = tm.ItemsFont;
            ShowFont(lblHeader, _headerFont);
            ShowFont(lblItems, _itemsFont);
            lblItemsColor.BackColor = tm.ItemsColor;
            lblHeaderColor.BackColor = tm.HeaderColor;
            lblHeaderBackColor.BackColor = tm.HeaderBackColor;
            if (ShowDialog() != DialogResult.OK)
                return;
            tm.HeaderFont = _headerFont;
            tm.ItemsFont = _itemsFont;
            tm.ItemsColor = lblItemsColor.BackColor;
            tm.HeaderColor = lblHeaderColor.BackColor;
            tm.HeaderBackColor = lblHeaderBackColor.BackColor;
        }
    }
}
