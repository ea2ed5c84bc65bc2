/*
 * Plain track bar whose view font is set to the shared dialog font after creation.
 */
using DevExpress.XtraEditors;

namespace SolsaRel.Skinning.CustomTrackBar
{
    public class MyTrackBarControl : TrackBarControl
    {
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			ViewInfo.Appearance.Font = SkinHelper.DialogNormalControlFont;
		}

	}
}
