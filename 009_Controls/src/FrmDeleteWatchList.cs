/*
 * A fixed-size dialog that lists the watch lists from WList.GetWL and deletes the selected one
 * after a yes/no confirmation. On load it fills the list box and enables the delete button only
 * when there is at least one entry. On delete it first stores the chosen name in a static field
 * read through DeleteWatchListName. It then raises an EventManager event, removes the watch list
 * and its table structure by that name, and reloads the list box. Pressing Escape closes the form
 * from any focused control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Core.Res;
using Strings;
using AppLogs;
using WL;
using Core.Table;
using System.Drawing;

namespace Controls
{
    public partial class FrmDeleteWatchList : WSForm
    {
        public FrmDeleteWatchList()
        {
            InitializeComponent();
            SetTexts();
        }
        const int WM_KEYUP = 0x101;
        private static string deleteWLName = "";
        /// <summary>
        /// Runs before child controls get the key, so Escape closes the dialog even while the list
        /// box has focus; the message is still passed on to the base handler afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        void SetTexts()
        {
            // Returns early if the designer controls are not yet created, since the button text
            // cannot be set then.
            if (btnDelete == null)
            {
                return;
            }
            this.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(29436));
            this.Icon = Core.Res.Images.AppIcon;
            this.btnDelete.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(29467));


        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The button starts disabled in the designer and is enabled only here, so an empty
            // list leaves nothing to delete; selecting index 0 makes wsList.Text the first name.
            wsList.Items.AddRange(WList.GetWL());
            if (wsList.Items.Count > 0)
            {

                btnDelete.Enabled = true;
                wsList.SelectedIndex = 0;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConfirmBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(29480)) + ViewProvider.QuoteMenuItem(29513) + wsList.Text, ConfirmBox.Buttons.YesNo, ConfirmBox.Icons.Question) == DialogResult.Yes)
                {
                    // With one entry left, this delete empties the list, so the button is disabled
                    // ahead of the reload.
                    switch (wsList.Items.Count)
                    {
                        case 1:
                            btnDelete.Enabled = false;
                            break;
                    }

                    // The name must be stored before the event is raised, so anything reading
                    // DeleteWatchListName during the event sees the list being deleted; the same
                    // value then drives DeleteWL and RemoveTableStructure.
                    deleteWLName = wsList.Text;
                    EventManager.Invoke(ViewProvider.QuoteMenuItem(29530), null);

                    WList.DeleteWL(DeleteWatchListName);
                    TableManagers.RemoveTableStructure(DeleteWatchListName);


                    // Clearing before AddRange keeps old names from being listed twice after the
                    // reload.
                    wsList.Items.Clear();

                    wsList.Items.AddRange(WList.GetWL());
                    if (wsList.Items.Count > 0)
                    {
                        wsList.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in confirmation, deletion or reload are logged and not rethrown, so the
                // dialog stays open.
                Logs.Write(ex);
            }

        }

        /// <summary>
        /// Static, so the value is shared by all instances and keeps the last deleted name after
        /// the dialog closes; other code can also overwrite it through the setter.
        /// </summary>
        public static string DeleteWatchListName
        {
            get
            {
                return deleteWLName;
            }
            set
            {
                deleteWLName = value;
            }
        }

    }
}
