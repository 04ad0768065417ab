using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using AppLogs;
using Core;
using Strings;
using System.Drawing;

namespace Prog.WorkSpaces
{
    #region WorkSpaceManager class
    public class WorkSpaceManager
    {
        #region declarations
        static readonly WorkSpaceManager Wmgr = new WorkSpaceManager();
        private static readonly Dictionary<string, Control> AllWs = new Dictionary<string, Control>();
        private static readonly Dictionary<string, string> _customWorkspaces = new Dictionary<string, string>();
        /// <summary>
        /// Static field initialisers run before the static constructor body, so both paths are set
        /// before the directory is created below.
        /// </summary>
        private static readonly string CwsFile = Path.Combine(LoginManager.UserPath, MenuItemDesignerPartitionSite.QuoteMenuItem(83869));
        private static readonly string _workspacePath = Path.Combine(LoginManager.UserPath, MenuItemDesignerPartitionSite.QuoteMenuItem(83886));
        private static string _activeWs;
        private static readonly Label LblStatusMsg = new Label();
        private static CMenu _menu;

        #endregion

        #region static constructor
        static WorkSpaceManager()
        {
            LblStatusMsg.Dock = DockStyle.Fill;
            LblStatusMsg.Text = MenuItemDesignerPartitionSite.QuoteMenuItem(83909);
            LblStatusMsg.Font = new Font(FontFamily.GenericSansSerif, 25f);

            LblStatusMsg.ForeColor = SystemColors.GrayText;
            LblStatusMsg.TextAlign = ContentAlignment.MiddleCenter;
            // The handle is created up front so the label can be added and painted at once during
            // every switch.
            LblStatusMsg.CreateControl();
           
            if (!Directory.Exists(_workspacePath))
                Directory.CreateDirectory(_workspacePath);

            LoadWorkSpaceNamesFromFile();
        }

        //<summary>Loads custom worspace from file to front memory</summary>
        private static void LoadWorkSpaceNamesFromFile()
        {
            DirectoryInfo dir = new DirectoryInfo(_workspacePath);
            FileInfo[] fi = dir.GetFiles(MenuItemDesignerPartitionSite.QuoteMenuItem(83305));
            // Names come from file names in a single directory, so they are distinct and Add
            // cannot throw on a duplicate.
            foreach (FileInfo fs in fi)
                _customWorkspaces.Add(fs.Name, fs.Name);
        }
        #endregion

        #region constructor
        public WorkSpaceManager()
        {
        }
        #endregion

        #region public methods
        #region public properties
        //<summary> private string ActiveWorkSpace gets and sets the current tabname</summary>
		private static string ActiveWorkSpace
		{
			get {return _activeWs;}
            set {_activeWs = value;}
		}
		#endregion
        #region methods - Savecws(), LoadWorkSpace(), LoadSystemWS(), LoadSymbolView(), GetControl()
        public static void Savecws()
        {
        }

        public static void LoadWorkSpace(string wsname)
        {
            // Custom names are checked first, so a saved layout with the same name as a built-in
            // one takes precedence.
            if (_customWorkspaces.ContainsKey(wsname))
            {
                LoadCustomWS(wsname);
                return;
            }
            if (FeatureMaster.AcceptedSilent(wsname))
            {
                LoadSystemWS(wsname);
                return;
            }

            // An unrecognised name falls back to one of two built-in workspaces, chosen by
            // IsOMSValid. That choice is stored as the default so the next startup does not repeat
            // the fallback.
            if (LoginManager.Entitlement >= 7)
            {
                if (!string.IsNullOrEmpty(wsname))
                {
                    if (LoginManager.IsOMSValid)
                    {
                        LoadSystemWS(MenuItemDesignerPartitionSite.QuoteMenuItem(18538));
                        LoginManager.DefaultWorkSpace = MenuItemDesignerPartitionSite.QuoteMenuItem(18538);
                        return;
                    }

                    LoadSystemWS(MenuItemDesignerPartitionSite.QuoteMenuItem(48723));
                    LoginManager.DefaultWorkSpace = MenuItemDesignerPartitionSite.QuoteMenuItem(48723);
                    return;
                }
            }

            if (LoginManager.IsOMSValid)
            {
                LoadSystemWS(MenuItemDesignerPartitionSite.QuoteMenuItem(18538));
                LoginManager.DefaultWorkSpace = MenuItemDesignerPartitionSite.QuoteMenuItem(18538);
                return;
            }
            LoadSystemWS(MenuItemDesignerPartitionSite.QuoteMenuItem(48723));
            LoginManager.DefaultWorkSpace = MenuItemDesignerPartitionSite.QuoteMenuItem(48723);
        }

        public static void LoadSystemWS(string wsname)
        {
            UserControl uc = null;
            // <note> validate name of workspace</note>
            if (string.IsNullOrEmpty(wsname))
                return;

            // <note>check if active workspace before switching; if so     return;
            if (wsname == ActiveWorkSpace)
                if (wsname != MenuItemDesignerPartitionSite.QuoteMenuItem(2425))
                    return;

            // <note>do control name prefix</note>
            uc = GetControl(wsname);
            if (uc == null)
                return;

            LoadControl(uc);
            // The active name and title change only after the control has been created and shown.
            ActiveWorkSpace = wsname;
            // Every system workspace control is expected to set Tag to its display title.
            AppFrame.TitleText = uc.Tag.ToString();
        }

        public static void LoadSymbolView(int mid, int sid)
        {
        }

        internal static void LoadControl(Control control)
        {
            control.Visible = true;
            if (AppFrame.WorkPanel.Controls.Count > 0)
            {
                Control pcontrol = AppFrame.WorkPanel.Controls[0];
                if (pcontrol != null)
                {
                    // The creator panel is only detached and hidden, not disposed, so the same
                    // instance can be shown again. Any other panel is disposed, which for a custom
                    // WorkspacePanel triggers the write-back to disk.
                    if (pcontrol.GetType() == typeof(WorkSpaceCreator))
                    {
                        AppFrame.WorkPanel.Controls.RemoveAt(0);
                        pcontrol.Visible = false;
                    }
                    else
                    {
                        pcontrol.Visible = false;
                        pcontrol.Dispose();
                    }
                }
            }
            // The status label is shown and painted while the new control creates its handle,
            // which can take a while.
            AppFrame.WorkPanel.Controls.Add(LblStatusMsg);
            AppFrame.WorkPanel.Refresh();
            control.CreateControl();
            control.Dock = DockStyle.Fill;
            // By now the old control is gone from the collection, either removed or disposed, so
            // index 0 is the status label being swapped out.
            AppFrame.WorkPanel.Controls.RemoveAt(0);
            AppFrame.WorkPanel.Controls.Add(control);
        }

        private static UserControl GetControl(string wSname)
        {
            UserControl uc;
            try
            {
                Assembly roads = Assembly.GetExecutingAssembly();
                string sNameSpace = roads.GetName().Name;
                // The type name is the assembly name, a separator and the workspace name.
                // CreateInstance returns null for an unknown type, and any exception is logged and
                // also yields null, so the caller then does nothing.
                uc = roads.CreateInstance(string.Concat(sNameSpace, MenuItemDesignerPartitionSite.QuoteMenuItem(83308), wSname)) as UserControl;
            }
            catch (Exception ex)
            {
                uc = null;
                Logs.Write(ex);
            }

            return uc;
        }
        #endregion

        #region methods - SetDefaultWorkspace()
        public static void SetDefaultWorkspace()
        {
            // This workspace cannot become the default. The user is only told so.
            if (string.Equals(AppFrame.TitleText, MenuItemDesignerPartitionSite.QuoteMenuItem(6044)))
            {
                DialogResult res = ConfirmBox.Show(MenuItemDesignerPartitionSite.QuoteMenuItem(83333));
                return;
            }
            // Custom names are shown as typed, and built-in titles are looked up for display.
            string msg = string.Format(Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(83440)), _customWorkspaces.ContainsKey(AppFrame.TitleText) ? AppFrame.TitleText : Strings.Strings.Get(AppFrame.TitleText));
            if (ConfirmBox.Show(msg, ConfirmBox.Buttons.OKCancel, ConfirmBox.Icons.Question) == DialogResult.OK)
                LoginManager.DefaultWorkSpace = _activeWs;

        }

        #endregion

        #region save & load workspace methods
        //<summary>Functinality on clicking the collection menu item - 'Delete Chart Workspace'
        // *  Delete the selected workspace file from disk</summary>
        public static bool DeleteCustomWorkSpace(string WSName)
        {
            if (!_customWorkspaces.ContainsKey(WSName))        // Check if the workspace name exists in 'Dictionary<Workspace Name, WorkspaceFileName>'
                return false;
            
            string StrWsFileName = string.Format(MenuItemDesignerPartitionSite.QuoteMenuItem(83471), _workspacePath, WSName);
            // -- Now delete the workspace file, if it exists
            if (File.Exists(StrWsFileName))
            {
                // A missing file is not an error. The entry is still removed from memory and from
                // the menu.
                File.Delete(StrWsFileName);
            }

            foreach (Control c in AppFrame.WorkPanel.Controls)
                if (c is WorkspacePanel && WSName.Equals(c.Tag))
                    c.HandleDestroyed -= new EventHandler(OnCustomWSHandleDestroyed);

            bool   ret = _customWorkspaces.Remove(WSName);         // Remove the workspace and file name from the dictionary
            if (AllWs.ContainsKey(WSName))
            {
                bool x = AllWs.Remove(WSName);
            }
            // This acts on the menu built by the latest MkCustomWorkSpaceMenu call.
            RemoveCustomMenuItems(WSName);
            return true;
        }

        //<summary>Names of the saved custom workspaces, as listed by the edit and delete dialogs</summary>
        public static string[] GetCustomWorkSpaceList()
        {
            string[] names = new string[_customWorkspaces.Count];
            _customWorkspaces.Keys.CopyTo(names, 0);
            return names;
        }

        //<summary>Get the menu entry for 'Collection Chart WorkSpace' entry and add available Custom Saved Workspaces. </summary>
        public static CMenu MkCustomWorkSpaceMenu(string mname)
        {
            // Each call replaces the shared menu, so later additions and removals affect only the
            // newest one.
            _menu = new CMenu(mname);
            if (_customWorkspaces == null  || _customWorkspaces.Count == 0)     // There are no custom workspaces
                return _menu;

            foreach (KeyValuePair<string, string> pair in _customWorkspaces)
            {
                AddCustomMenuItems(pair.Key);   // Show the Key = Workspace Name  in the menu
            }

            return _menu;
        }

        //<summary>Function to add Custom Workspaces list as new menu items in 'Collection Chart Workspaces' list </summary>
        //<params name='itemName'>Title of the menu item to be shown. This is the workspace name </params>
        private static void AddCustomMenuItems(string itemName)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(itemName);
            // Name is set so RemoveByKey can find the item by workspace name.
            item.Name = itemName;
            ToolStripMenuItem ctsmi = item;
            ctsmi.Click += new EventHandler(OnCustomWorkspace);     // What to do at the click event on the menu item
            // The menu is made only when the custom-workspace feature is granted.
            if (_menu != null)
                _menu.DropDownItems.Add(ctsmi);
        }

        //<summary>To remove menu item from the "Collection Chart Workspaces" list of menu items</summary>
        //<params name='itemName'>Title of the menu item to be removed</params>
        private static void RemoveCustomMenuItems(string itemName)
        {
        // Remove the control added in the "Collection Chart Workspaces" dropdown
            if (_menu != null)
                _menu.DropDownItems.RemoveByKey(itemName);
        }
        //<summary>To handle the mouse click event on Custom Workspace</summary>
        // * Gets the sender i.e. the menu that was clicked;
        // * Gets the menu caption; 
        // * uses the name of the workspace to load it by a call to "LoadCustomWS(WorkSpaceName)"
        private static void OnCustomWorkspace(object sender, EventArgs e)
        {
            // For a menu item, ToString gives its text, which is the workspace name. When
            // SaveWorkSpace passes the name string itself, ToString returns that same string.
            string cwsname = sender.ToString();
            LoadCustomWS(cwsname);
        }

        //<summary>Load workspace from file and place it on wpanel</summary>
        // * This should be the bottom most function for 'Save / Load' workspace
        public static void LoadCustomWS(string cwsname)
        {
            string FileNameWS = string.Format(MenuItemDesignerPartitionSite.QuoteMenuItem(83471), _workspacePath, cwsname);     // File name that should contain the serialized workspace
            if (!File.Exists(FileNameWS))
            {
                DialogResult res = ConfirmBox.Show(string.Format(MenuItemDesignerPartitionSite.QuoteMenuItem(83486), cwsname));
                return;
            }


            if (cwsname == ActiveWorkSpace && AppFrame.WorkPanel.Controls.Count > 0)
            {
                WorkspacePanel current = AppFrame.WorkPanel.Controls[0] as WorkspacePanel;
                if (current != null && cwsname.Equals(current.Tag))
                    UpdateWorkSpace(current);
            }

            bool loaded = false;
            XmlTextReader reader = null;
            WorkspacePanel wsPanel = new WorkspacePanel();
            wsPanel.Dock = DockStyle.Fill;
            WorkspacePanel panel = wsPanel;

            try
            {
                reader = new XmlTextReader(FileNameWS);
                try
                {
                    // DTD processing is prohibited and the resolver is cleared, so a saved layout
                    // file can never pull in external entities or fetch other resources while it
                    // is parsed.
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    reader.XmlResolver = null;
                    XmlNodeType nType = reader.MoveToContent();          //read till the first element 
                    if (reader.Name == MenuItemDesignerPartitionSite.QuoteMenuItem(79))
                    {
                        // A missing count attribute converts to 0, so no children are read. A
                        // non-numeric value throws, is logged below, and the panel is still shown,
                        // empty or partly filled.
                        int children = Convert.ToInt32(reader.GetAttribute(MenuItemDesignerPartitionSite.QuoteMenuItem(98)));
                        for (int i = 0; i < children; i++)
                            panel.LoadXml(reader);
                    }
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
                loaded = true;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            // The handler is attached only after a complete load. When the panel's handle is destroyed,
            // for example when LoadControl disposes it on a later switch, the layout is written
            // back to its file under the name held in Tag.
            if (loaded)
                panel.HandleDestroyed += new EventHandler(OnCustomWSHandleDestroyed);
            // UpdateWorkSpace uses Tag as the file name when saving, so it must hold the workspace
            // name.
            panel.Tag = cwsname;
            LoadControl(panel);
            ActiveWorkSpace = cwsname;
            AppFrame.TitleText = cwsname;

        }

        //<summary> Call back when the custom workspace panel is destroyed</summary>
        private static void OnCustomWSHandleDestroyed(object sender, EventArgs e)
        {
            WorkspacePanel ws = (WorkspacePanel)sender;
            UpdateWorkSpace(ws);
        }

        //<summary>Writes the custom workspace to file when its panel is destroyed, unless it was deleted meanwhile</summary>
        private static void UpdateWorkSpace(WorkspacePanel workspacePanel)
        {
            if (_customWorkspaces.ContainsKey(workspacePanel.Tag.ToString()))
                WriteWorkspaceXml(workspacePanel, workspacePanel.Tag.ToString());
        }

        //<summary> When user wishes to save workspace, this function is called</summary>
        public static void SaveWorkSpace(WorkspacePanel workspacePanel)
        {
            string wsName = Core.InputBox.Show(Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(1917)), Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(83593)), "");
            wsName = wsName.Trim();
            if (string.IsNullOrEmpty(wsName))
                return;

            // Names must not clash with saved or registered workspaces. The user is only warned,
            // and nothing is saved.
            if (_customWorkspaces.ContainsKey(wsName) || AllWs.ContainsKey(wsName))        // Make sure the worksapce name is unique
            {
                DialogResult res = ConfirmBox.Show(Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(83616)), ConfirmBox.Buttons.Retry, ConfirmBox.Icons.Warning);
                return;
            }
            // The file is written before the name is added to the dictionary and the menu.
            WriteWorkspaceXml(workspacePanel, wsName);           // Write xml file to the workspace directory

            
            _customWorkspaces.Add(wsName, wsName);
            AddCustomMenuItems(wsName);                     // 'Collection Charts' menu - Add menu entry
            // Opening the new layout straight away attaches the destroy handler, so later edits
            // are written back to its file.
            OnCustomWorkspace(wsName, EventArgs.Empty);

        }

        private static void WriteWorkspaceXml(WorkspacePanel workspacePanel, string workspaceName)
        {
            try
            {
                string workspaceFilePath = string.Format(MenuItemDesignerPartitionSite.QuoteMenuItem(83471), _workspacePath, workspaceName);
                // XmlTextWriter creates the file or overwrites an existing one with the same name.
                XmlTextWriter writer = new XmlTextWriter(workspaceFilePath, Encoding.UTF8);
                try
                {
                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 2;
                    writer.WriteStartDocument();
                    // The root and its child count are the ones LoadCustomWS reads back into a new
                    // panel, so the root holds the panel's children.
                    writer.WriteStartElement(MenuItemDesignerPartitionSite.QuoteMenuItem(79));
                    writer.WriteAttributeString(MenuItemDesignerPartitionSite.QuoteMenuItem(98), workspacePanel.Controls.Count.ToString());
                    workspacePanel.SaveChildrenXml(writer);

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
                finally
                {
                    if (writer != null)
                        writer.Close();
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
