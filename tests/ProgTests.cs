using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Core;
using Prog.Alertmanager;
using Xunit;

namespace Tests
{
    public class ProgAlertTests
    {
        // Tokens that are not in any scrip master, so prices read in hundredths ("0.00").
        private const int Tok = 7101;
        private const int NoTradeTok = 7102;

        static ProgAlertTests()
        {
            // The state the feed leaves after a trade at 102.50 with volume 5000, best bid 102.45
            // and best ask 102.55 (prices in hundredths).
            int row = Data.Symbol.SymbolNo(Tok);
            Set("price", row, 10250);
            Set("vol", row, 5000);
            Set("bp", row, 10245);
            Set("ap", row, 10255);
        }

        private static void Set(string column, int row, int value)
        {
            var cells = (int[])typeof(Data.Symbol).GetField(column, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            cells[row] = value;
        }

        [Theory]
        [InlineData(AlertType.TargetPrice, AlertCriteria.GreaterThan, 100.0, true)]
        [InlineData(AlertType.TargetPrice, AlertCriteria.GreaterThan, 102.5, false)]
        [InlineData(AlertType.TargetPrice, AlertCriteria.GreaterThanOrEqual, 102.5, true)]
        [InlineData(AlertType.TargetPrice, AlertCriteria.Equal, 102.5, true)]
        [InlineData(AlertType.TargetPrice, AlertCriteria.LessThan, 102.5, false)]
        [InlineData(AlertType.TargetPrice, AlertCriteria.LessThanOrEqual, 102.0, false)]
        [InlineData(AlertType.BidPrice, AlertCriteria.LessThan, 102.5, true)]
        [InlineData(AlertType.AskPrice, AlertCriteria.LessThan, 102.5, false)]
        [InlineData(AlertType.TargetVolumn, AlertCriteria.LessThan, 4000.0, true)]   // volume ignores the criteria
        [InlineData(AlertType.New52WeekHighLow, AlertCriteria.GreaterThan, 0.0, false)]
        public void PriceAlertFiresOnlyWhenTheLiveValueMeetsItsCriteria(AlertType type, AlertCriteria criteria, double value, bool fires)
        {
            var alert = new Alert(Tok, type, criteria, value, AlertExpiry.Never, "msg");

            Assert.Equal(fires, alert.CheckOccurance());
            Assert.Equal(fires ? DateTime.Today : DateTime.MinValue, alert.LastTriggeredDate.Date);
        }

        // The 5 s checker raises a crossed alert on the event MainProg's popup handler listens on,
        // and the window that handler asks for (Req.Alert in the Alerts library) shows that alert.
        [Fact]
        public void CrossedAlertIsRaisedToThePopupWhichShowsIt()
        {
            var alert = new Alert(Tok, AlertType.TargetPrice, AlertCriteria.GreaterThan, 100, AlertExpiry.Never, "crossed 100");
            Type manager = typeof(Alert).Assembly.GetType("Prog.Alertmanager.AlertManager");
            var alerts = (List<Alert>)manager.GetProperty("Alerts").GetValue(null);
            var raised = new List<object>();
            EventManager.CommandEventHandler popup = o => raised.Add(o);
            EventManager.Add(Prog.Sys.ShowAlert, popup);
            alerts.Add(alert);
            try
            {
                manager.GetMethod("alertTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, null });
            }
            finally
            {
                alerts.Remove(alert);
                EventManager.Remove(Prog.Sys.ShowAlert, popup);
            }
            Assert.Equal(new object[] { alert }, raised);

            new Prog.MDIWorkSpace().Create(Core.Pref.Alerts.Instance.Id, Prog.Req.Alert, raised[0], new System.Drawing.Rectangle(0, 0, 400, 200));
            var shown = System.Windows.Forms.Application.OpenForms.OfType<FrmDisplayAlert>().Single();
            try
            {
                Assert.Contains(shown.Controls.Find("txtboxMsg", true), c => c.Text == "crossed 100");
            }
            finally
            {
                shown.Close();
            }
        }

        // A ctrl-click that clears the grid's selection leaves Edit with no alert to open; a
        // right-click on a row then selects it, and Edit follows that alert.
        [Fact]
        public void AlertListWithNoRowSelectedTakesEditAndARightClick()
        {
            Type manager = typeof(Alert).Assembly.GetType("Prog.Alertmanager.AlertManager");
            var alert = new Alert(Tok, AlertType.TargetPrice, AlertCriteria.GreaterThan, 100, AlertExpiry.Never, "msg");
            using (var form = new System.Windows.Forms.Form { Width = 800, Height = 300 })
            {
                var panel = new FrmAlertManager { Dock = System.Windows.Forms.DockStyle.Fill };
                form.Controls.Add(panel);
                form.Show();
                manager.GetMethod("AddAlerts").Invoke(null, new object[] { alert });
                try
                {
                    var tbl = (Core.Table.Table)typeof(FrmAlertManager).GetField("tbl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                    int row = tbl.RowCount - 1;
                    tbl.Grid.ClearSelection();

                    panel.toolStripEdit.PerformClick();
                    var cell = tbl.Grid.GetCellDisplayRectangle(1, row, false);
                    typeof(System.Windows.Forms.Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tbl.Grid,
                        new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });

                    Assert.Equal(row, tbl.SelectedRowIndex);
                    Assert.True(panel.toolStripEdit.Enabled);
                }
                finally
                {
                    manager.GetMethod("RemoveAlerts").Invoke(null, new object[] { alert });
                }
            }
        }

        [Fact]
        public void PriceAlertOnASymbolWithoutTradesNeverFires()
        {
            var alert = new Alert(NoTradeTok, AlertType.TargetPrice, AlertCriteria.LessThan, 50, AlertExpiry.Never, "msg");

            Assert.False(alert.CheckOccurance());
        }

        [Fact]
        public void ExpiryEndsTheAlertAfterItsPeriodAndLoadingSwitchesExpiredAlertsOff()
        {
            Assert.Equal(DateTime.Today.AddDays(1), new Alert(Tok, AlertType.TargetPrice, AlertCriteria.GreaterThan, 1, AlertExpiry.EndOfDay, "").Expiry);
            DateTime month = new Alert(Tok, AlertType.TargetPrice, AlertCriteria.GreaterThan, 1, AlertExpiry.EndOfMonth, "").Expiry;
            Assert.Equal(1, month.Day);
            Assert.Equal(DateTime.Today.AddMonths(1).Month, month.Month);
            DateTime week = new Alert(Tok, AlertType.TargetPrice, AlertCriteria.GreaterThan, 1, AlertExpiry.EndOfWeek, "").Expiry;
            Assert.InRange((week - DateTime.Today).TotalDays, 1, 7);

            // The state a login leaves: the user folder, here a folder of the test's own.
            string user = Path.Combine(Path.GetTempPath(), "ProgAlertTests");
            Directory.CreateDirectory(user);
            typeof(LoginManager).GetField("_userPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, user);

            var expired = new Alert(NoTradeTok, AlertType.TargetPrice, AlertCriteria.GreaterThan, 1, AlertExpiry.EndOfDay, "old");
            expired.Expiry = DateTime.Today.AddDays(-1);
            var live = new Alert(NoTradeTok, AlertType.TargetPrice, AlertCriteria.GreaterThan, 1, AlertExpiry.Never, "new");
            using (var f = new FileStream(user + @"\Alerts.txt", FileMode.Create))
                new XmlSerializer(typeof(List<Alert>)).Serialize(f, new List<Alert> { expired, live });

            Type manager = typeof(Alert).Assembly.GetType("Prog.Alertmanager.AlertManager");
            manager.GetMethod("LoadAlerts").Invoke(null, null);
            var loaded = (List<Alert>)manager.GetProperty("Alerts").GetValue(null);

            Assert.Equal(new[] { "old", "new" }, loaded.ConvertAll(a => a.PersonalizeMsg));
            Assert.False(loaded[0].Status);
            Assert.True(loaded[1].Status);
        }

        // An alert shown on an earlier day counts as not yet shown today once loaded, so it can
        // notify again.
        [Fact]
        public void AlertShownOnAnEarlierDayIsNotMarkedShownTodayWhenLoaded()
        {
            string user = Path.Combine(Path.GetTempPath(), "ProgAlertTests");
            Directory.CreateDirectory(user);
            typeof(LoginManager).GetField("_userPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, user);

            var shown = new Alert(NoTradeTok, AlertType.TargetPrice, AlertCriteria.GreaterThan, 1, AlertExpiry.Never, "yesterday");
            shown.LastTriggeredValue = 2;
            shown.LastTriggeredDate = DateTime.Now.AddDays(-1);
            using (var f = new FileStream(user + @"\Alerts.txt", FileMode.Create))
                new XmlSerializer(typeof(List<Alert>)).Serialize(f, new List<Alert> { shown });

            Type manager = typeof(Alert).Assembly.GetType("Prog.Alertmanager.AlertManager");
            manager.GetMethod("LoadAlerts").Invoke(null, null);
            var loaded = (List<Alert>)manager.GetProperty("Alerts").GetValue(null);

            Assert.Equal("yesterday", loaded.Single().PersonalizeMsg);
            Assert.False(loaded.Single().HasDisplayedToday);
        }
    }
}
