/*
 * Shows eleven rows, each made of a check box, a numeric text box and a clickable color swatch,
 * and turns the checked rows into FibonacciRetacementData items for a Chart. The constructor
 * builds the controls, then LoadData overlays the settings saved in Store. SetText takes the
 * target Chart from Args. On save, btnSave_Click checks the texts, collects the checked rows, has
 * the chart draw them, writes all eleven rows back through SaveData and closes the form. SaveData
 * and LoadData share one text format: rows joined by one separator, and four columns per row
 * (checked, fixed position 0–10, text, color) joined by another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Core;

namespace Charting.Graph
{
    public class FrmFibonacciRetSet : WSForm
    {
        /// <summary>
        /// Set only by SetText from Args; btnSave_Click calls DrawFibonacciRetracement on it, so it
        /// must be assigned before Save is clicked.
        /// </summary>
        private Chart _chart;
        private IContainer components;
        private CTableLayoutPanel tableLayoutPanel1;
        private CCheckBox chkval1;
        private CCheckBox chkval2;
        private CCheckBox chkval3;
        private CCheckBox chkval4;
        private CCheckBox chkval5;
        private CCheckBox chkval6;
        private CCheckBox chkval7;
        private InputPrice txtval1;
        private InputPrice txtval2;
        private InputPrice txtval3;
        private InputPrice txtval4;
        private InputPrice txtval5;
        private InputPrice txtval6;
        private InputPrice txtval7;
        private CCheckBox chkval8;
        private CCheckBox chkval9;
        private CCheckBox chkval10;
        private InputPrice txtval8;
        private InputPrice txtval9;
        private InputPrice txtval10;
        private Label lblColor1;
        private Label lblColor2;
        private Label lblColor3;
        private Label lblColor4;
        private Label lblColor5;
        private Label lblColor6;
        private Label lblColor7;
        private Label lblColor8;
        private Label lblColor9;
        private Label lblColor10;
        private Button btnSave;
        private Button btnCancel;
        private ColorDialog colorDialog1;
        private Label label1;
        private InputPrice txtval11;
        private CCheckBox chkval11;
        private Label lblColor11;
        private CFlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Filled by btnSave_Click with one entry per checked row and passed whole to the chart
        /// before the form closes.
        /// </summary>
        readonly List<FibonacciRetacementData> _fiboList = new List<FibonacciRetacementData>();

        /// <summary>
        /// InitializeComponent must run first because LoadData writes into the controls it creates;
        /// the designer defaults stay in effect only when nothing is stored.
        /// </summary>
        public FrmFibonacciRetSet()
        {
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// Reads the stored settings string and turns each record back into a row's check state,
        /// text and swatch color; with nothing stored, every control keeps its designer value.
        /// </summary>
        private void LoadData()
        {
            var xml = Store.Get(Language.Understood(2432));
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }
            CCheckBox[] chks =
            {
                chkval1,
                chkval2,
                chkval3,
                chkval4,
                chkval5,
                chkval6,
                chkval7,
                chkval8,
                chkval9,
                chkval10,
                chkval11
            };
            // Clears every box first so that only rows stored as checked end up checked; rows
            // stored unchecked keep their designer text and color, because the loop below skips
            // them.
            foreach (CCheckBox chk in chks)
                chk.Checked = false;

            // Each row is then split into columns with a second separator; rows with fewer than
            // four columns, such as a trailing empty piece, are skipped.
            var rows = xml.Split(new[] { Language.Understood(1994) }, StringSplitOptions.None);
            string[] cols;
            foreach (string row in rows)
            {
                cols = row.Split(new[] { Language.Understood(945) }, StringSplitOptions.None);
                if (cols.Length < 4)
                {
                    continue;
                }

                // Convert.ToBoolean and Convert.ToInt32 throw on text they cannot parse, so a
                // malformed stored value stops the load partway through.
                if (Convert.ToBoolean(cols[0].Trim()))
                {
                    // Column 1 is the row's fixed position, where 0 maps to chkval1 and 10 maps to
                    // chkval11, matching the numbers SaveData writes. Any other position is
                    // ignored by the switch. Column 3 must parse as an Int32 so Color.FromArgb can
                    // rebuild the swatch color.
                    int idx = Convert.ToInt32(cols[1].Trim());
                    int r = Convert.ToInt32(cols[3].Trim());
                    switch (idx)
                    {
                        case 0:
                            chkval1.Checked = true;
                            txtval1.Text = cols[2].Trim();
                            lblColor1.BackColor = Color.FromArgb(r);
                            break;
                        case 1:
                            chkval2.Checked = true;
                            txtval2.Text = cols[2].Trim();
                            lblColor2.BackColor = Color.FromArgb(r);
                            break;
                        case 2:
                            chkval3.Checked = true;
                            txtval3.Text = cols[2].Trim();
                            lblColor3.BackColor = Color.FromArgb(r);
                            break;
                        case 3:
                            chkval4.Checked = true;
                            txtval4.Text = cols[2].Trim();
                            lblColor4.BackColor = Color.FromArgb(r);
                            break;
                        case 4:
                            chkval5.Checked = true;
                            txtval5.Text = cols[2].Trim();
                            lblColor5.BackColor = Color.FromArgb(r);
                            break;
                        case 5:
                            chkval6.Checked = true;
                            txtval6.Text = cols[2].Trim();
                            lblColor6.BackColor = Color.FromArgb(r);
                            break;
                        case 6:
                            chkval7.Checked = true;
                            txtval7.Text = cols[2].Trim();
                            lblColor7.BackColor = Color.FromArgb(r);
                            break;
                        case 7:
                            chkval8.Checked = true;
                            txtval8.Text = cols[2].Trim();
                            lblColor8.BackColor = Color.FromArgb(r);
                            break;
                        case 8:
                            chkval9.Checked = true;
                            txtval9.Text = cols[2].Trim();
                            lblColor9.BackColor = Color.FromArgb(r);
                            break;
                        case 9:
                            chkval10.Checked = true;
                            txtval10.Text = cols[2].Trim();
                            lblColor10.BackColor = Color.FromArgb(r);
                            break;
                        case 10:
                            chkval11.Checked = true;
                            txtval11.Text = cols[2].Trim();
                            lblColor11.BackColor = Color.FromArgb(r);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs through the WSForm base and keeps the Chart passed in Args; a null Args leaves
        /// _chart unchanged.
        /// </summary>
        protected override void SetText()
        {
            var arg = Args;
            if (arg != null)
            {
                _chart = (Chart)arg;
            }
        }

        /// <summary>
        /// Changes the swatch only when the dialog returns OK, so cancelling keeps the previous
        /// color. colorDialog1 is shared by all eleven swatches.
        /// </summary>
        private void SetColor(Label label)
        {
            DialogResult r = colorDialog1.ShowDialog();
            if (r != DialogResult.OK)
            {
                return;
            }
            label.BackColor = colorDialog1.Color;
        }

        private void lblColor1_Click(object sender, EventArgs e)
        {
            SetColor(lblColor1);
        }

        private void lblColor2_Click(object sender, EventArgs e)
        {
            SetColor(lblColor2);
        }

        private void lblColor3_Click(object sender, EventArgs e)
        {
            SetColor(lblColor3);
        }

        private void lblColor4_Click(object sender, EventArgs e)
        {
            SetColor(lblColor4);
        }

        private void lblColor5_Click(object sender, EventArgs e)
        {
            SetColor(lblColor5);
        }

        private void lblColor6_Click(object sender, EventArgs e)
        {
            SetColor(lblColor6);
        }

        private void lblColor7_Click(object sender, EventArgs e)
        {
            SetColor(lblColor7);
        }

        private void lblColor8_Click(object sender, EventArgs e)
        {
            SetColor(lblColor8);
        }

        private void lblColor9_Click(object sender, EventArgs e)
        {
            SetColor(lblColor9);
        }

        private void lblColor10_Click(object sender, EventArgs e)
        {
            SetColor(lblColor10);
        }

        private void lblColor11_Click(object sender, EventArgs e)
        {
            SetColor(lblColor11);
        }

        /// <summary>
        /// Clicking Save goes through this order: validate, build the list, draw on _chart, persist
        /// with SaveData, then close.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            InputPrice[] txts =
            {
                txtval1,
                txtval2,
                txtval3,
                txtval4,
                txtval5,
                txtval6,
                txtval7,
                txtval8,
                txtval9,
                txtval10,
                txtval11
            };

            // All eleven boxes must hold text, including those in unchecked rows. Otherwise an
            // error box is shown and the method returns whatever button the user presses, so
            // nothing is drawn or saved.
            if (txts.Any(it => string.IsNullOrEmpty(it.Text)))
            {
                ConfirmBox.Show(Language.Understood(25259), ConfirmBox.Buttons.OkCancel, ConfirmBox.Icons.Error);
                return;
            }

            // Rows are walked from chkval11 down to chkval1, and each checked row takes the next
            // index, so indexes are dense and reversed. For example, with only rows 1, 2 and 10
            // checked, row 10 gets 0, row 2 gets 1 and row 1 gets 2. These indexes differ from the
            // fixed positions that SaveData stores. A text that fails double.TryParse gives a
            // value of 0.
            int idx = -1;
            double value;
            if (chkval11.Checked)
            {
                idx++;
                double.TryParse(txtval11.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor11.BackColor)));
            }
            if (chkval10.Checked)
            {
                idx++;
                double.TryParse(txtval10.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor10.BackColor)));
            }
            if (chkval9.Checked)
            {
                idx++;
                double.TryParse(txtval9.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor9.BackColor)));
            }
            if (chkval8.Checked)
            {
                idx++;
                double.TryParse(txtval8.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor8.BackColor)));
            }
            if (chkval7.Checked)
            {
                idx++;
                double.TryParse(txtval7.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor7.BackColor)));
            }
            if (chkval6.Checked)
            {
                idx++;
                double.TryParse(txtval6.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor6.BackColor)));
            }
            if (chkval5.Checked)
            {
                idx++;
                double.TryParse(txtval5.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor5.BackColor)));
            }
            if (chkval4.Checked)
            {
                idx++;
                double.TryParse(txtval4.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor4.BackColor)));
            }
            if (chkval3.Checked)
            {
                idx++;
                double.TryParse(txtval3.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor3.BackColor)));
            }
            if (chkval2.Checked)
            {
                idx++;
                double.TryParse(txtval2.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor2.BackColor)));
            }
            if (chkval1.Checked)
            {
                idx++;
                double.TryParse(txtval1.Text.Trim(), out value);
                _fiboList.Add(new FibonacciRetacementData(idx, value, ConvertColor.Convert(lblColor1.BackColor)));
            }

            // The chart draws before the settings are saved, so an exception while drawing means
            // nothing is written to Store.
            _chart.DrawFibonacciRetracement(_fiboList);
            SaveData();
            Close();
        }

        /// <summary>
        /// Overwrites the single Store key that LoadData reads, always writing all eleven rows,
        /// checked or not, from row 11 down to row 1. Each row holds its check state, its fixed
        /// position (10 down to 0), its trimmed text and ConvertColor's form of its swatch color.
        /// </summary>
        private void SaveData()
        {
            var xKey = Language.Understood(2432);
            // Rows are joined by the row separator with no separator after the last one. LoadData
            // matches records by the position column, so their order here does not matter when
            // they are read back.
            string xml = string.Concat(chkval11.Checked, Language.Understood(945), 10, Language.Understood(945), txtval11.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor11.BackColor), Language.Understood(1994),
                chkval10.Checked, Language.Understood(945), 9, Language.Understood(945), txtval10.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor10.BackColor), Language.Understood(1994),
                chkval9.Checked, Language.Understood(945), 8, Language.Understood(945), txtval9.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor9.BackColor), Language.Understood(1994),
                chkval8.Checked, Language.Understood(945), 7, Language.Understood(945), txtval8.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor8.BackColor), Language.Understood(1994),
                chkval7.Checked, Language.Understood(945), 6, Language.Understood(945), txtval7.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor7.BackColor), Language.Understood(1994),
                chkval6.Checked, Language.Understood(945), 5, Language.Understood(945), txtval6.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor6.BackColor), Language.Understood(1994),
                chkval5.Checked, Language.Understood(945), 4, Language.Understood(945), txtval5.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor5.BackColor), Language.Understood(1994),
                chkval4.Checked, Language.Understood(945), 3, Language.Understood(945), txtval4.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor4.BackColor), Language.Understood(1994),
                chkval3.Checked, Language.Understood(945), 2, Language.Understood(945), txtval3.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor3.BackColor), Language.Understood(1994),
                chkval2.Checked, Language.Understood(945), 1, Language.Understood(945), txtval2.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor2.BackColor), Language.Understood(1994),
                chkval1.Checked, Language.Understood(945), 0, Language.Understood(945), txtval1.Text.Trim(), Language.Understood(945),
                ConvertColor.Convert(lblColor1.BackColor));
            Store.Insert(xKey, xml);
        }

        /// <summary>
        /// Closes without drawing or saving, so any color or text edits are lost.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release the rest.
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

        /// <summary>
        /// Designer layout: a 3-column table of 20, 80 and 50 pixels with 14 rows. Row 0 is the
        /// heading, rows 1–11 hold the eleven check, text and swatch rows, row 12 is an 8-pixel
        /// spacer and row 13 holds the buttons. By default rows 1–6 and 10 are checked. The button
        /// panel flows right to left, so btnCancel, which is added first, sits to the right of
        /// btnSave.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new CTableLayoutPanel();
            chkval1 = new CCheckBox();
            chkval2 = new CCheckBox();
            chkval3 = new CCheckBox();
            chkval4 = new CCheckBox();
            chkval5 = new CCheckBox();
            txtval1 = new InputPrice();
            txtval2 = new InputPrice();
            txtval3 = new InputPrice();
            txtval4 = new InputPrice();
            txtval5 = new InputPrice();
            lblColor1 = new Label();
            lblColor2 = new Label();
            lblColor3 = new Label();
            lblColor4 = new Label();
            lblColor5 = new Label();
            label1 = new Label();
            chkval6 = new CCheckBox();
            chkval7 = new CCheckBox();
            chkval8 = new CCheckBox();
            chkval9 = new CCheckBox();
            chkval10 = new CCheckBox();
            txtval6 = new InputPrice();
            txtval7 = new InputPrice();
            txtval8 = new InputPrice();
            txtval9 = new InputPrice();
            txtval10 = new InputPrice();
            txtval11 = new InputPrice();
            chkval11 = new CCheckBox();
            lblColor6 = new Label();
            lblColor7 = new Label();
            lblColor8 = new Label();
            lblColor9 = new Label();
            lblColor10 = new Label();
            lblColor11 = new Label();
            flowLayoutPanel1 = new CFlowLayoutPanel();
            btnCancel = new Button();
            btnSave = new Button();
            colorDialog1 = new ColorDialog();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel1.Controls.Add(chkval1, 0, 1);
            tableLayoutPanel1.Controls.Add(chkval2, 0, 2);
            tableLayoutPanel1.Controls.Add(chkval3, 0, 3);
            tableLayoutPanel1.Controls.Add(chkval4, 0, 4);
            tableLayoutPanel1.Controls.Add(chkval5, 0, 5);
            tableLayoutPanel1.Controls.Add(txtval1, 1, 1);
            tableLayoutPanel1.Controls.Add(txtval2, 1, 2);
            tableLayoutPanel1.Controls.Add(txtval3, 1, 3);
            tableLayoutPanel1.Controls.Add(txtval4, 1, 4);
            tableLayoutPanel1.Controls.Add(txtval5, 1, 5);
            tableLayoutPanel1.Controls.Add(lblColor1, 2, 1);
            tableLayoutPanel1.Controls.Add(lblColor2, 2, 2);
            tableLayoutPanel1.Controls.Add(lblColor3, 2, 3);
            tableLayoutPanel1.Controls.Add(lblColor4, 2, 4);
            tableLayoutPanel1.Controls.Add(lblColor5, 2, 5);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(chkval6, 0, 6);
            tableLayoutPanel1.Controls.Add(chkval7, 0, 7);
            tableLayoutPanel1.Controls.Add(chkval8, 0, 8);
            tableLayoutPanel1.Controls.Add(chkval9, 0, 9);
            tableLayoutPanel1.Controls.Add(chkval10, 0, 10);
            tableLayoutPanel1.Controls.Add(txtval6, 1, 6);
            tableLayoutPanel1.Controls.Add(txtval7, 1, 7);
            tableLayoutPanel1.Controls.Add(txtval8, 1, 8);
            tableLayoutPanel1.Controls.Add(txtval9, 1, 9);
            tableLayoutPanel1.Controls.Add(txtval10, 1, 10);
            tableLayoutPanel1.Controls.Add(txtval11, 1, 11);
            tableLayoutPanel1.Controls.Add(chkval11, 0, 11);
            tableLayoutPanel1.Controls.Add(lblColor6, 2, 6);
            tableLayoutPanel1.Controls.Add(lblColor7, 2, 7);
            tableLayoutPanel1.Controls.Add(lblColor8, 2, 8);
            tableLayoutPanel1.Controls.Add(lblColor9, 2, 9);
            tableLayoutPanel1.Controls.Add(lblColor10, 2, 10);
            tableLayoutPanel1.Controls.Add(lblColor11, 2, 11);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 13);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Font = new Font(Language.Understood(1), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = Language.Understood(550);
            tableLayoutPanel1.RowCount = 14;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel1.Size = new Size(148, 336);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // chkval1
            // 
            chkval1.Anchor = AnchorStyles.Left;
            chkval1.AutoSize = true;
            chkval1.Checked = true;
            chkval1.CheckState = CheckState.Checked;
            chkval1.Location = new Point(3, 30);
            chkval1.Name = Language.Understood(25304);
            chkval1.Size = new Size(14, 14);
            chkval1.TabIndex = 1;
            chkval1.UseVisualStyleBackColor = true;
            // 
            // chkval2
            // 
            chkval2.Anchor = AnchorStyles.Left;
            chkval2.AutoSize = true;
            chkval2.Checked = true;
            chkval2.CheckState = CheckState.Checked;
            chkval2.Location = new Point(3, 55);
            chkval2.Name = Language.Understood(25319);
            chkval2.Size = new Size(14, 14);
            chkval2.TabIndex = 2;
            chkval2.UseVisualStyleBackColor = true;
            // 
            // chkval3
            // 
            chkval3.Anchor = AnchorStyles.Left;
            chkval3.AutoSize = true;
            chkval3.Checked = true;
            chkval3.CheckState = CheckState.Checked;
            chkval3.Location = new Point(3, 80);
            chkval3.Name = Language.Understood(25334);
            chkval3.Size = new Size(14, 14);
            chkval3.TabIndex = 3;
            chkval3.UseVisualStyleBackColor = true;
            // 
            // chkval4
            // 
            chkval4.Anchor = AnchorStyles.Left;
            chkval4.AutoSize = true;
            chkval4.Checked = true;
            chkval4.CheckState = CheckState.Checked;
            chkval4.Location = new Point(3, 105);
            chkval4.Name = Language.Understood(25349);
            chkval4.Size = new Size(14, 14);
            chkval4.TabIndex = 4;
            chkval4.UseVisualStyleBackColor = true;
            // 
            // chkval5
            // 
            chkval5.Anchor = AnchorStyles.Left;
            chkval5.AutoSize = true;
            chkval5.Checked = true;
            chkval5.CheckState = CheckState.Checked;
            chkval5.Location = new Point(3, 130);
            chkval5.Name = Language.Understood(25364);
            chkval5.Size = new Size(14, 14);
            chkval5.TabIndex = 5;
            chkval5.UseVisualStyleBackColor = true;
            // 
            // txtval1
            // 
            txtval1.Location = new Point(23, 28);
            txtval1.MaxLength = 10;
            txtval1.Name = Language.Understood(25379);
            txtval1.Size = new Size(60, 20);
            txtval1.TabIndex = 12;
            txtval1.Text = Language.Understood(538);
            txtval1.TextAlign = HorizontalAlignment.Right;
            // 
            // txtval2
            // 
            txtval2.Location = new Point(23, 53);
            txtval2.MaxLength = 10;
            txtval2.Name = Language.Understood(25394);
            txtval2.Size = new Size(60, 20);
            txtval2.TabIndex = 13;
            txtval2.Text = Language.Understood(25409);
            txtval2.TextAlign = HorizontalAlignment.Right;
            // 
            // txtval3
            // 
            txtval3.Location = new Point(23, 78);
            txtval3.MaxLength = 10;
            txtval3.Name = Language.Understood(25418);
            txtval3.Size = new Size(60, 20);
            txtval3.TabIndex = 14;
            txtval3.Text = Language.Understood(25433);
            txtval3.TextAlign = HorizontalAlignment.Right;
            // 
            // txtval4
            // 
            txtval4.Location = new Point(23, 103);
            txtval4.MaxLength = 10;
            txtval4.Name = Language.Understood(25442);
            txtval4.Size = new Size(60, 20);
            txtval4.TabIndex = 15;
            txtval4.Text = Language.Understood(25457);
            txtval4.TextAlign = HorizontalAlignment.Right;
            // 
            // txtval5
            // 
            txtval5.Location = new Point(23, 128);
            txtval5.MaxLength = 10;
            txtval5.Name = Language.Understood(25462);
            txtval5.Size = new Size(60, 20);
            txtval5.TabIndex = 16;
            txtval5.Text = Language.Understood(25477);
            txtval5.TextAlign = HorizontalAlignment.Right;
            // 
            // lblColor1
            // 
            lblColor1.Anchor = AnchorStyles.Left;
            lblColor1.BackColor = Color.Red;
            lblColor1.Location = new Point(103, 30);
            lblColor1.Margin = new Padding(3);
            lblColor1.Name = Language.Understood(25486);
            lblColor1.Size = new Size(20, 14);
            lblColor1.TabIndex = 23;
            lblColor1.Click += lblColor1_Click;
            // 
            // lblColor2
            // 
            lblColor2.Anchor = AnchorStyles.Left;
            lblColor2.BackColor = Color.Blue;
            lblColor2.Location = new Point(103, 55);
            lblColor2.Margin = new Padding(3);
            lblColor2.Name = Language.Understood(25505);
            lblColor2.Size = new Size(20, 14);
            lblColor2.TabIndex = 24;
            lblColor2.Click += lblColor2_Click;
            // 
            // lblColor3
            // 
            lblColor3.Anchor = AnchorStyles.Left;
            lblColor3.BackColor = Color.Lime;
            lblColor3.Location = new Point(103, 80);
            lblColor3.Margin = new Padding(3);
            lblColor3.Name = Language.Understood(25524);
            lblColor3.Size = new Size(20, 14);
            lblColor3.TabIndex = 25;
            lblColor3.Click += lblColor3_Click;
            // 
            // lblColor4
            // 
            lblColor4.Anchor = AnchorStyles.Left;
            lblColor4.BackColor = Color.DarkOrange;
            lblColor4.Location = new Point(103, 105);
            lblColor4.Margin = new Padding(3);
            lblColor4.Name = Language.Understood(25543);
            lblColor4.Size = new Size(20, 14);
            lblColor4.TabIndex = 26;
            lblColor4.Click += lblColor4_Click;
            // 
            // lblColor5
            // 
            lblColor5.Anchor = AnchorStyles.Left;
            lblColor5.BackColor = Color.DarkRed;
            lblColor5.Location = new Point(103, 130);
            lblColor5.Margin = new Padding(3);
            lblColor5.Name = Language.Understood(25562);
            lblColor5.Size = new Size(20, 14);
            lblColor5.TabIndex = 27;
            lblColor5.Click += lblColor5_Click;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            tableLayoutPanel1.SetColumnSpan(label1, 3);
            label1.Location = new Point(3, 6);
            label1.Name = Language.Understood(22670);
            label1.Size = new Size(144, 13);
            label1.TabIndex = 32;
            label1.Text = Language.Understood(25581);
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkval6
            // 
            chkval6.Anchor = AnchorStyles.Left;
            chkval6.AutoSize = true;
            chkval6.Checked = true;
            chkval6.CheckState = CheckState.Checked;
            chkval6.Location = new Point(3, 155);
            chkval6.Name = Language.Understood(25636);
            chkval6.Size = new Size(14, 14);
            chkval6.TabIndex = 6;
            chkval6.UseVisualStyleBackColor = true;
            // 
            // chkval7
            // 
            chkval7.Anchor = AnchorStyles.Left;
            chkval7.AutoSize = true;
            chkval7.Location = new Point(3, 180);
            chkval7.Name = Language.Understood(25651);
            chkval7.Size = new Size(14, 14);
            chkval7.TabIndex = 7;
            chkval7.UseVisualStyleBackColor = true;
            // 
            // chkval8
            // 
            chkval8.Anchor = AnchorStyles.Left;
            chkval8.AutoSize = true;
            chkval8.Location = new Point(3, 205);
            chkval8.Name = Language.Understood(25666);
            chkval8.Size = new Size(14, 14);
            chkval8.TabIndex = 8;
            chkval8.UseVisualStyleBackColor = true;
            // 
            // chkval9
            // 
            chkval9.Anchor = AnchorStyles.Left;
            chkval9.AutoSize = true;
            chkval9.Location = new Point(3, 230);
            chkval9.Name = Language.Understood(25681);
            chkval9.Size = new Size(14, 14);
            chkval9.TabIndex = 9;
            chkval9.UseVisualStyleBackColor = true;
            // 
            // chkval10
            // 
            chkval10.Anchor = AnchorStyles.Left;
            chkval10.AutoSize = true;
            chkval10.Checked = true;
            chkval10.CheckState = CheckState.Checked;
            chkval10.Location = new Point(3, 255);
            chkval10.Name = Language.Understood(25696);
            chkval10.Size = new Size(14, 14);
            chkval10.TabIndex = 10;
            chkval10.UseVisualStyleBackColor = true;
            // 
            // txtval6
            // 
            txtval6.Location = new Point(23, 153);
            txtval6.MaxLength = 10;
            txtval6.Name = Language.Understood(25713);
            txtval6.Size = new Size(60, 20);
            txtval6.TabIndex = 17;
            txtval6.Text = Language.Understood(25728);
            txtval6.TextAlign = HorizontalAlignment.Right;
            // 
            // txtval7
            // 
            txtval7.Location = new Point(23, 178);
            txtval7.MaxLength = 10;
            txtval7.Name = Language.Understood(25737);
            txtval7.Size = new Size(60, 20);
            txtval7.TabIndex = 18;
            txtval7.Text = Language.Understood(25752);
            txtval7.TextAlign = HorizontalAlignment.Right;
            // 
            // txtval8
            // 
            txtval8.Location = new Point(23, 203);
            txtval8.MaxLength = 10;
            txtval8.Name = Language.Understood(25761);
            txtval8.Size = new Size(60, 20);
            txtval8.TabIndex = 19;
            txtval8.Text = Language.Understood(25776);
            txtval8.TextAlign = HorizontalAlignment.Right;
            // 
            // txtval9
            // 
            txtval9.Location = new Point(23, 228);
            txtval9.MaxLength = 10;
            txtval9.Name = Language.Understood(25781);
            txtval9.Size = new Size(60, 20);
            txtval9.TabIndex = 20;
            txtval9.Text = Language.Understood(25796);
            txtval9.TextAlign = HorizontalAlignment.Right;
            // 
            // txtval10
            // 
            txtval10.Location = new Point(23, 253);
            txtval10.MaxLength = 10;
            txtval10.Name = Language.Understood(25801);
            txtval10.Size = new Size(60, 20);
            txtval10.TabIndex = 21;
            txtval10.Text = Language.Understood(25818);
            txtval10.TextAlign = HorizontalAlignment.Right;
            // 
            // txtval11
            // 
            txtval11.Location = new Point(23, 278);
            txtval11.MaxLength = 10;
            txtval11.Name = Language.Understood(25825);
            txtval11.Size = new Size(60, 20);
            txtval11.TabIndex = 22;
            txtval11.Text = Language.Understood(25842);
            txtval11.TextAlign = HorizontalAlignment.Right;
            // 
            // chkval11
            // 
            chkval11.Anchor = AnchorStyles.Left;
            chkval11.AutoSize = true;
            chkval11.Location = new Point(3, 280);
            chkval11.Name = Language.Understood(25853);
            chkval11.Size = new Size(14, 14);
            chkval11.TabIndex = 11;
            chkval11.UseVisualStyleBackColor = true;
            // 
            // lblColor6
            // 
            lblColor6.Anchor = AnchorStyles.Left;
            lblColor6.BackColor = Color.Purple;
            lblColor6.Location = new Point(103, 155);
            lblColor6.Margin = new Padding(3);
            lblColor6.Name = Language.Understood(25870);
            lblColor6.Size = new Size(20, 14);
            lblColor6.TabIndex = 28;
            lblColor6.Click += lblColor6_Click;
            // 
            // lblColor7
            // 
            lblColor7.Anchor = AnchorStyles.Left;
            lblColor7.BackColor = Color.Magenta;
            lblColor7.Location = new Point(103, 180);
            lblColor7.Margin = new Padding(3);
            lblColor7.Name = Language.Understood(25889);
            lblColor7.Size = new Size(20, 14);
            lblColor7.TabIndex = 29;
            lblColor7.Click += lblColor7_Click;
            // 
            // lblColor8
            // 
            lblColor8.Anchor = AnchorStyles.Left;
            lblColor8.BackColor = Color.Maroon;
            lblColor8.Location = new Point(103, 205);
            lblColor8.Margin = new Padding(3);
            lblColor8.Name = Language.Understood(25908);
            lblColor8.Size = new Size(20, 14);
            lblColor8.TabIndex = 30;
            lblColor8.Click += lblColor8_Click;
            // 
            // lblColor9
            // 
            lblColor9.Anchor = AnchorStyles.Left;
            lblColor9.BackColor = Color.RoyalBlue;
            lblColor9.Location = new Point(103, 230);
            lblColor9.Margin = new Padding(3);
            lblColor9.Name = Language.Understood(25927);
            lblColor9.Size = new Size(20, 14);
            lblColor9.TabIndex = 31;
            lblColor9.Click += lblColor9_Click;
            // 
            // lblColor10
            // 
            lblColor10.Anchor = AnchorStyles.Left;
            lblColor10.BackColor = Color.Green;
            lblColor10.Location = new Point(103, 255);
            lblColor10.Margin = new Padding(3);
            lblColor10.Name = Language.Understood(25946);
            lblColor10.Size = new Size(20, 14);
            lblColor10.TabIndex = 32;
            lblColor10.Click += lblColor10_Click;
            // 
            // lblColor11
            // 
            lblColor11.Anchor = AnchorStyles.Left;
            lblColor11.BackColor = Color.FromArgb(192, 0, 192);
            lblColor11.Location = new Point(103, 280);
            lblColor11.Margin = new Padding(3);
            lblColor11.Name = Language.Understood(25967);
            lblColor11.Size = new Size(20, 14);
            lblColor11.TabIndex = 33;
            lblColor11.Click += lblColor11_Click;
            // 
            // flowLayoutPanel1
            // 
            tableLayoutPanel1.SetColumnSpan(flowLayoutPanel1, 3);
            flowLayoutPanel1.Controls.Add(btnCancel);
            flowLayoutPanel1.Controls.Add(btnSave);
            flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new Point(0, 308);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = Language.Understood(25988);
            flowLayoutPanel1.Size = new Size(150, 28);
            flowLayoutPanel1.TabIndex = 36;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(75, 0);
            btnCancel.Margin = new Padding(0, 0, 20, 0);
            btnCancel.Name = Language.Understood(820);
            btnCancel.Size = new Size(55, 23);
            btnCancel.TabIndex = 35;
            btnCancel.Text = Language.Understood(839);
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSave.Location = new Point(17, 0);
            btnSave.Margin = new Padding(0, 0, 3, 0);
            btnSave.Name = Language.Understood(22797);
            btnSave.Size = new Size(55, 23);
            btnSave.TabIndex = 34;
            btnSave.Text = Language.Understood(811);
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // FrmFibonacciRetSet
            // 
            ClientSize = new Size(148, 336);
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = Language.Understood(5777);
            Text = Language.Understood(26021);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
