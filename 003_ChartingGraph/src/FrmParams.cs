#region Using derective

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;

#endregion Using derective

namespace Charting.Graph
{
    public class FrmParams : WSForm
    {
        #region "Constructors"

        public FrmParams()
        {
            InitializeComponent();
        }

        #endregion "Constructors"

        #region "Protected Methods"

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private IContainer components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.lblParam = new Core.CLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtParam = new Core.InputPrice();
            this.SuspendLayout();
            //
            // lblParam
            //
            this.lblParam.Location = new System.Drawing.Point(14, 30);
            this.lblParam.Name = "lblParam";
            this.lblParam.Size = new System.Drawing.Size(157, 14);
            this.lblParam.TabIndex = 0;
            this.lblParam.Text = "label1";
            this.lblParam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(244, 73);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(178, 73);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(58, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // txtParam
            //
            this.txtParam.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtParam.Location = new System.Drawing.Point(178, 27);
            this.txtParam.MaxInput = 10;
            this.txtParam.Name = "txtParam";
            this.txtParam.Size = new System.Drawing.Size(123, 22);
            this.txtParam.TabIndex = 3;
            //
            // FrmParams
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(331, 130);
            this.Controls.Add(this.txtParam);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblParam);
            this.Font = new System.Drawing.Font(Fonts.Tahoma, 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmParams";
            this.Text = "FrmParams";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code

        #endregion "Protected Methods"

        #region "Public Methods"

        /// <summary>
        /// Modal prompt for one numeric value. OK returns the entered value, while Cancel, Esc or
        /// closing the window returns param unchanged.
        /// </summary>
        public static double ShowDlg(string pname, double param)
        {
            var sigparams = new FrmParams();
            sigparams.lblParam.Text = LanguageCollection.val1 + pname + LanguageCollection.val2;
            // param.ToString() formats with the current culture.
            sigparams.txtParam.Text = param.ToString();

            FrmParams fa = sigparams;
            // OK is also the AcceptButton, so pressing Enter returns the entered value.
            if (fa.ShowDialog() == DialogResult.OK)
            {
                return fa.txtParam.Price;
            }

            return param;
        }

        #endregion "Public Methods"

        private CLabel lblParam;
        private Button btnCancel;
        private Button btnOK;

        private InputPrice txtParam;
    }
}
