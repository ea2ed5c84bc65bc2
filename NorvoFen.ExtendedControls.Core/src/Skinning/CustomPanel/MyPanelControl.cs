/*
 * DevExpress PanelControl with zero default margin that switches its appearance font to the skin
 * dialog font when created.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPanel {
    public class MyPanelControl: PanelControl {
        protected override Padding DefaultMargin => new Padding(0,0,0,0);

        protected override void OnCreateControl() {
            base.OnCreateControl();
            this.ViewInfo.Appearance.Font = SkinningConfiguration.ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }
    }
}
