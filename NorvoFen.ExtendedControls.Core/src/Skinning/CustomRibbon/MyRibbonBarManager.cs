using DevExpress.XtraBars;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	public class MyRibbonBarManager : RibbonBarManager
	{
		public MyRibbonBarManager(RibbonControl ribbon) : base(ribbon)
		{

		}
		protected override void OnLoaded()
		{
			base.OnLoaded();

			// Certainly don't want animation: Makes using ribbon absolute hell - wherever to spin up to menu items swinging past: hell
			if (!DesignModeHelper.IsDesignMode)
			{
				ShowFullMenus = true;
				MenuAnimationType = AnimationType.None;
				CustomDrawItem += MyRibbonBarManager_CustomDrawItem;
			}
		}

		private void MyRibbonBarManager_CustomDrawItem(object sender, BarItemCustomDrawEventArgs e)
		{
		}
		protected override BarManagerHelpers Helper
		{
			get
			{
				return new MyBarManagerHelpers(this);
			}
		}
	}
}
