/*
 * Shows two grids on two tabs, each filled from its own delimited text file under a shared user
 * folder, with a small toolbar for export and for opening another workspace window. The
 * constructor builds the layout, creates both tables, and loads the first tab's file into fiidata;
 * the second file is parsed into diidata only when its tab is selected. The grids hold no data of
 * their own: each one's PaintCell handler formats a cell on demand from the matching list, indexed
 * by grid row. Both table managers are taken from TableManagers on creation and handed back when
 * the window handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Core;
using Charting;
using Charting.Graph;
using System.ComponentModel;
using Core.Table;
using Images;
using Strings;
using AppLogs;
using System.IO;
using System.Text;
using SDlg;
using Data;

namespace Prog
{
    public class FII : WndFrame
    {
        private IContainer components;

        private CLabel lblnote;

        private CTableLayoutPanel tableLayoutPanel1;

        private TabControl tabControl1;

        private TabPage tabPageFII;

        private TabPage tabPageDII;

        private CPanel pnlview;

        private CPanel pnlicon;

        /// <summary>
        /// Rows for the first grid, rebuilt from scratch by every FIICheck call; grid row N paints
        /// from element N.
        /// </summary>
        private List<FIIInfo> fiidata;

        /// <summary>
        /// Rows for the second grid; stays null until DIICheck first runs on a switch to the second
        /// tab.
        /// </summary>
        private List<FIIInfo> diidata;

        private Table tbl1;

        private Table tbl2;

        /// <summary>
        /// Fetched and stored back under the same keys as the tab page texts, so the table state
        /// outlives this window.
        /// </summary>
        private TableManager tm1;

        private TableManager tm2;

        /// <summary>
        /// Base folder; FIICheck and DIICheck append a different file name to it.
        /// </summary>
        private readonly string path = LoginManager.AllUsersPath + Strings.Strings.Get(24049);

        /// <summary>
        /// Seven columns for the first grid. Their IDs are the keys tbl1_PaintCell matches on, and
        /// OnCopyExcel reuses them for the export header; columns 2 and 3 get their own light and
        /// dark colour pairs.
        /// </summary>
        private readonly TableColumn[] col = new TableColumn[]
        {
                new TableColumn (Strings.Strings.Get(16007),80, 0, true, false),
                new TableColumn (Strings.Strings.Get(36734),55, 1, true, false),
                new TableColumn (Strings.Strings.Get(36755), 80, 2, true, true, TableDefaults.BidLight, TableDefaults.BidDark),
                new TableColumn (Strings.Strings.Get(36772), 80, 3, true, true, TableDefaults.AskLight, TableDefaults.AskDark),
                new TableColumn (Strings.Strings.Get(36791), 80, 4, true, true),
                new TableColumn (Strings.Strings.Get(36818), 80, 5, true, true),
                new TableColumn (Strings.Strings.Get(36843), 80, 6, true, true)
        };

        /// <summary>
        /// Five-column layout for the second grid, wider than the first, matched by tbl2_PaintCell.
        /// </summary>
        private readonly TableColumn[] col1 = new TableColumn[]
        {
                new TableColumn (Strings.Strings.Get(16007),100, 0, true, false),
                new TableColumn (Strings.Strings.Get(36734),85, 1, true, false),
                new TableColumn (Strings.Strings.Get(36755), 90, 2, true, true, TableDefaults.BidLight, TableDefaults.BidDark),
                new TableColumn (Strings.Strings.Get(36772), 90, 3, true, true, TableDefaults.AskLight, TableDefaults.AskDark),
                new TableColumn (Strings.Strings.Get(36791), 90, 4, true, true)
        };

        /// <summary>
        /// Order matters: TableCreation needs the panels made by InitializeComponent, and FIICheck
        /// sets tbl1.RowCount, so tbl1 must already exist.
        /// </summary>
        public FII()
        {
            this.InitializeComponent();
            this.TableCreation();
            this.tabControl1.SelectedIndex = 0;
            this.FIICheck();
            AppLogs.Logs.WriteFeatureCount(Strings.Strings.Get(36915));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 2x3 grid: tabs top-left in a 30px row, icon toolbar top-right in a 60px
        /// column, the view panel across both columns filling the middle, and the note label in a
        /// 20px bottom row.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblnote = new CLabel();
            this.tableLayoutPanel1 = new CTableLayoutPanel();
            this.tabControl1 = new TabControl();
            this.tabPageFII = new TabPage();
            this.tabPageDII = new TabPage();
            this.pnlview = new CPanel();
            this.pnlicon = new CPanel();
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            base.SuspendLayout();
            this.ToolBarContainer.Dock = DockStyle.Fill;
            this.ToolBarContainer.Size = new Size(748, 235);
            this.tableContainer.Controls.Add(this.tableLayoutPanel1);
            this.tableContainer.Font = new Font(Strings.Strings.Get(6506), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tableContainer.Location = new Point(0, 0);
            this.tableContainer.Margin = new Padding(0);
            this.tableContainer.Size = new Size(748, 235);
            this.lblnote.Anchor = AnchorStyles.Left;
            this.lblnote.AutoSize = true;
            this.lblnote.ForeColor = Color.Red;
            this.lblnote.Location = new Point(0, 214);
            this.lblnote.Margin = new Padding(0);
            this.lblnote.Name = Strings.Strings.Get(14156);
            this.lblnote.Size = new Size(0, 14);
            this.lblnote.TabIndex = 1;
            this.lblnote.TextAlign = ContentAlignment.MiddleLeft;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60f));
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblnote, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlview, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlicon, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(2, 2);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = Strings.Strings.Get(9780);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Size = new Size(744, 231);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tabControl1.Controls.Add(this.tabPageFII);
            this.tabControl1.Controls.Add(this.tabPageDII);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font(Strings.Strings.Get(6506), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tabControl1.Location = new Point(3, 3);
            this.tabControl1.Name = Strings.Strings.Get(23951);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(678, 24);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPageFII.Font = new Font(Strings.Strings.Get(6506), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tabPageFII.Location = new Point(4, 23);
            this.tabPageFII.Name = Strings.Strings.Get(36552);
            this.tabPageFII.Padding = new Padding(3);
            this.tabPageFII.Size = new Size(670, 0);
            this.tabPageFII.TabIndex = 0;
            this.tabPageFII.Text = Strings.Strings.Get(36573);
            this.tabPageFII.UseVisualStyleBackColor = true;
            this.tabPageDII.Font = new Font(Strings.Strings.Get(6506), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tabPageDII.Location = new Point(4, 23);
            this.tabPageDII.Name = Strings.Strings.Get(36580);
            this.tabPageDII.Padding = new Padding(3);
            this.tabPageDII.Size = new Size(670, 0);
            this.tabPageDII.TabIndex = 1;
            this.tabPageDII.Text = Strings.Strings.Get(36601);
            this.tabPageDII.UseVisualStyleBackColor = true;
            this.tableLayoutPanel1.SetColumnSpan(this.pnlview, 2);
            this.pnlview.Dock = DockStyle.Fill;
            this.pnlview.Location = new Point(3, 33);
            this.pnlview.Name = Strings.Strings.Get(18163);
            this.pnlview.Size = new Size(738, 175);
            this.pnlview.TabIndex = 2;
            this.pnlicon.Dock = DockStyle.Fill;
            this.pnlicon.Location = new Point(687, 3);
            this.pnlicon.Name = Strings.Strings.Get(20092);
            this.pnlicon.Size = new Size(54, 24);
            this.pnlicon.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(748, 235);
            base.Name = Strings.Strings.Get(36573);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Gets both table managers, builds both tables, and puts only tbl1's grid in the view;
        /// tabControl1_SelectedIndexChanged swaps grids later.
        /// </summary>
        private void TableCreation()
        {
            this.tm1 = TableManagers.Get(Strings.Strings.Get(36573));
            this.tm2 = TableManagers.Get(Strings.Strings.Get(36601));
            this.tbl1 = new Table(this.tm1, this.col);
            this.tbl2 = new Table(this.tm2, this.col1);
            this.tbl1.PaintCell += new Table.OnPaintCell(this.tbl1_PaintCell);
            this.tbl2.PaintCell += new Table.OnPaintCell(this.tbl2_PaintCell);
            // Only one grid sits in pnlview at a time; the other table keeps existing while it is
            // off-screen.
            this.pnlview.Controls.Add(this.tbl1.Grid);
            // Two-button toolbar for the icon panel: the first runs OnCopyExcel, the second
            // Oncharting.
            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton toolStripButton = new ToolStripButton(Images.Images.Get(Strings.Strings.Get(7779)));
            toolStripButton.Text = Strings.Strings.Get(36608);
            toolStripButton.Click += new EventHandler(this.OnCopyExcel);
            toolStripButton.Margin = new Padding(0, 0, 0, 2);
            toolStrip.Items.Add(toolStripButton);
            toolStrip.RenderMode = ToolStripRenderMode.Professional;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Renderer = new NoFocusBoarderRenderer();
            ToolStripButton toolStripButton2 = new ToolStripButton(Images.Images.Get(Strings.Strings.Get(19268)));
            toolStripButton2.Text = Strings.Strings.Get(36629);
            toolStripButton2.Click += new EventHandler(this.Oncharting);
            toolStripButton2.Margin = new Padding(0, 0, 0, 2);
            toolStrip.Items.Add(toolStripButton2);
            this.pnlicon.Controls.Add(toolStrip);
            this.lblnote.Text = Strings.Strings.Get(20771) + Strings.Strings.Get(Strings.Strings.Get(36648));
        }

        /// <summary>
        /// Opens a workspace window by key, with the bounds WindowsBound keeps for that same key.
        /// </summary>
        private void Oncharting(object sender, EventArgs e)
        {
            WorkSpace.Manager.Create(Strings.Strings.Get(36673), null, WindowsBound.Get(Strings.Strings.Get(36673)));
        }

        /// <summary>
        /// Exports the active tab's rows to a user-chosen file: a header line of column IDs, then
        /// one separator-joined line per row. Nothing is written if the feature check fails, the
        /// dialog is cancelled, or the chosen name has no extension.
        /// </summary>
        private void OnCopyExcel(object sender, EventArgs e)
        {
            if (!FeatureMaster.Accepted(Strings.Strings.Get(7779)))
            {
                return;
            }
            string fileName = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Filter = Strings.Strings.Get(24818);
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            fileName = saveFileDialog.FileName;
            if (System.IO.Path.GetExtension(fileName) == "")
            {
                return;
            }
            string text = "";
            string str = "";
            // Index 1 picks the five-column set; any other index uses the seven-column set.
            TableColumn[] columns = this.tabControl1.SelectedIndex == 1 ? this.col1 : this.col;
            int num;
            for (num = 0; num < columns.Length; num++)
            {
                // Each header cell is followed by the separator, the last one included, so the
                // header ends in a separator the data lines lack.
                str = str + Strings.Strings.Get(columns[num].ID) + Strings.Strings.Get(7641);
            }
            // diidata is read only when index 1 is selected, and switching to that tab has already
            // run DIICheck, which assigns the list before anything else.
            if (this.tabControl1.SelectedIndex == 0)
            {
                for (num = 0; num < this.fiidata.Count; num++)
                {
                    // Placeholder rows made from one-field lines during loading carry a marker
                    // date and are written as one fixed string instead of fields.
                    if (this.fiidata[num].Date == Strings.Strings.Get(36702))
                    {
                        text += Strings.Strings.Get(36715);
                    }
                    else
                    {
                        // Seven fields in column order, ended by the same token FIICheck splits
                        // lines on, so the output has the layout the loader reads.
                        text = string.Concat(new object[]
                        {
                                    text,
                                    this.fiidata[num].Date,
                                    Strings.Strings.Get(7641),
                                    this.fiidata[num].EquityDebt,
                                    Strings.Strings.Get(7641),
                                    this.fiidata[num].GrossPurchase,
                                    Strings.Strings.Get(7641),
                                    this.fiidata[num].GrossSale,
                                    Strings.Strings.Get(7641),
                                    this.fiidata[num].Investment,
                                    Strings.Strings.Get(7641),
                                    this.fiidata[num].InvestmentUs,
                                    Strings.Strings.Get(7641),
                                    this.fiidata[num].Conversion,
                                    Strings.Strings.Get(15332)
                        });
                    }
                }
            }
            else
            {
                if (this.tabControl1.SelectedIndex == 1)
                {
                    for (num = 0; num < this.diidata.Count; num++)
                    {
                        if (this.diidata[num].Date == Strings.Strings.Get(36702))
                        {
                            text += Strings.Strings.Get(36715);
                        }
                        else
                        {
                            // Same as the first tab but with only the five fields of the shorter
                            // layout.
                            text = string.Concat(new object[]
                            {
                                        text,
                                        this.diidata[num].Date,
                                        Strings.Strings.Get(7641),
                                        this.diidata[num].EquityDebt,
                                        Strings.Strings.Get(7641),
                                        this.diidata[num].GrossPurchase,
                                        Strings.Strings.Get(7641),
                                        this.diidata[num].GrossSale,
                                        Strings.Strings.Get(7641),
                                        this.diidata[num].Investment,
                                        Strings.Strings.Get(15332)
                            });
                        }
                    }
                }
            }
            // Header, line break, then the body; WriteLine adds one more line ending at the very
            // end.
            string s = str + Strings.Strings.Get(15332) + text;
            try
            {
                // FileMode.Create replaces any existing file of that name rather than adding to
                // it.
                FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                // Writes with Encoding.Default, the same encoding FIICheck and DIICheck use to
                // decode the files they read.
                StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default);
                try
                {
                    streamWriter.WriteLine(s);
                }
                finally
                {
                    if (streamWriter != null)
                    {
                        streamWriter.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any IO failure is only logged; the user sees no message.
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Called by the table for each visible cell, so it must not change the data. Rows at or
        /// past the list's end get no value, which covers a grid asked to paint before loading or
        /// with a RowCount left from an earlier load.
        /// </summary>
        private void tbl1_PaintCell(PaintCellArgs e)
        {
            if (this.fiidata == null || this.fiidata.Count <= 0 || e.Row >= this.fiidata.Count)
            {
                return;
            }

            string text = "";
            if (e.ID == Strings.Strings.Get(16007))
            {
                text = this.fiidata[e.Row].Date;
            }
            else if (e.ID == Strings.Strings.Get(36734))
            {
                text = this.fiidata[e.Row].EquityDebt;
            }
            else if (e.ID == Strings.Strings.Get(36755))
            {
                // Row 10 is a heading row: its numeric columns stay blank and it gets title
                // colours below.
                if (e.Row != 10)
                {
                    text = this.fiidata[e.Row].GrossPurchase.ToString(Strings.Strings.Get(7016));
                    // A formatted value that starts with this token is shown blank instead.
                    if (text.StartsWith(Strings.Strings.Get(8585)))
                    {
                        text = "";
                    }
                }
            }
            else if (e.ID == Strings.Strings.Get(36772))
            {
                if (e.Row != 10)
                {
                    text = this.fiidata[e.Row].GrossSale.ToString(Strings.Strings.Get(7016));
                }
            }
            else if (e.ID == Strings.Strings.Get(36791))
            {
                // Investment is kept as text. Its parentheses are stripped to parse the number, so
                // "(1234.5)" gives 1234.5; the text left inside must parse as a float in the
                // current culture or Convert.ToSingle throws.
                if (e.Row != 10 && this.fiidata[e.Row].Investment != "")
                {
                    text = this.fiidata[e.Row].Investment;
                    string str = text.TrimStart(new char[]
                    {
                                '('
                    });
                    string str2 = str.TrimEnd(new char[]
                    {
                                ')'
                    });
                    float num = Convert.ToSingle(str2);
                    // Values that started with this prefix are rebuilt with the prefix and a
                    // closing suffix around the reformatted number; others are just reformatted.
                    if (text.StartsWith(Strings.Strings.Get(35217)))
                    {
                        text = Strings.Strings.Get(35217) + num.ToString(Strings.Strings.Get(7016)) + Strings.Strings.Get(13679);
                    }
                    else
                    {
                        text = num.ToString(Strings.Strings.Get(7016));
                    }
                }
            }
            else if (e.ID == Strings.Strings.Get(36818))
            {
                // Same handling as the Investment column, applied to InvestmentUs.
                if (e.Row != 10 && this.fiidata[e.Row].InvestmentUs != "")
                {
                    text = this.fiidata[e.Row].InvestmentUs;
                    string str3 = text.TrimStart(new char[]
                    {
                                '('
                    });
                    string str4 = str3.TrimEnd(new char[]
                    {
                                ')'
                    });
                    float num2 = Convert.ToSingle(str4);
                    if (text.StartsWith(Strings.Strings.Get(35217)))
                    {
                        text = Strings.Strings.Get(35217) + num2.ToString(Strings.Strings.Get(7016)) + Strings.Strings.Get(13679);
                    }
                    else
                    {
                        text = num2.ToString(Strings.Strings.Get(7016));
                    }
                }
            }
            else if (e.ID == Strings.Strings.Get(36843))
            {
                // Conversion is shown with a fixed prefix, unless its formatted form starts with
                // the blanking token.
                text = Strings.Strings.Get(36864) + this.fiidata[e.Row].Conversion.ToString(Strings.Strings.Get(7016));
                if (this.fiidata[e.Row].Conversion.ToString(Strings.Strings.Get(7016)).StartsWith(Strings.Strings.Get(8585)))
                {
                    text = "";
                }
            }

            // Only the two investment columns are coloured by sign: text with either of the two
            // "down" prefixes gets the down colour, text with either of the other two prefixes
            // keeps the default, and the rest gets the up colour.
            if (e.ID == Strings.Strings.Get(36791) || e.ID == Strings.Strings.Get(36818))
            {
                if (text.StartsWith(Strings.Strings.Get(35217)) || text.StartsWith(Strings.Strings.Get(8683)))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else if (!text.StartsWith(Strings.Strings.Get(9405)) && !text.StartsWith(Strings.Strings.Get(9267)))
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
            }
            // Runs after the colouring, so the heading row's title colours override any up/down
            // colour.
            if (e.Row == 10)
            {
                e.FillColor = TableDefaults.BackColorTitle;
                e.TextColor = TableDefaults.TextColorTitle;
            }
            // Stays empty when no column matched or a branch skipped the row.
            e.CellValue = text;
        }

        /// <summary>
        /// Same scheme as tbl1_PaintCell for the five-column grid, with row 5 as the heading row.
        /// </summary>
        private void tbl2_PaintCell(PaintCellArgs e)
        {
            if (this.diidata == null || this.diidata.Count <= 0 || e.Row >= this.diidata.Count)
            {
                return;
            }

            string text = "";
            if (e.ID == Strings.Strings.Get(16007))
            {
                text = this.diidata[e.Row].Date;
            }
            else if (e.ID == Strings.Strings.Get(36734))
            {
                text = this.diidata[e.Row].EquityDebt;
            }
            else if (e.ID == Strings.Strings.Get(36755))
            {
                if (e.Row != 5)
                {
                    text = this.diidata[e.Row].GrossPurchase.ToString(Strings.Strings.Get(7016));
                    if (text.StartsWith(Strings.Strings.Get(8585)))
                    {
                        text = "";
                    }
                }
            }
            else if (e.ID == Strings.Strings.Get(36772))
            {
                if (e.Row != 5)
                {
                    text = this.diidata[e.Row].GrossSale.ToString(Strings.Strings.Get(7016));
                }
            }
            else if (e.ID == Strings.Strings.Get(36791) && e.Row != 5 && this.diidata[e.Row].Investment != "")
            {
                text = this.diidata[e.Row].Investment;
                string str = text.TrimStart(new char[]
                {
                            '('
                });
                string str2 = str.TrimEnd(new char[]
                {
                            ')'
                });
                float num = Convert.ToSingle(str2);
                if (text.StartsWith(Strings.Strings.Get(35217)))
                {
                    text = Strings.Strings.Get(35217) + num.ToString(Strings.Strings.Get(7016)) + Strings.Strings.Get(13679);
                }
                else
                {
                    text = num.ToString(Strings.Strings.Get(7016));
                }
            }
            if (e.ID == Strings.Strings.Get(36791))
            {
                // Only one prefix triggers the down colour here; the other down prefix used in
                // tbl1_PaintCell does not.
                if (text.StartsWith(Strings.Strings.Get(8683)))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else if (!text.StartsWith(Strings.Strings.Get(9405)) && !text.StartsWith(Strings.Strings.Get(9267)))
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
            }
            if (e.Row == 5)
            {
                e.FillColor = TableDefaults.BackColorTitle;
                e.TextColor = TableDefaults.TextColorTitle;
            }
            e.CellValue = text;
        }

        /// <summary>
        /// Returns both table managers under the keys TableCreation used, so the next window built
        /// with those keys starts from this state.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            TableManagers.Set(Strings.Strings.Get(36573), this.tm1);
            TableManagers.Set(Strings.Strings.Get(36601), this.tm2);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Rebuilds fiidata from its file and resizes tbl1. An early return on a missing or empty
        /// file leaves the list empty but skips the RowCount update; the guard in tbl1_PaintCell
        /// then keeps stale rows blank.
        /// </summary>
        private void FIICheck()
        {
            try
            {
                this.fiidata = new List<FIIInfo>();
                string path = this.path + Strings.Strings.Get(36871);
                if (!System.IO.File.Exists(path))
                {
                    return;
                }
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(path))
                {
                    // The whole file is read as bytes and decoded with Encoding.Default; the open
                    // StreamReader only shapes the using block.
                    byte[] buffer = System.IO.File.ReadAllBytes(path);
                    string text = Encoding.Default.GetString(buffer);
                    if (text == "")
                    {
                        return;
                    }
                    // RemoveEmptyEntries drops blank lines, so they don't become placeholder rows.
                    string[] array = text.Split(new string[]
                    {
                                Strings.Strings.Get(15332)
                    }, StringSplitOptions.RemoveEmptyEntries);
                    string[] array2 = array;
                    for (int i = 0; i < array2.Length; i++)
                    {
                        string text2 = array2[i];
                        // Empty fields are dropped as well, which lowers a line's field count; a
                        // seven-field line with one empty field is then handled as a six-field
                        // line.
                        string[] array3 = text2.Split(new string[]
                        {
                                    Strings.Strings.Get(7641)
                        }, StringSplitOptions.RemoveEmptyEntries);
                        string[] array4 = array3;
                        // Field count picks the row shape: seven fields reformat the date with
                        // GetDate and drop the first three characters of the last field before
                        // parsing it. A last field shorter than three characters throws, and the
                        // catch below logs it.
                        if (array4.Length == 7)
                        {
                            this.fiidata.Add(new FIIInfo(this.GetDate(array4[0]), array4[1], Convert.ToSingle(array4[2]), Convert.ToSingle(array4[3]), array4[4], array4[5], Convert.ToSingle(array4[6].Substring(3))));
                        }
                        // Six fields keep the date text as is and set the last value to 0.
                        if (array4.Length == 6)
                        {
                            this.fiidata.Add(new FIIInfo(array4[0], array4[1], Convert.ToSingle(array4[2]), Convert.ToSingle(array4[3]), array4[4], array4[5], 0f));
                        }
                        // A one-field line becomes a placeholder row with the marker date; lines
                        // with any other field count are skipped.
                        if (array4.Length == 1)
                        {
                            this.fiidata.Add(new FIIInfo(Strings.Strings.Get(36702), "", 0f, 0f, "", "", 0f));
                        }
                    }
                }
                // Reached only when the whole file parsed; any exception skips this, leaving
                // fiidata partly filled and the old row count in place.
                this.tbl1.RowCount = this.fiidata.Count;
                this.tbl1.InvalidateTable();
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, Strings.Strings.Get(36886));
            }
        }

        /// <summary>
        /// Loads diidata from a file of at least two sections, split on their own token. Lines in
        /// the first section get their dates reformatted; lines in the second keep the date text. A
        /// file with only one section throws on array2[1]; the catch logs it and the row count is
        /// left unset.
        /// </summary>
        private void DIICheck()
        {
            try
            {
                this.diidata = new List<FIIInfo>();
                string path = this.path + Strings.Strings.Get(34834);
                if (!System.IO.File.Exists(path))
                {
                    return;
                }
                using (System.IO.StreamReader streamReader = new System.IO.StreamReader(path))
                {
                    byte[] buffer = System.IO.File.ReadAllBytes(path);
                    string text = Encoding.Default.GetString(buffer);
                    if (text == "")
                    {
                        return;
                    }
                    string[] array = text.Split(new string[]
                    {
                                Strings.Strings.Get(17624)
                    }, StringSplitOptions.RemoveEmptyEntries);
                    string[] array2 = array;
                    string[] array3 = array2[0].Split(new string[]
                    {
                                Strings.Strings.Get(15332)
                    }, StringSplitOptions.RemoveEmptyEntries);
                    string[] array4 = array3;
                    for (int i = 0; i < array4.Length; i++)
                    {
                        string text2 = array4[i];
                        string[] array5 = text2.Split(new string[]
                        {
                                    Strings.Strings.Get(7641)
                        }, StringSplitOptions.RemoveEmptyEntries);
                        string[] array6 = array5;
                        // Only five-field lines are kept from the first section; one-field lines
                        // there add no placeholder.
                        if (array6.Length == 5)
                        {
                            this.diidata.Add(new FIIInfo(this.GetDate(array6[0]), array6[1], Convert.ToSingle(array6[2]), Convert.ToSingle(array6[3]), array6[4]));
                        }
                    }
                    string[] array7 = array2[1].Split(new string[]
                    {
                                Strings.Strings.Get(15332)
                    }, StringSplitOptions.RemoveEmptyEntries);
                    string[] array8 = array7;
                    for (int j = 0; j < array8.Length; j++)
                    {
                        string text3 = array8[j];
                        string[] array9 = text3.Split(new string[]
                        {
                                    Strings.Strings.Get(7641)
                        }, StringSplitOptions.RemoveEmptyEntries);
                        string[] array10 = array9;
                        if (array10.Length == 5)
                        {
                            this.diidata.Add(new FIIInfo(array10[0], array10[1], Convert.ToSingle(array10[2]), Convert.ToSingle(array10[3]), array10[4]));
                        }
                        // In the second section a one-field line adds a placeholder row, like in
                        // FIICheck.
                        if (array10.Length == 1)
                        {
                            this.diidata.Add(new FIIInfo(Strings.Strings.Get(36702), "", 0f, 0f, ""));
                        }
                    }
                }
                this.tbl2.RowCount = this.diidata.Count;
                this.tbl2.InvalidateTable();
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, Strings.Strings.Get(36886));
            }
        }

        /// <summary>
        /// Treats the first eight characters as four, two and two and reverses their order around a
        /// separator: "12345678" becomes "78", sep, "56", sep, "1234". Text shorter than eight
        /// characters is returned unchanged, and characters past eight are dropped.
        /// </summary>
        private string GetDate(string d)
        {
            if (d == "" || d.Length < 8)
            {
                return d;
            }
            string str = d.Substring(0, 4);
            string str2 = d.Substring(4, 2);
            string str3 = d.Substring(6, 2);
            string text = string.Concat(new string[]
            {
                        str3,
                        Strings.Strings.Get(8683),
                        str2,
                        Strings.Strings.Get(8683),
                        str
            });
            return text;
        }

        /// <summary>
        /// Moves the matching grid into the view and re-reads that tab's file on every switch, so
        /// changes to the file show up when the tab is revisited.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.pnlview.Controls.Clear();
            if (this.tabControl1.SelectedIndex == 0)
            {
                this.pnlview.Controls.Add(this.tbl1.Grid);
                this.FIICheck();
                return;
            }
            if (this.tabControl1.SelectedIndex == 1)
            {
                this.pnlview.Controls.Add(this.tbl2.Grid);
                this.DIICheck();
            }
        }
    }
}
