/*
 * Builds and opens MDI child workspace forms by type name, from the main assembly or from an
 * add-on library beside the executable, and saves or restores their layout as text. Every Create
 * overload follows the same path: ask Accepted first, reuse what Loader.Open returns or
 * instantiate the type in the top namespace, assign arguments and bounds, then call Done and apply
 * the theme. Save writes one tab-separated record per tracked form, and Load closes all children
 * and rebuilds them from those records through MkEventSource, MkBounds and Create. The second
 * class is a child form that hosts a trend-scan symbol grid and closes itself on Escape.
 */
using Core;
using AppLogs;

using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Prog
{
	public class MDIWorkSpace : Core.WorkSpace
	{
		public MDIWorkSpace()
		{
		}

		public override void Create(string typeName, IEventSource eventSrc)
		{
			// When Accepted reports true, the request is considered handled and no form is built.
			if(Accepted(typeName, eventSrc))
			{
				return;
			}
			try
			{
				Assembly asm = Loader.FindForm();
				string ns = Utils.GetCMns(Utils.GetTop(asm));
				// A form returned by Loader.Open is used first; only when it is null is a new
				// instance created as namespace plus "." plus type name, and a type that is not a
				// WSForm yields null, so nothing opens.
				WSForm fm = Loader.Open(typeName) ?? asm.CreateInstance(ns + "." + typeName) as WSForm;
				if(fm != null)
				{
					fm.EventSource = eventSrc;
					fm.Done();
					fm.SetTheme(Core.Table.Themes.Color1);
				}
			}
			catch(Exception ex)
			{
				// Any failure is only logged; callers get no exception and no form.
				Logs.Write(ex);
			}
		}
		public override void Create(string typeName, object args, Rectangle bounds)
		{
			// Args is parsed as a symbol number, for example "1234" gives 1234; non-numeric args
			// leave 0, which skips every symbol check below.
			int sym=0;
			if(args != null)
			{
				int.TryParse(args.ToString(), out sym);
				// The four prefix blocks apply one rule: at SpLevel 3 or higher, a positive symbol
				// that is not configured shows Message.Seven and stops before any form is created.
				if(typeName.StartsWith(Message.One))
				{
					if(FeatureMaster.TsScripsData.SpLevel >= 3 && sym > 0)
					{
						if(!FeatureMaster.TsScripsData.IsConfiguredSymbol(sym))
						{
							Core.ConfirmBox.Show(Message.Seven);
							return;
						}
					}
				}
				if(typeName.StartsWith(Message.Two))
				{
					if(FeatureMaster.TsScripsData.SpLevel >= 3 && sym > 0)
					{
						if(!FeatureMaster.TsScripsData.IsConfiguredSymbol(sym))
						{
							Core.ConfirmBox.Show(Message.Seven);
							return;
						}
					}
				}
				if(typeName.StartsWith(Message.Three))
				{
					if(FeatureMaster.TsScripsData.SpLevel >= 3 && sym > 0)
					{
						if(!FeatureMaster.TsScripsData.IsConfiguredSymbol(sym))
						{
							Core.ConfirmBox.Show(Message.Seven);
							return;
						}
					}
				}
				if(typeName.StartsWith(Message.Four))
				{
					if(FeatureMaster.TsScripsData.SpLevel >= 3 && sym > 0)
					{
						if(!FeatureMaster.TsScripsData.IsConfiguredSymbol(sym))
						{
							Core.ConfirmBox.Show(Message.Seven);
							return;
						}
					}
				}
			}
			// Symbol checks run before Accepted, so a rejected symbol never reaches an existing
			// form either.
			if(Accepted(typeName, args))
			{
				return;
			}
			try
			{
				Assembly asm = Loader.FindForm();
				string ns = Utils.GetCMns(Utils.GetTop(asm));
				WSForm fm = Loader.Open(typeName) ?? asm.CreateInstance(ns + "." + typeName) as WSForm;
				if(fm != null)
				{
					fm.Args = args;
					// Args that is also an event source is wired as the form's EventSource, which
					// is how Load hands restored sources back.
					if(args is IEventSource)
					{
						fm.EventSource = (IEventSource)args;
					}
					fm.Bounds = bounds;
					fm.Done();
					fm.SetTheme(Core.Table.Themes.Color1);
				}
			}
			catch(Exception ex)
			{
				Logs.Write(ex);
			}
		}
		// following functions load forms from other assemblies
		public override void Create(string assemblyName, string typeName, IEventSource eventSrc, Rectangle bounds)
		{
			if(Accepted(typeName, eventSrc))
			{
				return;
			}
			try
			{
				// The library path is the startup folder, Message.Five, the assembly name and
				// ".dll".
				Assembly asm = Loader.FindForm(Application.StartupPath + Message.Five + assemblyName + ".dll");
				string ns = Utils.GetCMns(Utils.GetTop(asm));
				WSForm fm = Loader.Open(typeName) ?? asm.CreateInstance(ns + "." + typeName) as WSForm;
				if(fm != null)
				{
					fm.EventSource = eventSrc;
					fm.Bounds = bounds;
					fm.Done();
					fm.SetTheme(Core.Table.Themes.Color1);
				}
			}
			catch(Exception ex)
			{
				Logs.Write(ex);
			}
		}
		public override void Create(string assemblyName, string typeName, object args, Rectangle bounds)
		{
			if(Accepted(typeName, args))
			{
				return;
			}
			try
			{
				string apath = Application.StartupPath + Message.Five + assemblyName + ".dll";
				// A missing add-on library returns quietly, with nothing logged; a library that is
				// one of this program's own parts is never a file of its own.
				if(!File.Exists(apath) && Loader.Part(apath) == null)
				{
					return;
				}
				Assembly asm = Loader.FindForm(apath);
				string ns = Utils.GetCMns(Utils.GetTop(asm));
				WSForm fm = Loader.Open(typeName) ?? asm.CreateInstance(ns + "." + typeName) as WSForm;
				if(fm != null)
				{
					fm.Args = args;
					// Manual start position makes Windows Forms honour the given Bounds instead of
					// placing the form itself.
					fm.StartPosition = FormStartPosition.Manual;
					fm.Bounds = bounds;
					fm.Done();
					fm.SetTheme(Core.Table.Themes.Color1);
				}
			}
			catch(Exception ex)
			{
				Logs.Write(ex);
			}
		}
		public override void Create(string assemblyName, string typeName, object args, Size size)
		{
			if(Accepted(typeName, args))
			{
				return;
			}
			try
			{
				string apath = Application.StartupPath + Message.Five + assemblyName + ".dll";
				if(!File.Exists(apath) && Loader.Part(apath) == null)
				{
					return;
				}
				Assembly asm = Loader.FindForm(apath);
				string ns = Utils.GetCMns(Utils.GetTop(asm));
				WSForm fm = Loader.Open(typeName) ?? asm.CreateInstance(ns + "." + typeName) as WSForm;
				if(fm != null)
				{
					fm.Args = args;
					// Only the size is set here; the location is left to the form's own start
					// position.
					fm.Size = size;
					fm.Done();
					fm.SetTheme(Core.Table.Themes.Color1);
				}
			}
			catch(Exception ex)
			{
				Logs.Write(ex);
			}
		}
		// helper functions for saving and loading the state of the child forms
		static IEventSource MkEventSource(string s)
		{
			// Text before the first colon names the event-source type and the rest goes to
			// NewInstance, for example "Src:abc" gives type Src and "abc"; without a colon the
			// whole string is the type and NewInstance gets "".
			int p = s.IndexOf(':');
			string s1 = "";
			string s2 = s;
			if(p >= 0)
			{
				s2 = s.Substring(0, p);
				s1 = s.Substring(p + 1);
			}
			try
			{
				Assembly asm = Loader.FindForm();
				string ns = Utils.GetCMns(Utils.GetTop(asm));
				IEventSource evt = asm.CreateInstance(ns + "." + s2) as IEventSource;
				if(evt != null)
				{
					return evt.NewInstance(s1);
				}
			}
			catch(Exception ex)
			{
				Logs.Write(ex);
			}
			// Null is returned when the type cannot be created or is not an IEventSource.
			return null;
		}
		static Rectangle MkBounds(string s)
		{
			// Expects at least four comma-separated parts in left, top, width, height order, for
			// example "10,20,300,200"; fewer parts throw here.
			string[] st = s.Split(',');
			return new Rectangle(
				Lib.StrtoInt(st[0]),
				Lib.StrtoInt(st[1]),
				Lib.StrtoInt(st[2]),
				Lib.StrtoInt(st[3]));
		}
		public override void Load(string sectionString)
		{
			// Existing children are closed first so the saved layout replaces the workspace
			// instead of adding to it.
			foreach(Form f in Core.AppFrame.AppForm.MdiChildren)
			{
					f.Close();
			}
			Core.WorkSpace.nforms = 0; // update number of forms to zero
			// Each record is the type name, event signature and bounds separated by tabs, matching
			// what Save writes.
			string[] sp3 = sectionString.Split(new String[]{Message.Six},StringSplitOptions.RemoveEmptyEntries);
			foreach (string sp2 in sp3)
			{
				string[] sp1 = sp2.Split('\t');
				IEventSource ievs = MkEventSource(sp1[1]);
				Rectangle r = MkBounds(sp1[2]);
				// The rectangle overload is used, so the restored source also passes through the
				// symbol checks and the Accepted test.
				Create(sp1[0], (object)ievs, r);
			}
		}
		public override string Save()
		{
			string s = "";
			// Only the first nforms entries of wsforms are written; a form that throws is logged
			// and the loop moves on.
			for (int i = 0; i < Core.WorkSpace.nforms; i++)
			{
				try
				{
					Core.WSForm f = (Core.WSForm)Core.WorkSpace.wsforms[i];
					s += (f.GetType()).Name + "\t";
					s += f.EventSource.EventSignature() + "\t";
					s += f.Bounds.Left + ",";
					s += f.Bounds.Top + ",";
					s += f.Bounds.Width + ",";
					s += f.Bounds.Height;
					s += Message.Six;
				}
				catch(Exception ex)
				{
					Logs.Write(ex);
				}
			}
			return s;
		}
	}
}

// Trend scanner symbol list
namespace Prog
{
	public class FrmTrendScanBearSymList : WSForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Windows message sent when a key is released.
		/// </summary>
		private const int WM_KEYUP = 0x101; // Windows Constant
		
		public FrmTrendScanBearSymList()
		{
			this.InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = Message.One;
    	}
		#endregion
		
		protected override void OnLoad(EventArgs e) 
		{
			base.OnLoad(e);
			// The grid is built on load and fills the form; the localized title replaces the
			// designer text.
			TrendScanSymList grid = new TrendScanSymList(2);
			grid.Dock = DockStyle.Fill;
			Text = Strings.Strings.Get(Message.Two); 
			Controls.Add(grid);
		}
		
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			
			if(m.Msg == WM_KEYUP) 
			{ 
				// Key was released
				// Check if this was the escape key
				IntPtr m_sndr = m.WParam;
				// 27 is the Windows virtual-key code for Escape; the message still goes on to the
				// base handler.
				if(m_sndr.ToInt32() == 27) 
				{ 
					base.OnViewDestroy();
				} 
			}
			return base.ProcessKeyPreview(ref m);
		} 
		
		public override bool Accept(object args) 
		{
			// Always returns true, whatever the args.
			return true;
		}
	}
}
