/*
 * Status bar view info that, outside design mode, uses MyRibbonItemStatusBarViewInfoCalculator for
 * its items; the designer keeps the base calculator.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	public class MyRibbonStatusBarViewInfo : RibbonStatusBarViewInfo
	{
		public MyRibbonStatusBarViewInfo(RibbonStatusBar statusBar) : base(statusBar)
		{
		}

		protected override RibbonItemViewInfoCalculator CreateItemCalculator()
		{
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreateItemCalculator();
			}

			return new MyRibbonItemStatusBarViewInfoCalculator(this);
		}
	}
}
