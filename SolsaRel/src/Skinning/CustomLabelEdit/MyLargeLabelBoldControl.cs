/*
 * Label that takes the skin's large bold font when its control is created.
 */
using DevExpress.XtraEditors;

namespace SolsaRel.Skinning.CustomLabelEdit
{
	public class MyLargeLabelBoldControl : LabelControl
	{
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			Appearance.Font = SkinHelper.LargeFontBold;
		}
	}
}
