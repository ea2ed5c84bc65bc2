/*
 * Status bar item calculator that records the item whose caption is being drawn in _currentItem
 * for the length of each base DrawCaptionWithArrow call.
 */
namespace SolsaRel.Skinning.CustomRibbon
{
	using System.Drawing;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraBars.Ribbon.ViewInfo;
	using DevExpress.XtraBars.ViewInfo;

	public class MyRibbonItemStatusBarViewInfoCalculator : RibbonItemStatusBarViewInfoCalculator
	{
		private RibbonItemViewInfo _currentItem;

		public MyRibbonItemStatusBarViewInfoCalculator(BaseRibbonViewInfo viewInfo) : base(viewInfo)
		{
		}

		protected override void DrawCaptionWithArrow(GraphicsCache cache, RibbonItemViewInfo item, bool drawText)
		{
			_currentItem = item;
			try
			{
				base.DrawCaptionWithArrow(cache, item, drawText);
			}
			finally
			{
				// Cleared in finally, so the field is null again after the call even if the base
				// drawing throws.
				_currentItem = null;
			}
		}

		protected override void DrawCaptionWithArrow(GraphicsCache cache, RibbonItemViewInfo item, Rectangle bounds, string text, bool withArrow)
		{
			_currentItem = item;
			try
			{
				base.DrawCaptionWithArrow(cache, item, bounds, text, withArrow);
			}
			finally
			{
				_currentItem = null;
			}
		}
	}
}
