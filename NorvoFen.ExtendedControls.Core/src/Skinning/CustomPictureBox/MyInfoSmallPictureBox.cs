/*
 * Shows a small clickable info icon tinted in the skin's icon colour, with a tooltip of its own
 * attached once the control is created. Set ToolTipText and EnableOwnToolTip before creation; they
 * are read only in OnCreateControl.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox {
    public class MyInfoSmallPictureBox : MySkinnedPictureBox {
        public MyInfoSmallPictureBox() {
            SizeMode = PictureBoxSizeMode.AutoSize;
            base.Cursor = Cursors.Hand;
            if (!DesignModeHelper.IsDesignMode) {
                // The colour is set before the image, so the Image setter tints the icon when it
                // is assigned.
                ImageColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.IconNormalColor;
            }
            Image = ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder.X05;

            EnableOwnToolTip = true;
        }

        private MyToolTipController _toolTipController;

        public bool EnableOwnToolTip { get; set; }

        protected override void OnCreateControl() {
            base.OnCreateControl();
            if (!DesignModeHelper.IsDesignMode) {
                if (EnableOwnToolTip) {
                    _toolTipController = new MyToolTipController();
                    // An empty or null ToolTipText falls back to the fixed default text.
                    _toolTipController.SetToolTip(this, string.IsNullOrEmpty(ToolTipText) ? "Ausführliche Informationen anzeigen" : ToolTipText);
                }
            }
        }

        public string ToolTipText { get; set; }

        /// <summary>
        /// The tooltip controller created in OnCreateControl belongs to this control and is
        /// released here.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && _toolTipController != null) {
                _toolTipController.Dispose();
                _toolTipController = null;
            }
            base.Dispose(disposing);
        }
    }
}
