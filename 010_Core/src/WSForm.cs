using System;
using System.Drawing;
using System.Windows.Forms;

namespace Core
{
	/// <summary>
	/// Base window that tracks itself in WorkSpace and handles Escape and Z shortcuts for
	/// non-parent windows.
	/// </summary>
	public class WSForm : Form
	{
		#region Fields

		private IEventSource eventSrc;
		private object _args;
		public bool IsParentForm;
		
		#endregion

		#region Constructor

		/// <summary>
		/// This constructor sets no Owner, start position or text, unlike the parameterless one. It
		/// only wires the keys and paint styles.
		/// </summary>
		public WSForm(bool IsParent)
		{
			IsParentForm = IsParent;
			KeyEvent();
			SetStyle(ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public WSForm()
		{
			// Skipped in the designer so that AppFrame, SetText and the key handlers are not
			// touched at design time.
			if (!DesignMode)
			{
				StartPosition = FormStartPosition.CenterScreen;
				ShowInTaskbar = true;
				Owner = AppFrame.AppForm;
				KeyPreview = true;
				eventSrc = null;
				SetText();
				KeyEvent();
			}
			SetStyle(ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer, true);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Whether the window opens in the middle of the screen, as the parameterless constructor
		/// sets it; false leaves the place to the system.
		/// </summary>
		public bool ShowInCenter
		{
			get { return StartPosition == FormStartPosition.CenterScreen; }
			set { StartPosition = value ? FormStartPosition.CenterScreen : FormStartPosition.WindowsDefaultLocation; }
		}

		/// <summary>
		/// Setting this property calls SetText again, so subclasses can refresh the caption from
		/// the new source.
		/// </summary>
		public IEventSource EventSource
		{
			get { return eventSrc; }
			set
			{
				eventSrc = value;
				SetText();
			}
		}

		public object Args
		{
			get { return _args; }
			set
			{
				_args = value;
				SetText();
			}
		}

		#endregion

		#region Event Handlers

		protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
				Icon = Core.Res.Images.AppIcon;
			base.OnLoad(e);
		}

		/// <summary>
		/// Runs on every activation, not only the first, so WorkSpace.Add is called repeatedly for
		/// the same form.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			WorkSpace.Add(this);
			base.OnActivated(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if(!IsParentForm)
			{
				if (WindowState == FormWindowState.Maximized)
					WindowState = FormWindowState.Normal;
			}
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Only a close by the user removes the form from WorkSpace. Closes for other reasons
		/// return early and leave it registered.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			CloseReason reason = e.CloseReason;
			if (reason != CloseReason.UserClosing)
				return;
			if (!LoginManager.IsOMSValid)
				Close();
			WorkSpace.Remove(this);
		}
		#endregion

		#region Methods

		protected virtual void SetText()
		{
		}

		public virtual bool Accept(IEventSource eventSrc)
		{
			return false;
		}

		public virtual bool Accept(object args)
		{
			return false;
		}

		/// <summary>
		/// Shows the window once the workspace has set its source, args and bounds: as a child of
		/// the main frame when the frame is an MDI container, else owned by it.
		/// </summary>
		public virtual void Done()
		{
			Form frame = AppFrame.AppForm;
			if (frame != null && frame.IsMdiContainer && !IsParentForm)
			{
				Owner = null;
				MdiParent = frame;
			}
			Show();
		}

		/// <summary>
		/// Applies the theme's back colour.
		/// </summary>
		public virtual void SetTheme(Color color)
		{
			BackColor = color;
		}

		/// <summary>
		/// Ends the view (Escape in a workspace view).
		/// </summary>
		protected virtual void OnViewDestroy()
		{
			Close();
		}

		public void CloseWindow()
		{
			Close();
		}
		#endregion

		private void KeyEvent()
		{
			KeyPreview = true;
			this.KeyUp += new KeyEventHandler(WSForm_KeyUp);
		}

		private void WSForm_KeyUp(object sender, KeyEventArgs e)
		{
			// Parent forms ignore the Escape and Z shortcuts but still raise the key-up event
			// below.
			if(!this.IsParentForm)
			{
				if(e.KeyCode == Keys.Escape)
				{
					Close();
				}
				// Shift+Z minimizes the form. Z alone toggles between maximized and normal, so
				// from minimized it goes to maximized.
				if (ModifierKeys == Keys.Shift && e.KeyCode == Keys.Z)
				{
					if (WindowState == FormWindowState.Maximized ||
						WindowState == FormWindowState.Normal)
						WindowState = FormWindowState.Minimized;
				}
				else if (e.KeyCode == Keys.Z)
				{
					WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
				}
			}
			// Raised for every key-up, whether or not a shortcut was handled.
			EventManager.Invoke(EventManager.EVENT_TOKEN_WSFORM_KEY_UP, e);
		}
	}
}
