/*
 * Ribbon view info that adds a custom item calculator, and a custom panel view info outside the
 * designer.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

// Main.
namespace SolsaRel.Skinning.CustomRibbonForm
{
	public class MyRibbonViewInfo : RibbonViewInfo
	{
		#region Constructor

		public MyRibbonViewInfo(RibbonControl ribbon) : base(ribbon)
		{
		}

		#endregion

		#region Overridings

		protected override RibbonItemViewInfoCalculator CreateItemCalculator()
		{
			return new MyRibbonItemViewInfoCalculator(this);
		}

		protected override RibbonPanelViewInfo CreatePanelInfo()
		{
			// The designer keeps the stock panel view info.
			if (DesignModeHelper.IsDesignMode)
			{
				return base.CreatePanelInfo();
			}
			else
			{
				return new MyRibbonPanelViewInfo(this);
			}
		}

		#endregion

		#region Properties

		protected MyRibbonControl Ribbon
		{
			// Hides the base Ribbon property; the as-cast returns null when the ribbon is not a
			// MyRibbonControl.
			get { return base.Ribbon as MyRibbonControl; }
		}

		#endregion
	}
}
