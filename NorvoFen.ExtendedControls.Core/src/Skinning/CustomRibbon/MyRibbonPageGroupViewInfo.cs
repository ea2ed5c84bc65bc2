/*
 * Ribbon page group view info that pushes groups tagged "AlignRight" toward the ribbon's right
 * edge and hides group captions outside design mode.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	public class MyRibbonPageGroupViewInfo : RibbonPageGroupViewInfo
	{
		public MyRibbonPageGroupViewInfo(RibbonViewInfo viewInfo, RibbonPageGroup @group)
			: base(viewInfo, @group)
		{
		}


		public override void CalcViewInfo(Rectangle bounds)
		{
			if (Equals(PageGroup.Tag, "AlignRight"))
			{
				int indentFromRight = ViewInfo.Bounds.Right - bounds.Right;
				// Moves the group only when more than 5 pixels remain; e.g. ribbon right 800,
				// group right 700 gives 100, so the group shifts 102 pixels right.
				if (indentFromRight > 5)
				{
					bounds.Offset(indentFromRight + 2, 0);
				}
			}

			base.CalcViewInfo(bounds);
		}

		protected override GroupObjectInfoArgs SetupDrawArgs()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return base.SetupDrawArgs();
			}

			// Hides the group captions!
			var args = base.SetupDrawArgs();
			args.ShowCaption = false;
			return args;
		}
	}
}
