namespace Prog
{
    public partial class FrmGrossDeliverydata : Core.WSForm
    {
        //###############################################################################

        private System.ComponentModel.IContainer components = null;

        //###############################################################################
        // Close the form and dispose off the resources, if the form is disposing.

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        //###############################################################################
        // This method is required for Windows Forms designer support.
        // Do not change the contents of this method with the code editor.

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = StringConstants.GROSS_DELIVERY_DETAILS;
        }

        //###############################################################################
    }
}
