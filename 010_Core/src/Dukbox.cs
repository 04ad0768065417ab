/*
 * Shows a modal tip box that steps through numbered entries read from a shared compressed file,
 * and records per user how far the user got. isnewday uses the per-user record and the server date
 * to decide whether the box is due. Show2 then opens the box at the entry after the last one
 * recorded. Builddic fills the entry map and the sorted sequence list in the constructor. The next
 * and back buttons move seqno along that list while intseq tracks the furthest entry reached, and
 * closing the window writes that entry and the checkbox state back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Core
{
	public class Dukbox : WSForm
	{
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.CheckBox chkdontshow;
		private System.Windows.Forms.Button Btnback;
		private System.Windows.Forms.Button btnnext;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Sequence number of the entry now on screen; it is always taken from seqlist.
		/// </summary>
		private int seqno = 0;
		private System.Windows.Forms.Button btnok;
		/// <summary>
		/// Highest sequence number shown in this session; this is the value saved when the window
		/// handle is destroyed.
		/// </summary>
		private int intseq = 0;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private const int WM_KEYUP = 0x0101;

		/// <summary>
		/// Escape closes the dialog on key-up, and the message still goes on to base handling.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == WM_KEYUP)
			{
				if (m.WParam.ToInt32() == (int)Keys.Escape)
				{
					this.Close();
				}
			}
			return base.ProcessKeyPreview(ref m);
		}
		
		/// <summary>
		/// Sorted sequence numbers; navigation moves by list index rather than by adding one, so
		/// gaps in the numbering are skipped.
		/// </summary>
		private List<int> seqlist = null;
		/// <summary>
		/// Maps each sequence number to the other three fields of its entry, rejoined with ':'.
		/// </summary>
		private Dictionary<int, string> Diduknow;
		private string didukno = "現在";

		private  Dukbox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Builddic();
		}
	
		public static void Show2(int t,bool isforce)
		{
			ShowMessageDialog(t,isforce);
		}
		/// <summary>
		/// t2 receives field 1 of the per-user record, the last sequence saved; an empty field
		/// fails to parse and leaves 0.
		/// </summary>
		public static bool isnewday(ref int t2,bool iscompel)
		{
			string strXMLPathp = LoginManager._userPathOnly + "\\lickey.dat";
			string strXMLPathfordate = LoginManager.AllUsersPath + "\\wdlickey.dat";

			// Without the shared entry file there is nothing to show.
			if (!System.IO.File.Exists(strXMLPathfordate))
			{
				return false;
			}
			// First run for this user: writes a record of today's server date, an empty sequence
			// and "0", then reports the box as due.
			if (!System.IO.File.Exists(strXMLPathp))
			{
				var sbfd= new System.Text.StringBuilder ();
				sbfd.Append (LoginManager.GetLTDateFromServer(1).ToString("yyyyMMdd")).Append("|").Append("").Append("|").Append("0");
				var ebyte = System.Text.Encoding.Default.GetBytes(sbfd.ToString ());
				Zip.Core.Program.Compress(strXMLPathp,ebyte);
				return true;
			}
			byte[] bdy = Zip.Core.Program.Decompress(strXMLPathp);
			string strtt = System.Text.Encoding.Default.GetString(bdy);
			string[] eults = strtt.Split(new string[] { @"|" }, StringSplitOptions.None);
			if (eults.Length <2)
			{
				return false;
			}
			int tb=0;
			bool bt=int.TryParse(eults[1],out t2);//t2 is last date
			
			// A forced show skips the flag and date checks, but t2 has already been filled.
			if (iscompel)
			{
				return true;
			}
			bool bit1=false;
			
			// Field 2 holds the checkbox state that Populatetext wrote as "True" or "False"; the
			// initial "0" does not parse, so the flag stays false.
			bool baa1=bool.TryParse(eults[2],out bit1);//is try button
			if (bit1)
			{
				return false;
			}
			int t3=0;
			bool aaeee =int.TryParse(eults[0],out t3);//have read the s
			
			var ss=int.TryParse(LoginManager.GetLTDateFromServer(1).ToString("yyyyMMdd"),out tb);//Today
			
			// A yyyyMMdd value grows with the calendar, so a smaller stored value means the record
			// is from an earlier day.
			if (t3<tb)//have diffrent day
			{
				return true;
			}
			return false;
			
		}
		
		
		/// <summary>
		/// Both collections are created before the file check, so they are empty rather than null
		/// when the file is absent.
		/// </summary>
		private void Builddic()
		{
			
			Diduknow=new Dictionary<int, string>();
			seqlist=new List<int>();
			string strXMLoption = LoginManager.AllUsersPath + "\\wdlickey.dat";
			if (!System.IO.File.Exists(strXMLoption))
			{
				return;
			}
			using ( System.IO.StreamReader sr = System.IO.File.OpenText(strXMLoption) )
			{
					byte[] bd = Zip.Core.Program.Decompress(strXMLoption);
					string str=System.Text.Encoding.Default.GetString(bd);
					if (str==null||  str.Trim()=="")
					{
						return;
					}
					// Entries are separated by '|' and shaped "seq:a:b:c". Entries with fewer than
					// four parts are dropped, and a repeated sequence keeps its first occurrence.
					string[] results = str.Split(new string[] { @"|" }, StringSplitOptions.RemoveEmptyEntries);
					foreach (string line in results)
					{
						string[] eults = line.Split(new string[] { @":" }, StringSplitOptions.RemoveEmptyEntries);

						if (eults.Length >= 4)
						{
							int iseq;
							bool b1= int.TryParse(eults[0], out iseq);
							if (!Diduknow.ContainsKey(iseq))
							{
								Diduknow.Add(iseq, eults[1] + ":" + eults[2] + ":" + eults[3]);
								seqlist.Add(iseq);
							
							}
						}
					}
					// Sorting makes the last index the highest sequence and lets the buttons step
					// to the neighbouring index.
					seqlist.Sort();
				
				return;
			}
		}
		protected override void OnHandleDestroyed(EventArgs e)
		{
			WorkSpace.isdidukn =true;
	
			if (intseq <= seqlist[seqlist.Count-1])
			{
					
				// intseq is never below seqno, so the record is saved only when the dialog closes
				// on the furthest entry reached; after stepping back, nothing is written.
				if (seqno >= intseq)
				{
					Populatetext(intseq,chkdontshow.Checked);
				}
			}
		}
		private static void ShowMessageDialog(int seq ,bool isfor)
		{

			var gg=new Dukbox();
			if (gg.seqlist.Count == 0)
			{
				return;
			}
			// seq is at or past the highest entry, so only a forced show continues.
			if (seq >= gg.seqlist[gg.seqlist.Count-1])
			{
				if (isfor)
				{
					// The forced case shows entry seq itself and hides next, because no entry
					// follows it.
					gg.seqno = gg.seqlist[gg.seqlist.IndexOf (seq)];
					gg.btnnext.Visible =false;
				}
				else
				{
					return;
				}
			}else
			{
				// Example: seqlist [1,3,5] and seq 3 give index 1+1, which shows 5. A seq of 0
				// that is not in the list gives IndexOf -1, so index 0 shows the first entry.
				gg.seqno = gg.seqlist[gg.seqlist.IndexOf (seq)+1];
			}

			gg.intseq=gg.seqno;
			if (gg.seqlist[0] == gg.seqno)
			{
				gg.Btnback.Visible  = false;
			}

			gg.textBox1.Text = "GARLATOR";
			if (gg.Diduknow == null || !gg.Diduknow.ContainsKey (gg.seqno))
			{
				return;
			}
			string[] eults = gg.Diduknow[gg.seqno].Split(new string[] { @":" }, StringSplitOptions.RemoveEmptyEntries);
				
			// Text is the first field, the suffix and the second field; when the second field is
			// "NOTE", the first field is used alone. Either way didukno is put in front.
			if (eults.Length ==3)
			{
				string t = string.Concat (eults[0],"です。　",eults[1]);
				if (eults[1] == "NOTE") 
				{
					t=eults[0];
				}
				gg.textBox1.Text =string.Concat(gg.didukno,t);
			
			}
			gg.ShowDialog();
			
			WorkSpace.isdidukn =false;
		}
		/// <summary>
		/// Overwrites the per-user record as "today|p|flag", which is the layout isnewday reads
		/// back.
		/// </summary>
		private static void Populatetext(int p,bool isavai)
		{
			string strXMLPathp = LoginManager._userPathOnly + "\\lickey.dat";
			
			var sbtt=new System.Text.StringBuilder ();
			sbtt.Append(LoginManager.GetLTDateFromServer(1).ToString("yyyyMMdd")).Append("|").Append(p).Append("|").Append(isavai);
			var ebyte = System.Text.Encoding.Default.GetBytes(sbtt.ToString ());
			Zip.Core.Program.Compress(strXMLPathp,ebyte);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		
		private void InitializeComponent()
		{
			this.flowLayoutPanel1 = new CFlowLayoutPanel();
			this.flowLayoutPanel2 = new CFlowLayoutPanel();
			this.btnok = new CButton();
			this.btnnext = new CButton();
			this.Btnback = new CButton();
			this.chkdontshow = new CCheckBox();
			this.panel1 = new CPanel();
			this.textBox1 = new CTextBox();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
			this.flowLayoutPanel1.Controls.Add(this.btnnext);
			this.flowLayoutPanel1.Controls.Add(this.Btnback);
			this.flowLayoutPanel1.Controls.Add(this.chkdontshow);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 136);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(415, 23);
			this.flowLayoutPanel1.TabIndex = 1;
			this.flowLayoutPanel1.WrapContents = false;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.btnok);
			this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(230, 0);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(185, 21);
			this.flowLayoutPanel2.TabIndex = 4;
			// 
			// btnok
			// 
			this.btnok.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnok.Location = new System.Drawing.Point(139, 0);
			this.btnok.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.btnok.Name = "btnok";
			this.btnok.Size = new System.Drawing.Size(46, 24);
			this.btnok.TabIndex = 3;
			this.btnok.Text = "実行";
			this.btnok.UseVisualStyleBackColor = true;
			this.btnok.Click += new System.EventHandler(this.btnok_Click);
			// 
			// btnnext
			// 
			this.btnnext.Location = new System.Drawing.Point(184, 0);
			this.btnnext.Margin = new System.Windows.Forms.Padding(0);
			this.btnnext.Name = "btnnext";
			this.btnnext.Size = new System.Drawing.Size(46, 24);
			this.btnnext.TabIndex = 1;
			this.btnnext.Text = ">>";
			this.btnnext.UseVisualStyleBackColor = true;
			this.btnnext.Click += new System.EventHandler(this.btnnext_Click);
			// 
			// Btnback
			// 
			this.Btnback.Location = new System.Drawing.Point(138, 0);
			this.Btnback.Margin = new System.Windows.Forms.Padding(0);
			this.Btnback.Name = "Btnback";
			this.Btnback.Size = new System.Drawing.Size(46, 24);
			this.Btnback.TabIndex = 0;
			this.Btnback.Text = "<<";
			this.Btnback.UseVisualStyleBackColor = true;
			this.Btnback.Click += new System.EventHandler(this.Btnback_Click);
			// 
			// chkdontshow
			// 
			this.chkdontshow.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkdontshow.AutoSize = true;
			this.chkdontshow.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkdontshow.ForeColor = System.Drawing.SystemColors.Control;
			this.chkdontshow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkdontshow.Location = new System.Drawing.Point(6, 3);
			this.chkdontshow.Name = "chkdontshow";
			this.chkdontshow.Size = new System.Drawing.Size(129, 18);
			this.chkdontshow.TabIndex = 2;
			this.chkdontshow.Text = "   次回からは表示しない";
			this.chkdontshow.UseVisualStyleBackColor = true;
			this.chkdontshow.CheckedChanged += new System.EventHandler(this.chkdontshow_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(415, 136);
			this.panel1.TabIndex = 3;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Dukbox_Paint);
			// 
			// textBox1
			// 
			this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.textBox1.BackColor = System.Drawing.SystemColors.Control;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(49, 4);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(361, 127);
			this.textBox1.TabIndex = 1;
			this.textBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseClick);
			// 
			// Dukbox
			// 
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(415, 159);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.flowLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dukbox";
			this.Text = "製品仕様";
			this.TopMost = true;
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		#endregion

		private void Dukbox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics graphics = e.Graphics;
			graphics.DrawImage(ImageResource.Tip, 10, panel1.Height/5 - ImageResource.Tip.Height/5);
		}

		private void chkdontshow_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void btnnext_Click(object sender, System.EventArgs e)
		{
			// At the highest entry the click does nothing.
			if (seqno >= seqlist[seqlist.Count-1])
			{
				return;
			}
			seqno = seqlist[seqlist.IndexOf (seqno)+1];

			if (Diduknow != null && Diduknow.ContainsKey (seqno))
			{
			
				// Going forward past the furthest entry seen raises intseq, which is what gets
				// saved.
				if (seqno > intseq)
				{
					intseq = seqno;
				}

				string[] eults = Diduknow[seqno].Split(new string[] { @":" }, StringSplitOptions.RemoveEmptyEntries);
				if (eults.Length < 2)
				{
					return;
				}
				string t = string.Concat (eults[0],"です。　",eults[1]);
				if (eults[1] == "NOTE") 
				{
					t=eults[0];
				}
				textBox1.Text =string.Concat(didukno,t);
				// Hides next on the last entry and shows back again once the first entry is left.
				if (seqno == seqlist[seqlist.Count-1])
				{
					btnnext.Visible =false;
				}
				if (seqno != seqlist[0])
				{
					Btnback.Visible =true;
				}
			}
			
		}

		private void Btnback_Click(object sender, System.EventArgs e)
		{
			// Sequence numbers of 1 or less do not step back.
			if (seqno <=1)
			{
				return;
			}
			seqno = seqlist[seqlist.IndexOf (seqno)-1];

			if (Diduknow != null && Diduknow.ContainsKey (seqno))
			{
			
				string[] eults = Diduknow[seqno].Split(new string[] { @":" }, StringSplitOptions.RemoveEmptyEntries);
				if (eults.Length < 2)
				{
					return;
				}
				string t = string.Concat (eults[0],"です。　",eults[1]);
				if (eults[1] == "NOTE") 
				{
					t=eults[0];
				}
				textBox1.Text =string.Concat(didukno,t);
				// Mirrors btnnext_Click: back hides at the first entry and next returns once the
				// last entry is left.
				if (seqno == seqlist[0])
				{
					Btnback.Visible=false;
				}
				if (seqno != seqlist[seqlist.Count-1])
				{
					btnnext.Visible=true;
				}
			}
			
		}

		private void textBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool b= btnnext.Visible ;
		}

		private void btnok_Click(object sender, System.EventArgs e)
		{
			
			// The entry's third field goes to FeatureInvoke; an entry with fewer fields leaves the
			// dialog open.
			if (Diduknow != null && Diduknow.ContainsKey (seqno))
			{
				string[] eults = Diduknow[seqno].Split(new string[] { @":" }, StringSplitOptions.RemoveEmptyEntries);
				if (eults.Length < 3)
				{
					return;
				}
				FeatureInvoke.Invoke(eults[2]);
				this.Close();
			}
			
		}
	}
}
