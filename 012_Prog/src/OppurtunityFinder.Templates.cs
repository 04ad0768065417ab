/*
 * Saves, loads and deletes named screening templates for the OppurtunityFinder window, and stores
 * the control state when the window's handle is destroyed. Create and save build one
 * comma-separated line of 22 fields from the range, filter, ordering and and/or controls and pass
 * it to oppfin under its key. Selecting a template in cbotemp reads that line back by position
 * into the same controls. The field order therefore has to stay identical in btncreate_Click,
 * btnsave_Click and cbotemp_SelectedIndexChanged.
 */
using Core;
using ExData;
using Symbols;

using System;
using System.Windows.Forms;
using Strings;
using System.Collections.Generic;

namespace Prog
{
    public partial class OppurtunityFinder : WndFrame
    {
        private void btncreate_Click(object sender, EventArgs e)
        {
            // Returns at once on an empty name. If none of the three range combos gives true from
            // AsBool, a message is shown and nothing is stored.
            string key = txttemp.AsString();
            if (key.IsEmpty()) return;
            if (!cboR1.AsBool())
                if (!cboR2.AsBool())
                    if (!cboR3.AsBool())
                    {
                        DialogResult dr = ConfirmBox.Show("Default Cannot be overriden");
                        return;
                    }
            string[] w = oppfin.GetWL();
            // The list is capped at 10 templates, counted from the items GetWL returns.
            if (w.Length >= 10)
            {
                DialogResult dr = ConfirmBox.Show("10 items only");
                return;
            }

            // An existing name is left unchanged with no message, but the name box is still
            // cleared below.
            if (!oppfin.Contains(key))
            {
                // Field layout: 0 key, 1-3 range checkboxes, 4-6 range combo indexes, 7-12 from/to
                // texts, 13 exchange, 14 sectors, 15-16 ordering, 17-20 and/or radio buttons, 21
                // cboidxperf, so 22 fields in all.
                string line = key;
                line = line + "," + chkR1.Checked;
                line = line + "," + chkR2.Checked;
                line = line + "," + chkR3.Checked;
                line = line + "," + cboR1.SelectedIndex;
                line = line + "," + cboR2.SelectedIndex;
                line = line + "," + cboR3.SelectedIndex;
                line = line + "," + txtFrom1.Text;
                line = line + "," + txtTo1.Text;
                line = line + "," + txtFrom2.Text;
                line = line + "," + txtTo2.Text;
                line = line + "," + txtFrom3.Text;
                line = line + "," + txtTo3.Text;
                line = line + "," + cboExchange.SelectedIndex;
                line = line + "," + cboSectors.SelectedIndex;
                line = line + "," + cboOrderByValue.SelectedIndex;
                line = line + "," + cboOrderByType.SelectedIndex;
                line = line + "," + rboAnd.Checked;
                line = line + "," + rboAnd1.Checked;
                line = line + "," + rboOr.Checked;
                line = line + "," + rboOr1.Checked;
                line = line + "," + cboidxperf.SelectedIndex;
                oppfin.AddWLItems(key, line);
                Loadsubcbo();
                DialogResult dr = ConfirmBox.Show("'{0}' added to your Saved List.".f(key));
            }
            txttemp.Set("");
            

        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            // The selected name is upper-cased before lookup. Only an existing key is written
            // back, with the same 22-field layout as btncreate_Click.
            string key = cbotemp.GetSelected().ToUpper();

            if (oppfin.Contains(key))
            {
                string line = key;
                line = line + "," + chkR1.Checked;
                line = line + "," + chkR2.Checked;
                line = line + "," + chkR3.Checked;
                line = line + "," + cboR1.SelectedIndex;
                line = line + "," + cboR2.SelectedIndex;
                line = line + "," + cboR3.SelectedIndex;
                line = line + "," + txtFrom1.Text;
                line = line + "," + txtTo1.Text;
                line = line + "," + txtFrom2.Text;
                line = line + "," + txtTo2.Text;
                line = line + "," + txtFrom3.Text;
                line = line + "," + txtTo3.Text;
                line = line + "," + cboExchange.SelectedIndex;
                line = line + "," + cboSectors.SelectedIndex;
                line = line + "," + cboOrderByValue.SelectedIndex;
                line = line + "," + cboOrderByType.SelectedIndex;
                line = line + "," + rboAnd.Checked;
                line = line + "," + rboAnd1.Checked;
                line = line + "," + rboOr.Checked;
                line = line + "," + rboOr1.Checked;
                line = line + "," + cboidxperf.SelectedIndex;
                oppfin.AddWLItems(key, line);                
                DialogResult dr = ConfirmBox.Show("'{0}' saved.".f(key));
            }
        }

        private void cbotemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is treated as no template: save and delete are disabled and no controls are
            // loaded.
            if(cbotemp.SelectedIndex>0)
            {                
                btnsave.Enabled = true;
                btndel.Enabled = true;
            }
            else
            {
                btnsave.Enabled = false;
                btndel.Enabled = false;
                return;
            }
            string key = cbotemp.GetSelected().ToUpper();
            if (key.Len() <= 0) return;
            string value = oppfin.GetWLItems(key);
            string[] values = value.Split(',');
            {
                string[] t = values as string[];
                // A line with fewer than 22 fields is ignored. Otherwise the fields are read back
                // by index, e.g. t[13] restores cboExchange.SelectedIndex.
                if (t.Length < 22) { return; }
                chkR1.Set(t[1].As<bool>());
                chkR2.Set(t[2].As<bool>());
                chkR3.Set(t[3].As<bool>());
                // The checkbox handlers are called by hand after the values are set, so that
                // whatever they update follows the restored checkbox state.
                chkR1_CheckedChanged(null, null);
                chkR2_CheckedChanged(null, null);
                chkR3_CheckedChanged(null, null);
                cboR1.Set(t[4].As<int>());
                cboR2.Set(t[5].As<int>());
                cboR3.Set(t[6].As<int>());
                txtFrom1.Set(t[7]);
                txtTo1.Set(t[8]);
                txtFrom2.Set(t[9]);
                txtTo2.Set(t[10]);
                txtFrom3.Set(t[11]);
                txtTo3.Set(t[12]);
                cboExchange.Set(t[13].As<int>());
                cboSectors.Set(t[14].As<int>());
                cboOrderByValue.Set(t[15].As<int>());
                cboOrderByType.Set(t[16].As<int>());
                rboAnd.Set(t[17].As<bool>());
                rboAnd1.Set(t[18].As<bool>());
                rboOr.Set(t[19].As<bool>());
                rboOr1.Set(t[20].As<bool>());
                cboidxperf.Set(t[21].As<int>());
            }

        }

        private void btndel_Click(object sender, EventArgs e)
        {
            string key = cbotemp.GetSelected().ToUpper();

            if (oppfin.Contains(key))
            {
                // Deletion needs a Yes in the confirmation. The localized message is formatted
                // with a newline and the template name.
                if (ConfirmBox.Show(Strings.Strings.Get("DeleteTemplate").f("\n", key), ConfirmBox.Buttons.YesNo, ConfirmBox.Icons.Question) == DialogResult.Yes)
                {
                    oppfin.DeleteWL(key);
                    Loadsubcbo();
                }
            }
        }
        

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Checked gives a compact layout: the top panel and time label are hidden, and
            // pnlTable moves to row 0 spanning three rows. Unchecked restores top at row 0, table
            // at row 2 with span 1, and bottom at row 3.
            if (checkBox1.Checked)
            {
                tableLayoutPanel1.SetRow(pnlTable, 0);
                tlTop.Hide();
                lblTime.Hide();
                tableLayoutPanel1.SetRow(tlBottom, 2);
                tableLayoutPanel1.SetRowSpan(pnlTable, 3);
            }
            else
            {
                tlTop.Show();
                lblTime.Show();
                tableLayoutPanel1.SetRow(tlTop, 0);
                tableLayoutPanel1.SetRow(pnlTable, 2);
                tableLayoutPanel1.SetRow(tlBottom, 3);
                tableLayoutPanel1.SetRowSpan(pnlTable, 1);
            }

        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Runs before base.OnHandleDestroyed, while the controls can still be read.
            savecontrols();
            base.OnHandleDestroyed(e);
        }
        void savecontrols()
        {
            string path = @"@'Root/Windows/OppurtunityFinder'";

            // Unlike the template lines, this value uses ';' separators and the combos' selected
            // text rather than their indexes, in its own field order, and it omits the range
            // combos and cboidxperf.
            string value =
            chkR1.Checked + ";" + txtFrom1.Text + ";" + txtTo1.Text + ";" +
            chkR2.Checked + ";" + txtFrom2.Text + ";" + txtTo2.Text + ";" +
            chkR3.Checked + ";" + txtFrom3.Text + ";" + txtTo3.Text + ";" +
            rboAnd.Checked + ";" +
            rboOr.Checked + ";" +
            rboAnd1.Checked + ";" +
            rboOr1.Checked + ";" +
            cboExchange.GetSelected() + ";" +
            cboSectors.GetSelected() + ";" +
            cboOrderByValue.GetSelected() + ";" +
            cboOrderByType.GetSelected();
            Store.Insert(path, value);
        }
       


        private void cboidxperf_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
    }
}
