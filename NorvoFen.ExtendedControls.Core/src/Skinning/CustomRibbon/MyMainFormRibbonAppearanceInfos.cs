/*
 * Holds the fonts and colors one skin supplies for the main form's ribbon headers, ribbon content,
 * submenus and status bar, plus fixed layout constants. Text colors come in per-state sets for
 * headers and content. The controller copies these into bar appearances, the shortcut painter
 * reads the shortcut colors, and the ribbon item calculator uses ContentPanelHeight.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon
{
	public class MyMainFormRibbonAppearanceInfos
	{
		/// <summary>
		/// These margins and the panel height are const, so they are the same for every skin rather
		/// than per-instance settings.
		/// </summary>
		public const int HeaderMarginLeft = 16;
		public const int HeaderMarginRight = 16;

		public const int ContentMarginLeft = 5;
		public const int ContentMarginRight = 5;

		/// <summary>
		/// Returned as the height of every large ribbon button, in pixels.
		/// </summary>
		public const int ContentPanelHeight = 73;

		public Font HeaderFont
		{ get; set; }

		public Font ContentFont
		{ get; set; }

		public Font SubMenuFont
		{ get; set; }

		public Color HeaderNormalTextColor { get; set; }
		public Color HeaderSelectedTextColor { get; set; }
		public Color HeaderHoverTextColor { get; set; }
		public Color HeaderPressedTextColor { get; set; }
		public Color HeaderDisabledTextColor { get; set; }

		public Color ContentNormalTextColor { get; set; }
		public Color ContentSelectedTextColor { get; set; }
		public Color ContentHoverTextColor { get; set; }
		public Color ContentPressedTextColor { get; set; }
		public Color ContentDisabledTextColor { get; set; }

		public Color StatusBarNormalTextColor { get; set; }
		public Color StatusBarHoverTextColor { get; set; }
		public Color StatusBarPressedTextColor { get; set; }
		public Color StatusBarDisabledTextColor { get; set; }

		public Color SubMenuNormalTextColor { get; set; }
		public Color SubMenuHoverTextColor { get; set; }
		public Color SubMenuDisabledTextColor { get; set; }

		/// <summary>
		/// Ctrl etc
		/// </summary>
		public Color SubMenuHoverShortcutColor { get; set; }
		/// <summary>
		///  Ctrl etc
		/// </summary>
		public Color SubMenuNormalShortcutColor { get; set; }

		public Color BelowRibbonSeparatorColor { get; set; }
		/// <summary>
		/// Thin border for Html Area
		/// </summary>
		/// <value>The main form HTML area thin border color.</value>
		public Color MainFormHtmlAreaThinBorderColor { get; set; }
	}
}
