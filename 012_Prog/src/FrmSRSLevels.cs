/*
 * A window that, on load, sets a localized title and fills itself with a SectorRSLevels view whose
 * toolbar is shown.
 */
using System;
using System.Windows.Forms;


namespace Prog
{
    public class FrmSRSLevels : Core.WSForm
    {

        public FrmSRSLevels()
            : base()
        {
        }
        /// <summary>
        /// Empty override, so whatever the base class would set here is skipped and the title comes
        /// only from OnLoad.
        /// </summary>
        protected  override void SetText()
        {
        }
        public override bool Accept(object args)
        {
            return true;
        }
       
       
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
       
            this.Text = Strings.Strings.Get(86105);

            SectorRSLevels _procViews = new SectorRSLevels();
            _procViews.ToolBarVisible = true;
            _procViews.Dock = DockStyle.Fill;
            this.Controls.Add(_procViews);
        }
    }
}
