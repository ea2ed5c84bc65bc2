/*
 * Creates a normal toggle button with the dialog font and standard margin. Outside the designer it
 * paints through MyCheckButtonViewInfo. At runtime it turns WantDrawFocusRectangle on when
 * created, so its painter draws the subtle focus rectangle.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomTextEdit;

namespace SolsaRel.Skinning.CustomButton.NormalCheck
{
	[Designer(typeof (MyButtonCustomerDesigner))]
	public class MyCheckButton : CheckButton
	{
		// Looks like: 3,3,3,3
		protected override Padding DefaultMargin
		{
			get { return MySimpleButton.ButtonDefaultMargin; }
		}

		// 27.01.2017 added
		public bool WantDrawFocusRectangle { get; set; }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Only runtime instances get the flag; in the designer it keeps its default of false.
			if (!DesignMode)
			{
				// 20.01.2016
				WantDrawFocusRectangle = true;
			}
			Appearance.Font = SkinHelper.DialogNormalControlFont;
		}

		// 27.01.2017 added
		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			// Damit der Designer auch ordentlich funzt!
			if (DesignModeHelper.IsDesignMode) return base.CreateViewInfo();

			// The view info creates the painter that reads WantDrawFocusRectangle.
			return new MyCheckButtonViewInfo(this);
		}
	}
}
