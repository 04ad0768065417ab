using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using Core;
using Core.Table;
using Strings;
using AppLogs;

namespace Prog.WorkSpaces {
	public sealed partial class WorkspacePanel : Panel {
        private IContainer components;
        private ContextMenuStrip ctxWSAddRemove;
        private ToolStripMenuItem splitVerticalToolStripMenuItem;
        private ToolStripMenuItem splitHorizandalToolStripMenuItem;
        private ToolStripMenuItem removePanelToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem clearToolStripMenuItem;
        private bool _enableRemovePanel = true;

		public WorkspacePanel() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            DoubleBuffered = true;
			IsDesignMode = false;
		}

        public bool EnableRemovePanel {
            get { return _enableRemovePanel; }
            set {
                _enableRemovePanel = value;
                removePanelToolStripMenuItem.Visible = value;
            }
        }

		private bool _isDesignMode;

		/// <summary>
		/// In design mode the panel offers its split, remove and clear menu and takes drops, and so
		/// do the panels inside it, so a saved layout can be set to design mode after it is loaded.
		/// </summary>
        public bool IsDesignMode {
			get { return _isDesignMode; }
			set {
				_isDesignMode = value;
				ContextMenuStrip = value ? ctxWSAddRemove : null;
				AllowDrop = value;
				foreach ( Control chld in Controls ) {
					if ( chld is WorkspacePanel )
						((WorkspacePanel)chld).IsDesignMode = value;
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			if (IsDesignMode)
				return;

			var g = e.Graphics;

			var rect = ClientRectangle;

			var startColor = Themes.Color1;
			var endColor = Themes.Color2;

			if (rect.Width == 0 || rect.Height == 0)
				return;

			var brush = new LinearGradientBrush(rect, endColor, startColor, 
                LinearGradientMode.Horizontal);

			g.FillRectangle(brush, rect);
			brush.Dispose();
		}

		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);

			splitHorizandalToolStripMenuItem.Click += splitHorizandalToolStripMenuItem_Click;
			splitVerticalToolStripMenuItem.Click += splitVerticalToolStripMenuItem_Click;
			removePanelToolStripMenuItem.Click += removePanelToolStripMenuItem_Click;
			clearToolStripMenuItem.Click += clearToolStripMenuItem_Click;
		}

		private void clearToolStripMenuItem_Click(object sender, EventArgs e) {
			RemoveAllPanel();
		}

		/// <summary>
		/// A panel holding controls can only be cleared, and an empty one can only be split, so
		/// splits are never nested inside filled panels.
		/// </summary>
		private void ctxWSAddRemove_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            var hasChildren = Controls.Count > 0;
            clearToolStripMenuItem.Visible = hasChildren;
            splitHorizandalToolStripMenuItem.Visible = !hasChildren;
            splitVerticalToolStripMenuItem.Visible = !hasChildren;
        }

		private void splitVerticalToolStripMenuItem_Click(object sender, EventArgs e) {
            var newWSPanel = new WorkspacePanel {
                IsDesignMode = true,
                Width = Width / 2,
                Dock = DockStyle.Left,
                BorderStyle = BorderStyle.FixedSingle
            };

            var wsPanel = newWSPanel;
            var childWSpanel = new WorkspacePanel {
                IsDesignMode = true,
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.FixedSingle
            };
            var childWSpanel1 = childWSpanel;

            var SplitVert = new Splitter {
                Dock = DockStyle.Left,
                Name = "SplitVert"
            };

            // Docking is laid out in reverse order of addition, so the Fill panel is added first
            // and ends up taking whatever space the splitter and the half-width left panel leave.
            Controls.Add(childWSpanel1);
            Controls.Add(SplitVert);
            Controls.Add(wsPanel);

			BorderStyle = BorderStyle.None;
		}

		private void splitHorizandalToolStripMenuItem_Click(object sender, EventArgs e) {
            var newWSPanel = new WorkspacePanel {
                IsDesignMode = true,
                Height = Height / 2,
                Dock = DockStyle.Top,
                BorderStyle = BorderStyle.FixedSingle
            };

            var wsPanel = newWSPanel;
            var childWSpanel = new WorkspacePanel {
                IsDesignMode = true,
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.FixedSingle
            };
            var childWSpanel1 = childWSpanel;

            var SplitHor = new Splitter {
                Dock = DockStyle.Top
            };

            // Same order as the vertical split: the Fill panel goes first so the top panel and
            // splitter claim their space before it.
            Controls.Add(childWSpanel1);
            Controls.Add(SplitHor);
            Controls.Add(wsPanel);

			BorderStyle = BorderStyle.None;
		}

		/// <summary>
		/// The panel to remove is this instance, the panel whose menu was opened, taken from its
		/// parent.
		/// </summary>
		private void removePanelToolStripMenuItem_Click( object sender, EventArgs e ) {
			var parent = Parent;

			if ( parent is Form )
				return;

			var pWSPanel = parent as WorkspacePanel;
			if ( pWSPanel == null )
				return;

			WorkspacePanel child = this;
			if ( child == null )
				return;

			pWSPanel.Controls.Remove(child);

			if ( pWSPanel.Controls.Count == 0 )
				return;

			// Only the first splitter is removed; the loop breaks right after, because removing
			// while enumerating would disturb the collection.
			foreach ( var n in pWSPanel.Controls ) {
				if ( n is Splitter ) {
					pWSPanel.Controls.Remove(n as Splitter);
					break;
				}
			}

			if ( pWSPanel.Controls.Count == 0 )
				return;

			// The surviving sibling's children are lifted into the parent and the sibling itself
			// is dropped, so one nesting level collapses. Example: a parent holding [fill panel,
			// splitter, left panel], once the left panel and the splitter are removed, ends up
			// holding the fill panel's children directly.
			pWSPanel.Controls[0].Dock = DockStyle.Fill;
			var MsgArry = new Control[pWSPanel.Controls[0].Controls.Count];
			pWSPanel.Controls[0].Controls.CopyTo(MsgArry, 0);
			pWSPanel.Controls.Clear();
			pWSPanel.Controls.AddRange(MsgArry);
		}

		public void RemoveAllPanel() {
			Controls.Clear();
		}

		/// <summary>
		/// A drop always replaces the current content, even when the payload is not a string or no
		/// control is built for it.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e) {
			if ( Controls.Count > 0 )
				Controls.Clear();

            if (e.Data.GetDataPresent("System.String")) {
				var controlName = (string)e.Data.GetData("System.String");
				var dragedControl = WorkspaceControlBuilder.GetControl(controlName, "");

				if ( dragedControl == null )
					return;

                dragedControl.Dock = DockStyle.Fill;
                Controls.Add(dragedControl);
            }

			base.OnDragDrop(e);
		}

		protected override void OnDragOver(DragEventArgs drgevent) {
			drgevent.Effect = drgevent.AllowedEffect;
			base.OnDragOver(drgevent);
		}

		/// <summary>
		/// Writes children in Controls order, which LoadXml adds back in the same order, so the
		/// z-order, and with it the dock layout, is rebuilt. panelcount tells the reader how many
		/// child elements to read.
		/// </summary>
		public void SaveXml(XmlTextWriter writer) {
			writer.WriteStartElement("workspace");
            writer.WriteAttributeString("panelcount", Controls.Count.ToString());
            writer.WriteAttributeString("Dock", Dock.ToString());
            writer.WriteAttributeString("width", Width.ToString());
            writer.WriteAttributeString("height", Height.ToString());
            writer.WriteAttributeString("BorderStyle", BorderStyle.ToString());

			SaveChildrenXml(writer);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the children alone, as the root of a workspace file holds them, so a panel read back
		/// from the file is the panel saved, not one more panel around it.
		/// </summary>
		public void SaveChildrenXml(XmlTextWriter writer) {
			foreach ( Control chld in Controls ) {
				if ( chld is WorkspacePanel ) {
					// An error in one nested panel is logged and skipped, so a partial element may
					// be left in the output.
					try {
						((WorkspacePanel)chld).SaveXml(writer);
					}
					catch ( Exception ex ) {
                        Logs.Write(ex);
					}
					continue;
				}

                if (chld is Splitter) {
                    writer.WriteStartElement("Splitter");
                    writer.WriteAttributeString("Dock", chld.Dock.ToString());
                    writer.WriteAttributeString("width", chld.Width.ToString());
                    writer.WriteAttributeString("height", chld.Height.ToString());
                    writer.WriteEndElement();
                } else {
					writer.WriteStartElement("control");
                    // Saved under the base namespace, which GetControl puts back in front.
                    var typeName = chld.GetType().FullName;
                    var baseNs = PrfInit.BaseNamespace(PrfContainer.GetAssembly()) + ".";
                    writer.WriteAttributeString("Name", typeName.StartsWith(baseNs) ? typeName.Substring(baseNs.Length) : typeName);
                    writer.WriteAttributeString("value", WorkspaceControlBuilder.GetControlArgs(chld));

					writer.WriteEndElement();
				}
			}
		}

		/// <summary>
		/// Reads exactly one element and adds it as a child; a workspace element recursively reads
		/// panelcount more elements into its new panel.
		/// </summary>
		public void LoadXml(XmlTextReader reader) {
			MoveToNextElement(reader);
			while ( string.IsNullOrEmpty(reader.Name.Trim()) ) {
				if ( !MoveToNextElement(reader) )
					return;
			}

			if ( reader.Name == "workspace" ) {
				var childWsPanel = new WorkspacePanel();

                DockStyle dock;
                // If parsing fails, dock and brdStyle fall back to default(T), which is
                // DockStyle.None or BorderStyle.None.
                var result = Enum.TryParse(reader.GetAttribute("Dock"), true, out dock);

				childWsPanel.Dock = dock;
                // Convert.ToInt32 turns a missing attribute into 0 and throws on non-numeric text.
                childWsPanel.Width = Convert.ToInt32(reader.GetAttribute("width"));
                childWsPanel.Height = Convert.ToInt32(reader.GetAttribute("height"));

				BorderStyle brdStyle;
                result = Enum.TryParse(reader.GetAttribute("BorderStyle"), true, out brdStyle);

				childWsPanel.BorderStyle = brdStyle;
				childWsPanel.SetBevel();

				Controls.Add(childWsPanel);

                var cnt = Convert.ToInt32(reader.GetAttribute("panelcount"));
				for ( var i = 0; i < cnt; i++ ) {
					childWsPanel.LoadXml(reader);
				}
			}
            else if ( reader.Name == "Splitter" ) {
				var splitter = new Splitter();
                DockStyle dock;
                var result = Enum.TryParse(reader.GetAttribute("Dock"), true, out dock);

				splitter.Dock = dock;
				splitter.SetBevel();
				Controls.Add(splitter);
            }
            else if (reader.Name == "control") {
                var childWSpace = reader.GetAttribute("Name");
				var args = reader.GetAttribute("value");
                var control = string.IsNullOrEmpty(args)
                    ? WorkspaceControlBuilder.GetControl(childWSpace, "")
                    : WorkspaceControlBuilder.GetControl(childWSpace, args);

				// If the control cannot be built, that element is simply skipped; the reader is
				// already past it, so later siblings still line up.
				if ( control == null )
					return;

				control.Dock = DockStyle.Fill;
				Controls.Add(control);
			}
		}

        /// <summary>
        /// Skips end tags so callers land on the next start or content node; returns false at end
        /// of input.
        /// </summary>
        private static bool MoveToNextElement(XmlTextReader xmlIn) {
			if ( !xmlIn.Read() )
				return false;

			while ( xmlIn.NodeType == XmlNodeType.EndElement ) {
				if ( !xmlIn.Read() )
					return false;
			}

			return true;
		}
	}
}
