/*
 * Two track-bar controls that, once their control is created, set their view-info appearance font
 * to the skin's common dialog font. The zoom and the plain variants do exactly the same thing.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar
{
    public class MyZoomTrackBarControl : ZoomTrackBarControl
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The font is set after base creation has run, and it is taken from the skin manager
            // each time a control is created.
            this.ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }
    }

    public class MyTrackBarControl : TrackBarControl
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.ViewInfo.Appearance.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
        }
    }
}
