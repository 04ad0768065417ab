using System;
using System.Windows.Forms;

namespace Controls
{
    public partial class Niftyview : UserControl
    {
        private Core.CWC wc;
        string curl = "http://" + Core.LoginManager.DADIPs[0].ToString();
        string filePath = Core.LoginManager.AllUsersPath + @"nifty-dnn.txt";
        string data = "";

        public Niftyview()
        {
            InitializeComponent();
            FileDownload();
            FileProcess();
        }

        void FileDownload()
        {
            string c = curl + "/reupload/files/sec/nifty_dnn/niftyview.php";
            using (wc = new Core.CWC())
            {
                data = "";
                try
                {
                    data = wc.DownloadString(new Uri(c));
                }
                catch (Exception ex)
                {
                    AppLogs.Logs.Write(ex, "NiftyView Data Download Failed");
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AppLogs.Logs.WriteFeatureCount("NiftyView");
        }

        void FileProcess()
        {
            try
            {
                if (data == "" || data.Length <= 0)
                    return;

                var tkns = data.Split(new string[1] { "\n" },StringSplitOptions.None);
                var words = tkns;

                if (words == null || words.Length == 0)
                    return;

                lbldate.Text = words[0];
                string text = data.Replace(words[0],"");
                lbldata.Text = text;
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, "NiftyView Data Process Failed");
            }
        }
    }
}
