/*
 * Label control that, once created, switches its appearance font to the skin's large underlined
 * font.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomLabelEdit {
	public class MyLargeLabelUnderlineControl : DevExpress.XtraEditors.LabelControl {
		protected override void OnCreateControl() {
			base.OnCreateControl();

			this.Appearance.Font = SkinHelper.LargeFontUnderline;
		}
	}
}
