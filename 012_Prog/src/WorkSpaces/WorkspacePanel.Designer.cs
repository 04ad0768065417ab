using Core;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prog.WorkSpaces {
	public sealed partial class WorkspacePanel {
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
            ctxWSAddRemove = new ContextMenuStrip(components);
            splitVerticalToolStripMenuItem = new ToolStripMenuItem();
            splitHorizandalToolStripMenuItem = new ToolStripMenuItem();
            removePanelToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            clearToolStripMenuItem = new ToolStripMenuItem();
            ctxWSAddRemove.SuspendLayout();
            SuspendLayout();
            ctxWSAddRemove.Items.AddRange(new ToolStripItem[] { splitVerticalToolStripMenuItem, splitHorizandalToolStripMenuItem, removePanelToolStripMenuItem, toolStripSeparator1, clearToolStripMenuItem });
            ctxWSAddRemove.Name = "ctxWSAddRemove";
            ctxWSAddRemove.Size = new Size(197, 98);
            ctxWSAddRemove.Opening += ctxWSAddRemove_Opening;
            splitVerticalToolStripMenuItem.Name = "splitVerticalToolStripMenuItem";
            splitVerticalToolStripMenuItem.Size = new Size(196, 22);
            splitVerticalToolStripMenuItem.Text = "Split Vertical";
            splitVerticalToolStripMenuItem.ToolTipText = "Split this panel into a left and a right panel";
            splitHorizandalToolStripMenuItem.Name = "splitHorizandalToolStripMenuItem";
            splitHorizandalToolStripMenuItem.Size = new Size(196, 22);
            splitHorizandalToolStripMenuItem.Text = "Split Horizontal";
            splitHorizandalToolStripMenuItem.ToolTipText = "Split this panel into a top and a bottom panel";
            removePanelToolStripMenuItem.Name = "removePanelToolStripMenuItem";
            removePanelToolStripMenuItem.Size = new Size(196, 22);
            removePanelToolStripMenuItem.Text = "Remove Panel";
            removePanelToolStripMenuItem.ToolTipText = "Remove this panel and merge it with its neighbour";
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(193, 6);
            clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            clearToolStripMenuItem.Size = new Size(196, 22);
            clearToolStripMenuItem.Text = "Clear All";
            clearToolStripMenuItem.ToolTipText = "Remove all controls from this panel";
            ctxWSAddRemove.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
