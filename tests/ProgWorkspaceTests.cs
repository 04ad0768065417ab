using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
                // The panel's own element under a root element.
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
            // Move to the root, then the new panel reads the saved panel as one child element.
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

        // Designing a layout as the designer does: the empty panel split in two, a palette
        // item's drag data (its Tag) dropped on each half, then saved under a name typed into the
        // save prompt. No custom-workspace menu is made (that feature is not granted).
        private static void DesignAndSave(string name, string leftItem, string rightItem)
        {
            if (Core.LoginManager.Exchanges == null)
                Core.LoginManager.Exchanges = new[] { "1,NSE" };
            Assert.NotNull(Core.AppFrame.AppForm);
            var creator = new WorkSpaceCreator();
            var design = (WorkspacePanel)Field(creator, "workspacePanel");
            typeof(WorkspacePanel).GetMethod("splitVerticalToolStripMenuItem_Click", NonPublic).Invoke(design, new object[] { null, EventArgs.Empty });
            var halves = design.Controls.OfType<WorkspacePanel>().ToList();
            Drop(halves.Single(h => h.Dock == DockStyle.Left), Palette(creator, leftItem));
            Drop(halves.Single(h => h.Dock == DockStyle.Fill), Palette(creator, rightItem));
            // The save prompt is answered from inside its own modal loop.
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is Core.InputBox).ToList())
                {
                    answer.Stop();
                    ((TextBox)Field(f, "txtInput")).Text = name;
                    f.DialogResult = DialogResult.OK;
                }
            };
            answer.Start();
            ((ToolStrip)Field(creator, "tsWSCreator")).Items.Cast<ToolStripItem>().Single(i => i.Name == "tsbtnSave").PerformClick();
            answer.Dispose();
        }

        private const BindingFlags NonPublic = BindingFlags.NonPublic | BindingFlags.Instance;

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, NonPublic) != null ? o.GetType().GetField(name, NonPublic).GetValue(o) : o.GetType().BaseType.GetField(name, NonPublic).GetValue(o);
        }

        private static string Palette(WorkSpaceCreator creator, string button)
        {
            return ((ToolStrip)Field(creator, "tsWSCreator")).Items.Cast<ToolStripItem>().Single(i => i.Name == button).Tag.ToString();
        }

        private static void Drop(WorkspacePanel panel, string data)
        {
            var e = new DragEventArgs(new DataObject(DataFormats.StringFormat, data), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
            typeof(WorkspacePanel).GetMethod("OnDragDrop", NonPublic).Invoke(panel, new object[] { e });
        }

        // The windows in what the work panel shows, left to right.
        private static string[] Windows(Control c)
        {
            if (c is WorkspacePanel || c is WorkSpaceCreator)
                return c.Controls.Cast<Control>().Reverse().SelectMany(Windows).ToArray();
            return c is Splitter || c is ToolStrip ? new string[0] : new[] { c.GetType().Name };
        }

        private static Control Shown { get { return Core.AppFrame.WorkPanel.Controls[0]; } }

        private static void Leave()
        {
            // Another workspace takes the work panel, as a switch does.
            typeof(WorkSpaceManager).GetMethod("LoadControl", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new Panel() });
        }

        // J44 and J45: the palette's watch list and symbol movement items place their windows,
        // the save goes through without the custom-workspace menu, and the saved layout opens
        // again from its file with both windows.
        [Fact]
        public void DesignedLayoutIsSavedAndReopensWithItsWindows()
        {
            DesignAndSave("Two", "tsbtnWatchList", "tsbtnSymMovement");
            try
            {
                Leave();
                WorkSpaceManager.LoadCustomWS("Two");
                Assert.Equal(new[] { "FrmAllMarket", "SymMovement" }, Windows(Shown));
            }
            finally
            {
                WorkSpaceManager.DeleteCustomWorkSpace("Two");
                Leave();
            }
        }

        // J43: editing opens the designer on the saved layout, in design mode; a window dropped
        // there is in the layout when it is opened again after the editor is left.
        [Fact]
        public void EditorOpensTheSavedLayoutAndWritesTheEditBack()
        {
            DesignAndSave("Edited", "tsbtnWatchList", "tsbtnSymMovement");
            try
            {
                WorkSpaceEditor.EditCustomWorkSpace("Edited");
                var editor = Assert.IsType<WorkSpaceEditor>(Shown);
                Assert.Equal(new[] { "FrmAllMarket", "SymMovement" }, Windows(editor));
                var panes = ((WorkspacePanel)Field(editor, "workspacePanel")).Controls.OfType<WorkspacePanel>().ToList();
                Assert.All(panes, p => Assert.True(p.IsDesignMode && p.AllowDrop));
                Drop(panes.Single(p => p.Dock == DockStyle.Fill), Palette(editor, "tsbtnDetailedView"));
                Leave();
                WorkSpaceManager.LoadCustomWS("Edited");
                Assert.Equal(new[] { "FrmAllMarket", "CtxDetailedView" }, Windows(Shown));
            }
            finally
            {
                WorkSpaceManager.DeleteCustomWorkSpace("Edited");
                Leave();
            }
        }

        // J45 delete: a deleted layout leaves the list, and the one on screen is not written
        // back when it is left.
        [Fact]
        public void DeletedLayoutStaysDeleted()
        {
            DesignAndSave("Gone", "tsbtnWatchList", "tsbtnSymMovement");
            string format = (string)typeof(WorkSpaceManager).Assembly.GetType("Prog.MenuItemDesignerPartitionSite")
                .GetMethod("QuoteMenuItem", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(int) }, null).Invoke(null, new object[] { 83471 });
            string file = string.Format(format, typeof(WorkSpaceManager).GetField("_workspacePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null), "Gone");
            Assert.True(File.Exists(file));
            Assert.True(WorkSpaceManager.DeleteCustomWorkSpace("Gone"));
            Leave();
            Assert.DoesNotContain("Gone", WorkSpaceManager.GetCustomWorkSpaceList());
            Assert.False(File.Exists(file));
        }

        // In the designer, Remove Panel on a half of a split removes that half, wherever the
        // pointer is when the menu item is clicked, and the other half takes the whole area.
        [Fact]
        public void RemovePanelRemovesThePanelWhoseMenuWasOpened()
        {
            const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0), Size = new System.Drawing.Size(600, 400) })
            {
                var root = new WorkspacePanel { Dock = DockStyle.Fill, IsDesignMode = true };
                form.Controls.Add(root);
                form.Show();
                typeof(WorkspacePanel).GetMethod("splitVerticalToolStripMenuItem_Click", Any).Invoke(root, new object[] { null, EventArgs.Empty });
                var halves = root.Controls.OfType<WorkspacePanel>().ToList();
                WorkspacePanel left = halves.Single(p => p.Dock == DockStyle.Left), right = halves.Single(p => p.Dock == DockStyle.Fill);
                var kept = new Label { Text = "kept" };
                left.Controls.Add(new Label { Text = "removed" });
                right.Controls.Add(kept);
                form.PerformLayout();
                Application.DoEvents();
                // The menu item is clicked over the other half.
                Cursor.Position = right.PointToScreen(new System.Drawing.Point(right.Width / 2, right.Height / 2));

                typeof(WorkspacePanel).GetMethod("removePanelToolStripMenuItem_Click", Any).Invoke(left, new object[] { null, EventArgs.Empty });

                Assert.Equal(new Control[] { kept }, root.Controls.Cast<Control>());
            }
        }
    }
}
