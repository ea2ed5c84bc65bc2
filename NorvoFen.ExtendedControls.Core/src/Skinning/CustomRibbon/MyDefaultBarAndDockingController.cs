/*
 * Default bar and docking controller that registers a custom skin paint style and pushes a skin's
 * fonts and colors into the ribbon, bar, status bar and backstage appearances. Both constructors
 * add the paint style and select it by name, so it is active before any Apply call. Apply first
 * sets the global look-and-feel skin, then turns form skinning on or off, then copies fonts and
 * colors. The copying sits in the static DoApplyFontsAndColors so it can be run against any
 * controller, not only this one.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.Forms;
using DevExpress.XtraBars.Painters;
using DevExpress.XtraBars.Styles;
using DevExpress.XtraBars.Utils;
using DevExpress.XtraBars.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	public class MyDefaultBarAndDockingController : DefaultBarAndDockingController
	{
		public MyDefaultBarAndDockingController(IContainer container)
			: base(container)
		{
			addPainter();
		}
		
		public MyDefaultBarAndDockingController() : base()
		{
			addPainter();
		}

		/// <summary>
		/// Adds a MySkinBarManagerPaintStyle built over the controller's existing paint style
		/// collection, then sets the active paint style by name.
		/// </summary>
		private void addPainter()
		{
			Controller.PaintStyles.Add(new MySkinBarManagerPaintStyle(Controller.PaintStyles));
			Controller.PaintStyleName = "SomeNorvoFenSkin";
		}

		public void Apply(ProducerCommonSkinInfo common, ProducerSingleSkinInfoBase skin)
		{
			// Note
			// If you want to have a consistency between an application 
			// and the framework's dialogs, set a new skin style on this event.
			// This setting will set the same skin style to all opened and newly created forms.
			// The DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle method 
			// is not required in such cases, since 
			// the DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged event is catched at the BarAndDockingController level.
			UserLookAndFeel.Default.SetSkinStyle(skin.InternalName, "DefaultSkinPalette");
			// SkinManager is global, so this switches form skinning for every form in the
			// application, not only for forms using this controller.
			if (!skin.WantFormSkinning)
			{
				SkinManager.DisableFormSkins();
			}
			else
			{
				SkinManager.EnableFormSkins();
			}

			// Runs after the skin style has been changed, so the explicit fonts and colors below
			// are the last values written to these appearances.
			DoApplyFontsAndColors(Controller, common, skin);
		}

		internal static void DoApplyFontsAndColors(BarAndDockingController controller, ProducerCommonSkinInfo common, ProducerSingleSkinInfoBase skin)
		{
			ProducerCommonSkinInfo commonSkinInfo = common;
			// Two sources feed everything below: the shared common info for dialog and status bar
			// fonts, and the skin's ribbon appearance infos for header, content and submenu fonts
			// and colors.
			MyMainFormRibbonAppearanceInfos appearanceInfos = skin.MainFormRibbonAppearanceInfos;

			// Font for Menu Items:
			controller.AppearancesRibbon.PageHeader.Font = appearanceInfos.HeaderFont;
			// All three page header states use HeaderNormalTextColor, so the tab text keeps one
			// color whether normal, selected or hovered.
			controller.AppearancesRibbon.PageHeader.ForeColor = appearanceInfos.HeaderNormalTextColor;
			// Setting the Use flags marks the assigned font and color as the ones to apply over
			// the skin's defaults for this appearance.
			controller.AppearancesRibbon.PageHeader.Options.UseFont = true;
			controller.AppearancesRibbon.PageHeader.Options.UseForeColor = true;
			
			controller.AppearancesRibbon.PageHeaderSelected.Font = appearanceInfos.HeaderFont;
			controller.AppearancesRibbon.PageHeaderSelected.ForeColor = appearanceInfos.HeaderNormalTextColor;
			controller.AppearancesRibbon.PageHeaderSelected.Options.UseFont = true;
			controller.AppearancesRibbon.PageHeaderSelected.Options.UseForeColor = true;
			
			controller.AppearancesRibbon.PageHeaderHovered.Font = appearanceInfos.HeaderFont;
			controller.AppearancesRibbon.PageHeaderHovered.ForeColor = appearanceInfos.HeaderNormalTextColor;
			controller.AppearancesRibbon.PageHeaderHovered.Options.UseFont = true;
			controller.AppearancesRibbon.PageHeaderHovered.Options.UseForeColor = true;

			// Group captions take the common dialog font; no color or Use flag is set for them.
			controller.AppearancesRibbon.PageGroupCaption.Font = commonSkinInfo.DialogNormalControlFont;

			// Items use ContentFont in every state, with a separate text color for normal,
			// hovered, disabled and pressed.
			controller.AppearancesRibbon.Item.Font = appearanceInfos.ContentFont;
			controller.AppearancesRibbon.Item.ForeColor = appearanceInfos.ContentNormalTextColor;
			controller.AppearancesRibbon.Item.Options.UseFont = true;
			controller.AppearancesRibbon.Item.Options.UseForeColor = true;

			controller.AppearancesRibbon.ItemHovered.Font = appearanceInfos.ContentFont;
			controller.AppearancesRibbon.ItemHovered.ForeColor = appearanceInfos.ContentHoverTextColor;
			controller.AppearancesRibbon.ItemHovered.Options.UseFont = true;
			controller.AppearancesRibbon.ItemHovered.Options.UseForeColor = true;
			
			controller.AppearancesRibbon.ItemDisabled.Font = appearanceInfos.ContentFont;
			controller.AppearancesRibbon.ItemDisabled.ForeColor = appearanceInfos.ContentDisabledTextColor;
			controller.AppearancesRibbon.ItemDisabled.Options.UseFont = true;
			controller.AppearancesRibbon.ItemDisabled.Options.UseForeColor = true;

			controller.AppearancesRibbon.ItemPressed.Font = appearanceInfos.ContentFont;
			controller.AppearancesRibbon.ItemPressed.ForeColor = appearanceInfos.ContentPressedTextColor;
			controller.AppearancesRibbon.ItemPressed.Options.UseFont = true;
			controller.AppearancesRibbon.ItemPressed.Options.UseForeColor = true;

			// Bar and submenu appearances all take SubMenuFont; only the submenu menu appearance
			// gets per-state text colors, for normal, hovered and disabled.
			controller.AppearancesBar.ItemsFont = appearanceInfos.SubMenuFont;
			controller.AppearancesBar.SubMenu.AppearanceMenu.Normal.ForeColor = appearanceInfos.SubMenuNormalTextColor;
			controller.AppearancesBar.SubMenu.AppearanceMenu.Hovered.ForeColor = appearanceInfos.SubMenuHoverTextColor;
			controller.AppearancesBar.SubMenu.AppearanceMenu.Disabled.ForeColor = appearanceInfos.SubMenuDisabledTextColor;

			controller.AppearancesBar.SubMenu.Menu.Font = appearanceInfos.SubMenuFont;
			controller.AppearancesBar.SubMenu.MenuBar.Font = appearanceInfos.SubMenuFont;
			controller.AppearancesBar.SubMenu.MenuCaption.Font = appearanceInfos.SubMenuFont;
			controller.AppearancesBar.SubMenu.SideStrip.Font = appearanceInfos.SubMenuFont;
			controller.AppearancesBar.SubMenu.SideStripNonRecent.Font = appearanceInfos.SubMenuFont;

			controller.AppearancesBar.Bar.Font = appearanceInfos.SubMenuFont;
			controller.AppearancesBar.MainMenu.Font = appearanceInfos.SubMenuFont;

			// The status bar takes the common status bar font rather than a skin font, and is the
			// only bar appearance here with UseFont set explicitly.
			controller.AppearancesBar.StatusBar.Font = commonSkinInfo.MainFormStatusBarFont;
			controller.AppearancesBar.StatusBar.Options.UseFont = true;

			controller.AppearancesBackstageView.Button.Font = commonSkinInfo.DialogNormalControlFont;
		}
	}
}
