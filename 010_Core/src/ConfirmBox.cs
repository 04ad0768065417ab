/*
 * Modal message box whose static Show overloads build a fresh form, store the chosen icon in a
 * static field, and pass the message and button set to ShowMessage. ShowMessage shows only the
 * matching buttons and returns the DialogResult of the one clicked. The panel's Paint handler
 * reads that static field to draw the icon, so the icon must be stored before the form is shown.
 * When not given, the buttons default to OK and the icon to Information.
 */
using System.Windows.Forms;
using Core.Res;
using System.Drawing;
using System.Reflection;

namespace Core
{
	public class ConfirmBox : Form
	{
		#region Fields

		private FlowLayoutPanel flButtons;
		private Label lblMsg;
		/// <summary>
		/// Shared by all instances and read at paint time, not at construction.
		/// </summary>
		private static Icons sicon;
		private Button btnCancel;
		private Button btnNo;
		private Button btnOK;
		private Button btnYes;
		private Panel panel;

		public enum Buttons
		{
			YesNo,
			YesNoCancel,
			OK,
			OKCancel,
			// Other names callers use: Ok and OkCancel are OK and OKCancel, Yes asks yes or no,
			// and Retry only acknowledges.
			Ok = OK,
			OkCancel = OKCancel,
			Yes = YesNo,
			Retry = OK,
		}

		/// <summary>
		/// Several names share a value, so panel_Paint's cases for Error, Warning and Information
		/// also catch Hand, Stop, Warn, Asterisk, Update, Tick and the like; any unnamed value
		/// falls to the information icon.
		/// </summary>
		public enum Icons
		{
			None = 0x0,
			Error = 0x10,
			Hand = 0x10,
			Stop = 0x10,
			Question = 0x20,
			Exclamation = 0x30,
			Warning = 0x30,
			Information = 0x40,
			Asterisk = 0x40,
			// Other names callers use, drawn with the matching icon.
			Warn = 0x30,
			Update = 0x40,
			Tick = 0x40
		}

		#endregion Fields

		#region Constructor

		private ConfirmBox()
		{
			InitializeComponent();
			panel.Paint += new PaintEventHandler(panel_Paint);
			Owner = AppFrame.AppForm;
			InitText();
		}

		#endregion Constructor

		#region Private Methods

		/// <summary>
		/// Sets the title, the icon and the button texts
		/// </summary>
		private void InitText()
		{
			Text = Core.Res.Strings.Get(SysConstants.AppTitle);
			Icon = Core.Res.Images.AppIcon;
			btnYes.Text = Strings.Strings.Get("SID_YES");
			btnNo.Text = Strings.Strings.Get(SysConstants.KeyNo);
			btnCancel.Text = Strings.Strings.Get(SysConstants.KeyCancel);
			btnOK.Text = Strings.Strings.Get(SysConstants.KeyOK);
		}

		/// <summary>
		/// Paint event for drawing image on label
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panel_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			Icon ico;
			switch (sicon)
			{
				case Icons.Question:
					ico = Core.Res.Images.QuestionIcon;
					break;
				case Icons.Warning:
					ico = Core.Res.Images.WarningIcon;
					break;
				case Icons.Error:
					ico = Core.Res.Images.ErrorIcon;
					break;
				case Icons.Information:
					ico = Core.Res.Images.InfoIcon;
					break;
				case Icons.None:
					return;
				default:
					ico = Core.Res.Images.InfoIcon;
					break;
			}

			// Centres the icon vertically at a fixed x of 26, left of the label at x 101: for an
			// 82-pixel panel and a 32-pixel icon, y = 41 - 16 = 25.
			int y = (panel.Height / 2) - (ico.Height / 2);
			g.DrawIcon(ico, 26, y);
		}

		#endregion Private Methods

		#region Public Methods

		/// <summary>
		/// Shows Confirmation
		/// </summary>
		/// <param name="msg">Message</param>
		/// <returns>DialogResult</returns>
		public static DialogResult Show(string msg)
		{
			return ShowMessageDialog(msg, Buttons.OK, Icons.Information);
		}

		/// <summary>
		/// Shows Confirmation
		/// </summary>
		/// <param name="msg">Message</param>
		/// <param name="btn">ConfirmBox.Buttons</param>
		/// <returns>DialogResult</returns>
		public static DialogResult Show(string msg, Buttons btn)
		{
			return ShowMessageDialog(msg, btn, Icons.Information);
		}

		/// <summary>
		/// Shows Confirmation
		/// </summary>
		/// <param name="msg">Message</param>
		/// <param name="btn">ConfirmBox.Buttons</param>
		/// <param name="icon">Icon to display</param>
		/// <returns>DialogResult</returns>
		public static DialogResult Show(string msg, Buttons btn, Icons icon)
		{
			return ShowMessageDialog(msg, btn, icon);
		}

		/// <summary>
		/// Shows the confirm box to be displayed
		/// </summary>
		/// <param name="msg">Message</param>
		/// <param name="btn">ConfirmBox.Buttons</param>
		/// <param name="icon">Icon to display</param>
		/// <returns>DialogResult</returns>
		private static DialogResult ShowMessageDialog(string msg, Buttons btn, Icons icon)
		{
			ConfirmBox mb = new ConfirmBox();
			sicon = icon;
			DialogResult dr = DialogResult.None;

			// Shows the box directly when the calling thread owns the form; otherwise it marshals
			// the call through Invoke unless the form is disposed, and returns None when nothing
			// was shown.
			if (mb.FindForm() != null)
			{
				if (!mb.FindForm().InvokeRequired)
				{
					return ShowMessage(mb, msg, btn);
				}
				if (!mb.FindForm().IsDisposed)
				{
					mb.FindForm().Invoke(new MethodInvoker(delegate
					{
						dr = ShowMessage(mb, msg, btn);
					}));
				}
			}

			return dr;
		}

		private static DialogResult ShowMessage(ConfirmBox mb, string msg, Buttons btn)
		{
			// The message is always followed by the string for key SID_QUESTION_MARK, whatever the
			// button set.
			mb.lblMsg.Text = msg + Strings.Strings.Get("SID_QUESTION_MARK");
			// The designer leaves all four buttons visible, so each case starts from none and
			// shows its own; the right-to-left flow panel then packs the visible ones against the
			// right edge.
			mb.HideButtons();
			switch (btn)
			{
				case Buttons.OK:
					mb.btnOK.Visible = true;
					mb.AcceptButton = mb.btnOK;
					break;
				case Buttons.OKCancel:
					mb.btnOK.Visible = true;
					mb.btnCancel.Visible = true;
					mb.AcceptButton = mb.btnOK;
					mb.CancelButton = mb.btnCancel;
					break;
				case Buttons.YesNo:
					mb.btnYes.Visible = true;
					mb.btnNo.Visible = true;
					mb.AcceptButton = mb.btnYes;
					mb.CancelButton = mb.btnNo;
					break;
				case Buttons.YesNoCancel:
					mb.btnYes.Visible = true;
					mb.btnNo.Visible = true;
					mb.btnCancel.Visible = true;
					mb.AcceptButton = mb.btnYes;
					mb.CancelButton = mb.btnCancel;
					break;
				// Any other value shows OK alone.
				default:
					mb.btnOK.Visible = true;
					break;
			}
			DialogResult result = mb.ShowDialog();

			return (result);
		}

		private void HideButtons()
		{
			btnYes.Visible = false;
			btnNo.Visible = false;
			btnCancel.Visible = false;
			btnOK.Visible = false;
		}

		private void InitializeComponent()
		{
			this.lblMsg = new Core.CLabel();
			this.flButtons = new Core.CFlowLayoutPanel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnNo = new System.Windows.Forms.Button();
			this.btnYes = new System.Windows.Forms.Button();
			this.panel = new Core.CPanel();
			this.flButtons.SuspendLayout();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMsg
			// 
			this.lblMsg.AutoSize = true;
			this.lblMsg.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMsg.Location = new System.Drawing.Point(101, 14);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(34, 15);
			this.lblMsg.TabIndex = 0;
			this.lblMsg.Text = ".";
			this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMsg.UseMnemonic = false;
			// 
			// flButtons
			// 
			this.flButtons.BackColor = System.Drawing.Color.Transparent;
			this.flButtons.Controls.Add(this.btnCancel);
			this.flButtons.Controls.Add(this.btnOK);
			this.flButtons.Controls.Add(this.btnNo);
			this.flButtons.Controls.Add(this.btnYes);
			this.flButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flButtons.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.flButtons.Location = new System.Drawing.Point(0, 82);
			this.flButtons.Name = "flButtons";
			this.flButtons.Size = new System.Drawing.Size(487, 28);
			this.flButtons.TabIndex = 2;
			this.flButtons.WrapContents = false;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(409, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(328, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnNo
			// 
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnNo.Location = new System.Drawing.Point(247, 3);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(75, 23);
			this.btnNo.TabIndex = 2;
			this.btnNo.Text = "No";
			this.btnNo.UseVisualStyleBackColor = true;
			// 
			// btnYes
			// 
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYes.Location = new System.Drawing.Point(166, 3);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(75, 23);
			this.btnYes.TabIndex = 3;
			this.btnYes.Text = "Yes";
			this.btnYes.UseVisualStyleBackColor = true;
			// 
			// panel
			// 
			this.panel.AutoSize = true;
			this.panel.Controls.Add(this.lblMsg);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(487, 82);
			this.panel.TabIndex = 3;
			// 
			// ConfirmBox
			// 
			this.AcceptButton = this.btnYes;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(487, 110);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.flButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfirmBox";
			this.RightToLeftLayout = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.flButtons.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Public Methods
	}	// class
}	// Core
