using System;
using System.Windows.Forms;
using System.IO;

namespace Prog
{
    #region Declarations

    /// <summary>
    /// Static menu builder: one menu offers download by date or by symbol, the other lists one item
    /// per broker market; all state lives in static fields, so only one instance of each menu is
    /// tracked.
    /// </summary>
    public static class DwdHistbacklog
    {
        //Static Fields
       
        static Core.CMenu menu;
        static Core.CMenu Dwdsubmenu;
        static ToolStripMenuItem mit;
        static int mcount, m;
        public static DownloadType dType;
        public enum DownloadType { BYDATE, BYSYMBOL }
        static string str="";
        #endregion

        #region Menu Items

        // Menu System
        public static Core.CMenu MakeMenu(string menuname)
        {
            menu = new Core.CMenu(menuname);


            menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
            // Filling the items once here means the menu has entries before its first drop-down;
            // every opening then rebuilds them.
            menu_DropDownOpening(menu, EventArgs.Empty);
            return menu;
        }


        // Dwd System
        public static Core.CMenu DwdMakeMenu(string menuname)
        {
           
            // Calling DwdMakeMenu again replaces the tracked submenu, so later openings rebuild
            // only the newest one.
            Dwdsubmenu = new Core.CMenu(menuname);
            Dwdsubmenu.DropDownOpening += new EventHandler(dwdsubmenu_DropDownOpening);
            dwdsubmenu_DropDownOpening(Dwdsubmenu, EventArgs.Empty);
            return Dwdsubmenu;
        }

        // Drop4 Down for Menu 
        static void menu_DropDownOpening(object sender, EventArgs e)
       {
            // Clearing first keeps repeated openings from stacking duplicate items.
            menu.DropDownItems.Clear();

            for (int i = 0; i < Enum.GetNames(typeof(DownloadType)).Length; i++)
            {
                // This relies on the enum values running 0, 1, ... in declaration order; the index
                // doubles as the value stored in Tag.
                string s = Enum.GetName(typeof(DownloadType), i);
              
                mit = new ToolStripMenuItem(Strings.Strings.Get(s));
                    
                mit.Checked = true;
                // Tag holds the enum value as an int, which fire turns back into a DownloadType.
                mit.Tag = i;
                mit.Click += new EventHandler(fire);
                int k = menu.DropDownItems.Add(mit);


            }
            
        }
        // Drop4 Down for Menu Dwd
        static void dwdsubmenu_DropDownOpening(object sender, EventArgs e)
       {
            Dwdsubmenu.DropDownItems.Clear();

            mcount = Core.UC.GetBrokerMktCount();
            for (int i = 0; i < mcount; i++)
            {
                // Tag stores the broker market position i, not the market id; DownloadProcess maps
                // it back through GetBrokerMktID.
                string s = Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i));
                mit = new ToolStripMenuItem(s);
                mit.Checked = true;
                mit.Tag = i;
                mit.Click += new EventHandler(Dwdsubfire);
                int k = Dwdsubmenu.DropDownItems.Add(mit);
            }
        }

        // Manu ItemClick
        static void fire(object src, EventArgs e) 
        {

            var mnuit = src as ToolStripMenuItem;
            if (mnuit == null) { return; }
            int Ind =Convert.ToInt32((mnuit.Tag));
            process(Ind);
        }
        // Menu Item Dwd
        static void Dwdsubfire(object src, EventArgs e)
        {

            var mnuit = src as ToolStripMenuItem;
            if (mnuit == null) { return; }
            int Ind = Convert.ToInt32((mnuit.Tag));
            DownloadProcess(Ind);
        }
        #endregion

        #region Process
        static void DownloadProcess(int HistId)
        {
            // Gated on the feature check for str, which stays at its initial value since nothing
            // in this class assigns it.
            if (!Core.FeatureMaster.Accepted(str))
                return;
            int Mkt = Core.UC.GetBrokerMktID(HistId);
            string stMkt = Core.UC.GetMarketName(Mkt);
            if (!DownloadHistoryBacklog.IsRunning)
            {
                if (Core.UC.IsActiveMarket(Mkt))
                {
                    // m remembers the market being downloaded so the "already running" message can
                    // name it later.
                    m = Mkt;
                    // A market seen for the first time is recorded as not yet downloaded, so the
                    // lookup below cannot miss.
                    if (!DownloadHistoryBacklog.isdownloaded.ContainsKey(Mkt))
                        DownloadHistoryBacklog.isdownloaded[Mkt] = false;

                    if (DownloadHistoryBacklog.isdownloaded[Mkt] == false)
                    {
                        DownloadHistoryBacklog.Init(Mkt);
                    }
                    else
                    {
                       // A market already downloaded in this session is not fetched again; the
                       // user only gets a message.
                       System.Windows.Forms.DialogResult dr= MessageBox.Show(stMkt + Strings.Strings.Get(17701));
                    }
                }
                else
                {

                    string ms = Strings.Strings.Get(11054) + "\n" + stMkt + "\n" + Strings.Strings.Get(11075);
                    System.Windows.Forms.DialogResult dr= MessageBox.Show(ms);
                }
            }
            else
            {
                // Only one backlog download may run at a time; this names the market held in m.
                System.Windows.Forms.DialogResult dr= MessageBox.Show(Strings.Strings.Get(17853) + Core.UC.GetMarketName(m) +Strings.Strings.Get(17880));
            }
          
        }
        #endregion

        #region Process Sub Menu Item

        public static void process(int HistId)
        {
            // Parsing the number's text yields the enum member with that value, e.g. 1 gives
            // BYSYMBOL.
            dType = (DownloadType)Enum.Parse(typeof(DownloadType), HistId.ToString());
            switch (dType)
            {
                case DownloadType.BYDATE:    //Download By Date
               if(Core.FeatureMaster.Accepted("TQDWDWcsl572"))
                    Core.WorkSpace.Manager.Create("TQform", null, Core.WindowsBound.Get("TQform"));
                    break;

                case DownloadType.BYSYMBOL: //Download By Scrip
                    if (Core.FeatureMaster.Accepted("TQDWDWcsl572"))
                        Core.WorkSpace.Manager.Create("TQform", null, Core.WindowsBound.Get("TQform"));
                    break;
            }


        }
        #endregion
    }
}
