/*
 * Sets the left and right content indents of control forms to 4, except for forms holding a popup
 * container, which keep the base indents.
 */
using System.Windows.Forms;

namespace SolsaRel.Skinning.CustomRibbon
{
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.ViewInfo;
    using DevExpress.XtraBars.Forms;

	public class MyControlFormViewInfo : ControlFormViewInfo
	{
		public MyControlFormViewInfo(BarManager manager, BarDrawParameters parameters, ControlForm controlForm) : base(manager, parameters, controlForm)
		{
		}

		protected override int CalcContentIndent(BarIndent indent)
		{
			// Checked first so that popup containers keep the base value for every side, including
			// left and right.
			if(ControlForm.ContainedControl is DevExpress.XtraBars.Controls.PopupContainerBarControl)
				return base.CalcContentIndent(indent);
			if(indent == BarIndent.Right || indent == BarIndent.Left)
				return 4;
			return base.CalcContentIndent(indent);
		}
	}
}
