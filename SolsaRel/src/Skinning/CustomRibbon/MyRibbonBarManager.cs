/*
 * Ribbon bar manager that turns on full menus after loading, outside the designer, and hands out
 * MyBarManagerHelpers so that controls it creates get the custom draw constants.
 */
namespace SolsaRel.Skinning.CustomRibbon
{
	using DevExpress.Utils;
	using DevExpress.XtraBars.Painters;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraBars.Ribbon.ViewInfo;
	using DevExpress.XtraBars.Styles;
	using DevExpress.XtraBars.Utils;

	public class MyRibbonBarManager : RibbonBarManager
	{
		public MyRibbonBarManager(RibbonControl ribbon) : base(ribbon)
		{
		}

		protected override void OnLoaded()
		{
			base.OnLoaded();
			if (!DesignModeHelper.IsDesignMode)
				ShowFullMenus = true;
		}

		protected override BarManagerPaintStyle PaintStyle
		{
			get { return base.PaintStyle; }
		}

		protected override BarManagerHelpers Helper
		{
			// A new helper is created on each read of this property.
			get { return new MyBarManagerHelpers(this); }
		}
	}
}
