using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Prog.WorkSpaces;
using Xunit;

namespace Tests
{
    public class ProgWorkspaceTests
    {
        // One line per control, nested by depth: type, dock and, for panels, border and size
        // along the docked side; a time-and-sales filter adds its symbol.
        private static void Describe(Control c, int depth, List<string> lines)
        {
            string line = new string(' ', depth * 2) + c.GetType().Name + " " + c.Dock;
            if (c is WorkspacePanel)
            {
                var p = (WorkspacePanel)c;
                line += " " + p.BorderStyle;
                if (p.Dock == DockStyle.Left) line += " w" + p.Width;
                if (p.Dock == DockStyle.Top) line += " h" + p.Height;
            }
            if (c is Prog.FrmTSFilter)
                line += " token " + ((Prog.FrmTSFilter)c).token;
            lines.Add(line);
            if (c is WorkspacePanel)
                foreach (Control child in c.Controls)
                    Describe(child, depth + 1, lines);
        }

        private static string Save(WorkspacePanel panel)
        {
            var text = new StringWriter();
            using (var writer = new XmlTextWriter(text))
            {
                // The workspace file wraps the panel in a root element, as WorkSpaceManager writes it.
                writer.WriteStartDocument();
                writer.WriteStartElement("layout");
                panel.SaveXml(writer);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            return text.ToString();
        }

        private static WorkspacePanel Load(string xml)
        {
            // As WorkSpaceManager.LoadCustomWS reads it: move to the root, then the new panel reads
            // the saved panel as one child element.
            var panel = new WorkspacePanel();
            using (var reader = new XmlTextReader(new StringReader(xml)))
            {
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.MoveToContent();
                panel.LoadXml(reader);
            }
            return panel;
        }

        // A layout split into a left panel holding a time-and-sales filter, a splitter and a
        // nested top/bottom split reads back with the same panels, docking, borders, sizes and
        // the filter on the same symbol.
        [Fact]
        public void SavedWorkspaceLayoutReadsBackWithTheSamePanels()
        {
            var root = new WorkspacePanel { Dock = DockStyle.Fill, Width = 800, Height = 600 };
            var right = new WorkspacePanel { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            right.Controls.Add(new WorkspacePanel { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle });
            right.Controls.Add(new Splitter { Dock = DockStyle.Top });
            right.Controls.Add(new WorkspacePanel { Dock = DockStyle.Top, Height = 150, BorderStyle = BorderStyle.FixedSingle });
            var left = new WorkspacePanel { Dock = DockStyle.Left, Width = 240, BorderStyle = BorderStyle.Fixed3D };
            left.Controls.Add(new Prog.FrmTSFilter(1234) { Dock = DockStyle.Fill });
            root.Controls.Add(right);
            root.Controls.Add(new Splitter { Dock = DockStyle.Left });
            root.Controls.Add(left);

            WorkspacePanel loaded = Load(Save(root));
            try
            {
                var before = new List<string>();
                Describe(root, 0, before);
                Assert.Single(loaded.Controls);
                var after = new List<string>();
                Describe(loaded.Controls[0], 0, after);
                Assert.Equal(before, after);
            }
            finally
            {
                root.Dispose();
                loaded.Dispose();
            }
        }

        // The market overview's lower-right pane opens on the map the store names; its switch
        // puts the other map there alone and saves the new choice for the next start.
        [Fact]
        public void MarketOverviewSwitchShowsTheOtherMapAndSavesIt()
        {
            // The sector pane reads the markets a login leaves.
            if (Core.LoginManager.Exchanges == null)
                Core.LoginManager.Exchanges = new[] { "1,NSE" };
            string saved = Core.Store.Get("MarketOverview");
            Core.Store.Insert("MarketOverview", "True");
            var overview = new MarketOverview();
            try
            {
                Control pane = overview.Controls.Find("pnlTermsCond", true).Single();
                Assert.IsType<Controls.SectorMap>(Assert.Single(pane.Controls.Cast<Control>()));
                ToolStrip strip = overview.Controls.Find("pnlicon", true).Single().Controls.OfType<ToolStrip>().Single();
                strip.Items[0].PerformClick();
                Assert.IsType<Controls.IndicesMap>(Assert.Single(pane.Controls.Cast<Control>()));
                Assert.Equal("False", Core.Store.Get("MarketOverview"));
            }
            finally
            {
                overview.Dispose();
                Core.Store.Insert("MarketOverview", saved);
            }
        }
    }
}
