/*
 * Registers a custom skin paint style with the bar and docking controller and makes it the active
 * style. On demand, it also pushes SkinHelper fonts and colors into the ribbon, bar, submenu,
 * status bar and backstage appearances. Both constructors run the same registration, so the custom
 * style is active whichever one is used. Construction does not set fonts or colors; Apply must be
 * called for that.
 */
namespace SolsaRel.Skinning.CustomRibbon
{
	using System.ComponentModel;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Styles;

	public class MyDefaultBarAndDockingController : DefaultBarAndDockingController
	{
		public MyDefaultBarAndDockingController(IContainer container) : base(container)
		{
			addPainter();
		}

		public MyDefaultBarAndDockingController()
		{
			addPainter();
		}

		private void addPainter()
		{
			Controller.PaintStyles.Add(new MySkinBarManagerPaintStyle(Controller.PaintStyles));
			// Set after the Add, so the named style is already in the collection when it is
			// selected.
			Controller.PaintStyleName = "ASkin";
		}

		public void Apply()
		{
			DoApplyFontsAndColors(Controller);
		}

		/// <summary>
		/// Static and internal, so other code in the assembly can apply the same settings to any
		/// controller, not only to this instance's Controller.
		/// </summary>
		internal static void DoApplyFontsAndColors(BarAndDockingController controller)
		{
			controller.AppearancesRibbon.Item.Font = SkinHelper.MainFormRibbonContentFont;
			controller.AppearancesRibbon.Item.ForeColor = SkinHelper.MainFormRibbonContentNormalTextColor;
			// Only the normal item state turns on UseForeColor here; the hovered, disabled and
			// pressed states just assign colors and fonts.
			controller.AppearancesRibbon.Item.Options.UseForeColor = true;

			controller.AppearancesRibbon.ItemHovered.Font = SkinHelper.MainFormRibbonContentFont;
			controller.AppearancesRibbon.ItemHovered.ForeColor = SkinHelper.MainFormRibbonContentHoverTextColor;

			controller.AppearancesRibbon.ItemDisabled.ForeColor = SkinHelper.MainFormRibbonContentDisabledTextColor;
			controller.AppearancesRibbon.ItemDisabled.Font = SkinHelper.MainFormRibbonContentFont;

			controller.AppearancesRibbon.ItemPressed.Font = SkinHelper.MainFormRibbonContentFont;
			controller.AppearancesRibbon.ItemPressed.ForeColor = SkinHelper.MainFormRibbonContentPressedTextColor;

			controller.AppearancesRibbon.PageHeader.Font = SkinHelper.MainFormRibbonHeaderFont;
			controller.AppearancesRibbon.PageGroupCaption.Font = SkinHelper.DialogNormalControlFont;

			controller.AppearancesBar.ItemsFont = SkinHelper.MainFormRibbonSubMenuFont;
			controller.AppearancesBar.SubMenu.AppearanceMenu.Hovered.ForeColor = SkinHelper.MainFormRibbonSubMenuHoverTextColor;
			controller.AppearancesBar.SubMenu.AppearanceMenu.Disabled.ForeColor = SkinHelper.MainFormRibbonSubMenuDisabledTextColor;

			controller.AppearancesBar.Bar.Font = SkinHelper.MainFormRibbonSubMenuFont;

			controller.AppearancesBar.MainMenu.Font = SkinHelper.MainFormRibbonSubMenuFont;
			controller.AppearancesBar.SubMenu.Menu.Font = SkinHelper.MainFormRibbonSubMenuFont;
			controller.AppearancesBar.SubMenu.MenuBar.Font = SkinHelper.MainFormRibbonSubMenuFont;
			controller.AppearancesBar.SubMenu.MenuCaption.Font = SkinHelper.MainFormRibbonSubMenuFont;
			controller.AppearancesBar.SubMenu.SideStrip.Font = SkinHelper.MainFormRibbonSubMenuFont;
			controller.AppearancesBar.SubMenu.SideStripNonRecent.Font = SkinHelper.MainFormRibbonSubMenuFont;

			controller.AppearancesBar.StatusBar.Font = SkinHelper.MainFormStatusBarFont;
			controller.AppearancesBar.StatusBar.Options.UseFont = true;
			controller.AppearancesBackstageView.Button.Font = SkinHelper.DialogNormalControlFont;
		}
	}
}
