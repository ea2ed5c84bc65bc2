using DevExpress.Utils.DPI.Internal;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Forms;
using DevExpress.XtraBars.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using DevExpress.XtraBars.Controls;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	public class MyControlFormViewInfo : ControlFormViewInfo
	{
		public MyControlFormViewInfo(BarManager manager, BarDrawParameters parameters, ControlForm controlForm)
			: base(manager, parameters, controlForm)
		{
		}

		protected override int CalcContentIndent(BarIndent indent)
		{
			// PopupContainerBarControl is the forms panel that gets added to a popup container, lisitng the color palette
			// for example.
			if (ControlForm.ContainedControl is PopupContainerBarControl)
			{
				return base.CalcContentIndent(indent);
			}

			// Fixed indent of 4 pixels at the top and bottom of the Menu Control:
			if (indent == BarIndent.Top || indent == BarIndent.Bottom)
			{
				return 4;
			}

			return base.CalcContentIndent(indent);
		}

    }
}
