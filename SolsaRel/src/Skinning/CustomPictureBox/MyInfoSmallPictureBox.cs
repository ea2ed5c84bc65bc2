using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning.CustomToolTip;

namespace SolsaRel.Skinning.CustomPictureBox
{
    /// <summary>
    /// The benefit here is that the Image is taken from the Resource instance always and resembles
    /// the appearance of the other pictureboxes.
    /// </summary>
    public class MyInfoSmallPictureBox:MySkinnedPictureBox {
        private MyToolTipController _toolTipController;

        public MyInfoSmallPictureBox()
        {
            SizeMode = PictureBoxSizeMode.AutoSize;
            Cursor = Cursors.Hand;
            ImageColor = SkinHelper.IconNormalColor;
            // same building block as MyDynamicInfoButton
            Image = SkinningResourcesHolder.X05;

            // cheap info button that always provides info via tooltip.
            EnableOwnToolTip = true;
        }

        public bool EnableOwnToolTip {
            get; set;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (!DesignModeHelper.IsDesignMode && EnableOwnToolTip)
            {
                _toolTipController = new MyToolTipController();
                _toolTipController.SetToolTip(this, string.IsNullOrEmpty(ToolTipText) ? "Ausführliche Informationen anzeigen" : ToolTipText);
            }
        }

        public string ToolTipText { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _toolTipController != null)
            {
                _toolTipController.Dispose();
                _toolTipController = null;
            }
            base.Dispose(disposing);
        }
    }
}
