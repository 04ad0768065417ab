using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Core;
using Core.Table;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Link to Excel from a watch table: the rows chosen go to the DDE server that offers them to
    /// the spreadsheet.
    /// </summary>
    public class ProgExcelTests
    {
        // A token in no scrip master, traded at 102.50 with volume 5000 (prices in hundredths).
        private const int Tok = 7301;

        private static void Set(string column, int row, int value)
        {
            var cells = (int[])typeof(Data.Symbol).GetField(column, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            cells[row] = value;
        }

        // Link to Excel of the token's row; the chooser opens with every symbol and column ticked
        // and OK takes them. Returns the symbols the chooser listed.
        private static string[] LinkToExcel(int token)
        {
            // The market watch's last price and volume columns.
            var table = new Table(new TableManager("X.Link"), new[] { new TableColumn("Fld_LTP", 60, 0, true, true), new TableColumn("Fld_Volume", 60, 1, true, true) });
            var rows = new Prog.RowVector();
            rows.Tokens.Add(token);
            // The sheet file goes to a user folder of the test's own.
            FieldInfo userFolder = typeof(UserFolder).GetField("_path", BindingFlags.NonPublic | BindingFlags.Static);
            object before = userFolder.GetValue(null);
            UserFolder.Path = Path.Combine(Path.GetTempPath(), "ProgExcelTests");

            Exception error = null;
            string[] listed = null;
            var ui = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.OfType<Prog.ItemsChooser>().ToList())
                    {
                        listed = ((CheckedListBox)f.Controls.Find("chkSymbols", true)[0]).Items.Cast<string>().ToArray();
                        ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                    }
                };
                timer.Start();
                try { Prog.ExcelProcess.LinkToExcel(table, rows, false); }
                catch (Exception ex) { error = ex; }
                timer.Stop();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            bool returned = ui.Join(60000);
            userFolder.SetValue(null, before);
            Assert.True(returned, "Link to Excel did not return");
            Assert.Null(error);
            return listed;
        }

        [Fact]
        public void LinkToExcelPutsEachRowUnderItsSymbolsItem()
        {
            int row = Data.Symbol.SymbolNo(Tok);
            Set("price", row, 10250);
            Set("vol", row, 5000);
            LinkToExcel(Tok);

            Assert.Equal("102.50\t5000\t", DDEServer.DDE.Get("CarveOutput:Data", "CarveOutput:Data|" + Tok));
        }

        // The chooser lists a symbol of the scrip master by its name.
        [Fact]
        public void LinkToExcelsChooserListsTheSymbolsByName()
        {
            using (new ServerAnswersFixture())
                Assert.Equal(new[] { "ALPHA INDUSTRIES LTD" }, LinkToExcel(1000001));
        }
    }
}
