/*
 * Central store of the application's look: pixel-sized Segoe UI fonts, RGB colors, state color
 * sets and prepared dimension and appearance objects for custom controls, plus cached brushes and
 * pens and a startup routine. All values are static and built on first use of the class, in
 * declaration order, so objects built from earlier fields depend on those fields staying above
 * them. Readonly fixes only the references; the referenced objects have settable properties and
 * are shared, so a change made anywhere is seen everywhere.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using MoreLinq;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolsaRel.General;
using SolsaRel.Specialized.AngleSelection;
using SolsaRel.Specialized.AssetManagementImages.AlbumList;
using SolsaRel.Specialized.AssetManagementImages.ImageList;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendDimensions;
using SolsaRel.Specialized.NewArticle.SelectGallery;
using SolsaRel.Specialized.PageTemplateSelection;
using SolsaRel.Specialized.NewWebsiteWizard.BranchSelection;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.TextTabs;
using SolsaRel.Skinning.CustomRibbon;

namespace SolsaRel.Skinning
{
	/// <summary>
	/// Being static, every member is initialized once per application domain and shared by all
	/// controls.
	/// </summary>
	public static class SkinHelper
	{
		#region About Skins and other color stuff

		// ReSharper disable once InconsistentNaming
		public const int ButtonHeightPixel = 28;
		/// <summary>
		/// Heights in pixels: the large text box is 13 px taller than the single-line one (43 vs
		/// 30), which is 2 px taller than a button (28).
		/// </summary>
		public const int TextBoxSingleLineHeightPixel = 30;
		public const int TextBoxLargeSingleLineHeightPixel = 43;

		/// <summary>
		/// A literal token kept as a constant so every user matches the same text, braces included.
		/// </summary>
		public const string LinkColorPlaceholder = "{LinkColor}";

		#endregion
		#region Fonts and Colors
		/* NorvoFen Fonts and Colors */

		public static readonly Font MainFormRibbonHeaderFont = new Font("Segoe UI", 22, GraphicsUnit.Pixel);
		/// <summary>
		/// Fonts here use GraphicsUnit.Pixel, so sizes are pixels, not points; at 96 DPI 14 px is
		/// 14 × 72 / 96 = 10.5 pt. Each Font is created once and shared, so callers must never
		/// dispose one.
		/// </summary>
		public static readonly Font MainFormRibbonContentFont = new Font("Segoe UI", 11, GraphicsUnit.Pixel);
		public static readonly Font MainFormRibbonSubMenuFont = new Font("Segoe UI", 14, GraphicsUnit.Pixel);
		/// <summary>
		/// Same family and size as MainFormRibbonContentFont but a separate Font object.
		/// </summary>
		public static readonly Font MainFormStatusBarFont = new Font("Segoe UI", 11, GraphicsUnit.Pixel);

		public static readonly Font HeaderBoxFont = new Font("Segoe UI", 20, GraphicsUnit.Pixel);

		/// <summary>
		/// The only font in this group using the Semibold family name; it is also reused as
		/// NewLayoutButtonFont and as the CheckedFont of the image-editing tabs.
		/// </summary>
		public static readonly Font DialogButtonFont = new Font("Segoe UI Semibold", 14, GraphicsUnit.Pixel);

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Font ArrowImageListBoxFont = new Font("Segoe UI", 21, GraphicsUnit.Pixel);

		/// <summary>
		/// Wizard captions are 20 px; the new website wizard header is 2 px larger at 22 px.
		/// </summary>
		public static readonly Font OwnWizardCaptionFont = new Font("Segoe UI", 20, GraphicsUnit.Pixel);
		public static readonly Font NewWebsiteWizardHeaderFont = new Font("Segoe UI", 22, GraphicsUnit.Pixel);

		/// <summary>
		/// The content background value (247,247,247) recurs in many background fields here, such
		/// as DialogBackgroundColor and GroupBoxBackgroundColor, each kept as a separate field.
		/// </summary>
		public static readonly Color NewWebsiteWizardHeaderBackgroundColor = Color.FromArgb(54, 59, 67);
		public static readonly Color NewWebsiteWizardContentBackgroundColor = Color.FromArgb(247, 247, 247);

		public static readonly Color NewWebsiteWizardHeaderTextColor = Color.FromArgb(255, 255, 255);

		public static readonly Color NewWebsiteWizardLayoutLineColor = Color.FromArgb(202, 203, 211);

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Color MainFormRibbonContentNormalTextColor = Color.FromArgb(255, 255, 255);

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Color MainFormRibbonContentHoverTextColor = Color.FromArgb(255, 255, 255);

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Color MainFormRibbonContentPressedTextColor = Color.FromArgb(255, 255, 255);

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Color MainFormRibbonContentDisabledTextColor = Color.FromArgb(94, 98, 105);

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Color MainFormRibbonStatusBarNormalTextColor = Color.FromArgb(54, 59, 67);

		/* StandardForm Skins */
		private const string SkinNameMainForm = "norvofenskin_standard";

		/// <summary>
		/// Bar items: the hover, pressed and checked states share one value, while normal and
		/// disabled differ.
		/// </summary>
		public static readonly Color BarContentNormalTextColor = Color.FromArgb(54, 59, 67);
		public static readonly Color BarContentHoverTextColor = Color.FromArgb(255, 255, 255);
		public static readonly Color BarContentPressedTextColor = Color.FromArgb(255, 255, 255);
        public static readonly Color BarContentCheckedTextColor = Color.FromArgb(255, 255, 255);
        public static readonly Color BarContentDisabledTextColor = Color.FromArgb(189, 191, 193);

        /// <summary>
        /// On hover, sub-menu shortcuts change color; the disabled text and the normal shortcut
        /// share the value (189,191,193).
        /// </summary>
        public static readonly Color MainFormRibbonSubMenuHoverTextColor = Color.FromArgb(255, 255, 255);
		public static readonly Color MainFormRibbonSubMenuDisabledTextColor = Color.FromArgb(189, 191, 193);
		public static readonly Color MainFormRibbonSubMenuHoverShortcutColor = Color.FromArgb(141, 186, 232);
		public static readonly Color MainFormRibbonSubMenuNormalShortcutColor = Color.FromArgb(189, 191, 193);

		public static readonly Color MainFormHeaderBoxTextColor = Color.FromArgb(54, 59, 67);
		public static readonly Color MainFormHeaderBoxBackgroundColor = Color.FromArgb(247, 247, 247);

		public static readonly Color MainFormHtmlAreaThinBorderColor = Color.FromArgb(197, 198, 201);

		/// <summary>
		/// The focus rectangle switches between a hover and a normal color; the normal one equals
		/// DialogTextBoxNormalBorderColor by value.
		/// </summary>
		public static readonly Color DialogButtonTextColor = Color.FromArgb(255, 255, 255);
		public static readonly Color DialogButtonFocusRectangleHoverColor = Color.FromArgb(141, 186, 232);
		public static readonly Color DialogButtonFocusRectangleNormalColor = Color.FromArgb(189, 191, 193);

		public static readonly Color ArrowImageListBoxTextColor = Color.FromArgb(255, 255, 255);
		public static readonly Color ArrowImageListBoxBackgroundColor = Color.FromArgb(54, 59, 67);
		public static readonly Color ArrowImageListBoxArrowTextColor = Color.FromArgb(255, 255, 255);
		/// <summary>
		/// The arrow area uses the same value as NormalButtonColors.Selected (0,130,215).
		/// </summary>
		public static readonly Color ArrowImageListBoxArrowBackgroundColor = Color.FromArgb(0, 130, 215);

		public static readonly Color GroupBoxBackgroundColor = Color.FromArgb(247, 247, 247);
		public static readonly Color GroupBoxTextColor = Color.FromArgb(54, 59, 67);

		public static readonly Color AssetManagementImagesDialogSeparatorColor = Color.FromArgb(201, 201, 201);

		public static readonly Color MainFormBelowRibbonSeparatorColor = Color.FromArgb(186, 186, 186);
		/// <summary>
		/// This bold 14 px title font sits above ArticleSelectGalleryDimensions, which reads it
		/// during static initialization.
		/// </summary>
		public static readonly Font GroupBoxTitleFont = new Font("Segoe UI", 14, FontStyle.Bold, GraphicsUnit.Pixel);

		public static readonly Color ImageEditorContentHeaderBackgroundColor = Color.FromArgb(233, 233, 233);
		public static readonly Color ImageEditorContentHeaderLineColor = Color.FromArgb(186, 186, 186);

		/// <summary>
		/// FTP info and in-dialog buttons use identical normal and hover text colors, kept as
		/// separate fields.
		/// </summary>
		public static readonly Color FtpInfoButtonNormalTextColor = Color.FromArgb(54, 59, 67);
		public static readonly Color FtpInfoButtonHoverTextColor = Color.FromArgb(255, 255, 255);
		public static readonly Color InDialogButtonNormalTextColor = Color.FromArgb(54, 59, 67);
		public static readonly Color InDialogButtonHoverTextColor = Color.FromArgb(255, 255, 255);

		/// <summary>
		/// The base dialog font is 14 px regular; InitializeAll makes it the DevExpress default
		/// appearance font, and the bold and italic variants differ only in style.
		/// </summary>
		public static readonly Font DialogNormalControlFont = new Font("Segoe UI", 14, GraphicsUnit.Pixel);
		public static readonly Font DialogNormalControlBoldFont = new Font("Segoe UI", 14, FontStyle.Bold, GraphicsUnit.Pixel);
		public static readonly Font DialogNormalControlItalicFont = new Font("Segoe UI", 14, FontStyle.Italic, GraphicsUnit.Pixel);
		/// <summary>
		/// The large (20 px) and small (11 px) variants follow the same regular and bold pattern.
		/// </summary>
		public static readonly Font DialogLargeControlFont = new Font("Segoe UI", 20, GraphicsUnit.Pixel);
		public static readonly Font DialogLargeBoldControlFont = new Font("Segoe UI", 20, FontStyle.Bold, GraphicsUnit.Pixel);
		public static readonly Font DialogSmallControlFont = new Font("Segoe UI", 11, GraphicsUnit.Pixel);
		public static readonly Font DialogSmallControlBoldFont = new Font("Segoe UI", 11, FontStyle.Bold, GraphicsUnit.Pixel);

		/// <summary>
		/// These are read-only static properties, not fields; their initializers still run in
		/// declaration order with the fields.
		/// </summary>
		public static Font TagRootFont { get; } = new Font("Segoe UI", 22, GraphicsUnit.Pixel);
		public static Font TagChildFont { get; } = new Font("Segoe UI", 14, GraphicsUnit.Pixel);

		public static readonly Color PlaceholderColor = Color.FromArgb(209, 211, 213);

		public static readonly Color MassiveSelectionRectangleBackgroundColor = Color.FromArgb(222, 235, 244);

		/// <summary>
		/// Shared angle selector settings: the circle has the same color in all three states, while
		/// the inner area, angle line and center change on hover and press.
		/// </summary>
		public static readonly AngleSelectorDimensions AngleSelectorDimensions = new AngleSelectorDimensions
		{
			CircleSize = 1,
			InnerSize = 4,
			AngleLineSize = 1.5f,

			InnerColorNormal = Color.FromArgb(233, 233, 233),
			InnerColorPressed = Color.FromArgb(0, 130, 215),
			InnerColorHover = Color.FromArgb(0, 145, 230),

			AngleLineColorNormal = Color.FromArgb(70, 70, 70),
			AngleLineColorHover = Color.FromArgb(255, 255, 255),
			AngleLineColorPressed = Color.FromArgb(255, 255, 255),

			CenterColorNormal = Color.FromArgb(70, 70, 70),
			CenterColorHover = Color.FromArgb(255, 255, 255),
			CenterColorPressed = Color.FromArgb(255, 255, 255),

			CircleColorNormal = Color.FromArgb(189, 191, 193),
			CircleColorHover = Color.FromArgb(189, 191, 193),
			CircleColorPressed = Color.FromArgb(189, 191, 193),
		};

		/// <summary>
		/// Five colors for a control's states. Since this is a class with public setters, a change
		/// made through one of the static instances below reaches every control using it.
		/// </summary>
		public class ColorSet
		{
			public Color Normal { get; set; }
			public Color Hover { get; set; }
			public Color Disabled { get; set; }
			public Color Selected { get; set; }
			public Color HoverSelected { get; set; }
		}

		/// <summary>
		/// Selected and HoverSelected hold the same color, and Hover is a separate value.
		/// </summary>
		public static readonly ColorSet NormalButtonColors = new ColorSet
		{
			Normal = Color.FromArgb(74, 79, 87),
			Hover = Color.FromArgb(0, 145, 230),
			Disabled = Color.FromArgb(209, 211, 213),
			Selected = Color.FromArgb(0, 130, 215),
			HoverSelected = Color.FromArgb(0, 130, 215),
		};

		/// <summary>
		/// The footer and breadcrumb sets hold identical values but are separate instances, so one
		/// can change without affecting the other.
		/// </summary>
		public static readonly ColorSet FooterButtonColors = new ColorSet
		{
			Normal = Color.FromArgb(74, 79, 87),
			Hover = Color.FromArgb(255, 255, 255),
			Disabled = Color.FromArgb(189, 191, 193),
			Selected = Color.FromArgb(255, 255, 255),
			HoverSelected = Color.FromArgb(255, 255, 255),
		};

		public static readonly ColorSet BreadCrumbNodeButtonForegroundColors = new ColorSet
		{
			Normal = Color.FromArgb(74, 79, 87),
			Hover = Color.FromArgb(255, 255, 255),
			Disabled = Color.FromArgb(189, 191, 193),
			Selected = Color.FromArgb(255, 255, 255),
			HoverSelected = Color.FromArgb(255, 255, 255),
		};

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Color DisabledTextColor = Color.FromArgb(189, 191, 193);

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Color GrayedTextColor = Color.FromArgb(175, 175, 175);

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Color DisabledTextEditBackgroundColor = Color.FromArgb(239, 241, 243);

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Color ReadOnlyTextEditBackgroundColor = Color.FromArgb(245, 245, 247);

		public static readonly Color DialogElementTextColor = Color.FromArgb(54, 59, 67);
		public static readonly Color DialogInputElementBackgroundColor = Color.FromArgb(255, 255, 255);

		public static readonly Color FormElementThinBorderColor = Color.FromArgb(186, 186, 186);

		// ReSharper disable once MemberCanBePrivate.Global
		public static readonly Color ButtonFocusRectangleColor = Color.FromArgb(175, 175, 175);

		/// <summary>
		/// LinkColor and TextHoverColor have the same value (0,110,195).
		/// </summary>
		public static readonly Color SelectedItemBackgroundColor = Color.FromArgb(225, 239, 248);
		public static readonly Color SelectedItemTextColor = Color.FromArgb(54, 59, 67);
		public static readonly Color LinkColor = Color.FromArgb(0, 110, 195);
		public static readonly Color TextHoverColor = Color.FromArgb(0, 110, 195);
		public static readonly Color TextEditBackgroundColor = Color.FromArgb(255, 255, 255);
		public static readonly Color IconNormalColor = Color.FromArgb(74, 79, 87);
		public static readonly Color IconSelectedColor = Color.FromArgb(0, 130, 215);
		/// <summary>
		/// Text box borders by state: focused, hover, normal, disabled. The normal one is reused
		/// below as the gradient border color.
		/// </summary>
		public static readonly Color DialogTextBoxFocusedBorderColor = Color.FromArgb(0, 130, 215);
		public static readonly Color DialogTextBoxHoverBorderColor = Color.FromArgb(126, 180, 234);
		public static readonly Color DialogTextBoxNormalBorderColor = Color.FromArgb(189, 191, 193);
		public static readonly Color DialogTextBoxDisabledBorderColor = Color.FromArgb(224, 226, 228);
		public static readonly Color DialogTextBoxBackgroundColor = Color.FromArgb(255, 255, 255);
		/// <summary>
		/// Also read by PageTemplatesDimensions and
		/// NewWebsiteWizardCombinedLayoutSelectAppearanceInfos, so it must stay above them; a Color
		/// field read before its initializer runs is still Color.Empty.
		/// </summary>
		public static readonly Color DialogBackgroundColor = Color.FromArgb(247, 247, 247);

		public static readonly Color DialogFooterBackgroundColor = Color.FromArgb(233, 233, 233);

		public static readonly Color HeaderAreaBackgroundColor = Color.FromArgb(247, 247, 247);

		public static readonly Color FormHeaderAreaBackgroundColor = Color.FromArgb(54, 59, 67);
		public static readonly Color FormHeaderAreaTextColor = Color.FromArgb(255, 255, 255);

		/// <summary>
		/// for seperating header-footer
		/// </summary>
		public static readonly Color LineColorTop = Color.FromArgb(189, 191, 193);

		/// <summary>
		/// For seperating control panel entries, and for seperating new website wizard content from stuff
		/// </summary>
		public static readonly Color SingleSeparatorLineInDialogs = Color.FromArgb(233, 233, 233);

		/// <summary>
		/// Main-form tree colors; the hover background here equals
		/// GridViewRowSelectedItemBackgroundColor by value.
		/// </summary>
		internal static readonly Color MainFormTreeListNormalForegroundColor = Color.FromArgb(54, 59, 67);
		internal static readonly Color MainFormTreeListNormalBackgroundColor = Color.FromArgb(247, 247, 247);
		internal static readonly Color MainFormTreeListSelectedItemForegroundColor = Color.FromArgb(255, 255, 255);
		internal static readonly Color MainFormTreeListSelectedItemBackgroundColor = Color.FromArgb(0, 130, 215);
		internal static readonly Color MainFormTreeListHoverItemBackgroundColor = Color.FromArgb(229, 242, 251);
		internal static readonly Color MainFormTreeListHoverItemForegroundColor = Color.FromArgb(54, 59, 67);

		/// <summary>
		/// Read by MyTreeList: focused or selected rows get the first color, the hot-tracked row
		/// the second.
		/// </summary>
		internal static readonly Color GridViewRowSelectedItemBackgroundColor = Color.FromArgb(229, 242, 251);
		internal static readonly Color GridViewRowHoverItemBackgroundColor = Color.FromArgb(242, 247, 251);

		internal static readonly Color NewWebsiteWizardListLineSeparatorColor = Color.FromArgb(225, 225, 225);
        public static readonly Color NewWebsiteWizardTopPanelBackgroundColor = Color.FromArgb(247, 247, 247);

        internal static readonly Color NewWebsiteWizardLogoSelectionTextShadowColor = Color.FromArgb(54, 59, 67);
		internal static readonly Color NewWebsiteWizardLogoSelectionTextColor = Color.White;

		public static readonly Color CueTextColor = Color.FromArgb(198, 191, 193);

		// ReSharper disable twice MemberCanBePrivate.Global
		internal static readonly Color NormalBreadCrumbImageColor = Color.FromArgb(94, 98, 105);

		internal static readonly Color NormalImageColor = Color.FromArgb(70, 70, 70);
		internal static readonly Color HotImageColor = Color.FromArgb(255, 255, 255);

		// ReSharper disable once InconsistentNaming
		private static MyDefaultBarAndDockingController _badc;

		/// <summary>
		/// Small tab strip: right-aligned, 48 px high, with 22 px selected items and 8 px spacing.
		/// SelectedWidth is not set, so it keeps the type's default, and its Font is created here
		/// and shared with no other field.
		/// </summary>
		public static readonly TextTabsDimensions TextTabsSmallDimensions = new TextTabsDimensions
		{
			GlobalAlignment = TextTabAlignment.Right,
			SkinElementName = "ButtonZetaTextTab",
			AllowMoreHoverStyles = false,

			BackColor = Color.FromArgb(54, 59, 67),
			SelectedBackColor = Color.FromArgb(0, 130, 215),
			HoverBackColor = Color.FromArgb(74, 79, 87),
			SeparatorColor = Color.FromArgb(91, 95, 101),

			SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
			SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedHoverTextColor = Color.FromArgb(255, 255, 255),

			Font = new Font("Segoe UI Semibold", 14, GraphicsUnit.Pixel),
			SeparatorImage = SkinningResourcesHolder.X16,

			GlobalHeight = 48,
			GlobalPaddingX = 17,
			SelectedHeight = 22,
			SelectedPaddingX = 8,
			ItemSeparatorDistanceX = 8,
		};

		/// <summary>
		/// The large variant is left-aligned and twice the small height (96 vs 48), with a 40 px
		/// selected height, 16 px padding and spacing instead of 8, and a different separator
		/// image.
		/// </summary>
		public static readonly TextTabsDimensions TextTabsLargeDimensions = new TextTabsDimensions
		{
			GlobalAlignment = TextTabAlignment.Left,
			SkinElementName = "ButtonZetaTextTab",
			AllowMoreHoverStyles = false,

			BackColor = Color.FromArgb(54, 59, 67),
			SelectedBackColor = Color.FromArgb(0, 130, 215),
			HoverBackColor = Color.FromArgb(74, 79, 87),
			SeparatorColor = Color.FromArgb(91, 95, 101),

			SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
			SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedHoverTextColor = Color.FromArgb(255, 255, 255),

			Font = new Font("Segoe UI", 22, GraphicsUnit.Pixel),
			SeparatorImage = SkinningResourcesHolder.X17,

			GlobalHeight = 96,
			GlobalPaddingX = 17,
			SelectedHeight = 40,
			SelectedPaddingX = 16,
			ItemSeparatorDistanceX = 16,
		};

		/// <summary>
		/// Differs from the two strips above: centered, more hover styles allowed, a separate
		/// CheckedFont, no separator image, and fixed 95×74 selected items. Color.Empty for the
		/// separator is the unset color, not Color.Transparent.
		/// </summary>
		public static readonly TextTabsDimensions TextTabsImageEditingDimensions = new TextTabsDimensions
		{
			GlobalAlignment = TextTabAlignment.Center,
			SkinElementName = "ButtonZetaImageEditingTextTab",
			AllowMoreHoverStyles = true,

			BackColor = Color.FromArgb(233, 233, 233),
			SelectedBackColor = Color.FromArgb(0, 130, 215),
			SeparatorColor = Color.Empty,

			SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
			SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedNormalTextColor = Color.FromArgb(54, 59, 67),
			UnselectedHoverTextColor = Color.FromArgb(54, 59, 67),

			Font = DialogNormalControlFont,
			CheckedFont = DialogButtonFont,
			SeparatorImage = null,

			GlobalHeight = 105,
			GlobalPaddingX = 17,
			SelectedWidth = 95,
			SelectedHeight = 74,
			ItemSeparatorDistanceX = 16,
		};

		/// <summary>
		/// Template items share the 95×74 size with the image-editing tabs and fill the 74 px
		/// global height with no padding, spaced 4 px horizontally and 8 px vertically.
		/// </summary>
		public static readonly PageTemplatesDimensions PageTemplatesDimensions = new PageTemplatesDimensions()
		{
			SkinElementName = "ButtonZetaTemplateSelection",
			BackColor = DialogBackgroundColor,
			SelectedBackColor = Color.FromArgb(0, 130, 215),
			SeparatorColor = Color.Empty,

			SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
			SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedNormalTextColor = Color.FromArgb(54, 59, 67),
			UnselectedHoverTextColor = Color.FromArgb(255, 255, 255),

			Font = DialogSmallControlFont,

			GlobalHeight = 74,
			GlobalPaddingX = 0,
			GlobalPaddingY = 0,
			SelectedWidth = 95,
			SelectedHeight = 74,
			ItemDistanceX = 4,
			ItemDistanceY = 8,
		};

		public static readonly GradientSelectionColors GradientSelectionColors = new GradientSelectionColors
		{
			GradientBorderColor = DialogTextBoxNormalBorderColor,
		};

		/// <summary>
		/// Uses the regular and bold 14 px dialog fonts, so both must be declared above it.
		/// </summary>
		public static readonly BranchListAppearanceInfo BranchListAppearanceInfo = new BranchListAppearanceInfo
		{
			Font = DialogNormalControlFont,
			BoldFont = DialogNormalControlBoldFont,
			NormalTextColor = Color.FromArgb(54, 59, 67),
			SelectedTextColor = Color.FromArgb(0, 130, 215),
			HoverTextColor = Color.FromArgb(54, 59, 67),
			ImageColor = Color.FromArgb(255, 255, 255),
			BackColor = Color.FromArgb(247, 247, 247),
		};

		public static readonly ArticleSelectGalleryDimensions ArticleSelectGalleryDimensions = new ArticleSelectGalleryDimensions
		{
			GroupFont = GroupBoxTitleFont,
			ItemFont = DialogNormalControlFont,
			BackgroundColor = Color.FromArgb(247, 247, 247),
			GroupTextColor = Color.FromArgb(54, 59, 67),
			SeparatorLineColor = Color.FromArgb(211, 212, 215),
			IconNormalColor = Color.FromArgb(141, 141, 141),
			IconSelectedColor = Color.FromArgb(255, 255, 255),

			ItemNormalBackgroundColor = Color.FromArgb(247, 247, 247),
			ItemNormalHoverBackgroundColor = Color.FromArgb(247, 247, 247),
			ItemNormalHoverTextColor = Color.FromArgb(54, 59, 67),
			ItemNormalTextColor = Color.FromArgb(54, 59, 67),
			ItemSelectedTextColor = Color.FromArgb(255, 255, 255),
			ItemSelectedBackgroundColor = Color.FromArgb(0, 130, 215),
			ItemSelectedHoverBackgroundColor = Color.FromArgb(0, 130, 215),
			ItemSelectedHoverTextColor = Color.FromArgb(255, 255, 255),
		};

		/// <summary>
		/// The hover background equals GridViewRowSelectedItemBackgroundColor by value, and the
		/// selected background equals NormalButtonColors.Selected.
		/// </summary>
		public static readonly AlbumListAppearanceInfo AlbumListAppearanceInfo= new AlbumListAppearanceInfo
		{
			Font = DialogNormalControlFont,
			BackColor = Color.FromArgb(247, 247, 247),
			NormalTextColor = Color.FromArgb(54, 59, 67),
			HoverTextColor = Color.FromArgb(54, 59, 67),
			SelectedTextColor = Color.FromArgb(255, 255, 255),
			SelectedImageColor = Color.FromArgb(255, 255, 255),
			SelectedBackColor = Color.FromArgb(0, 130, 215),
			HoverBackColor = Color.FromArgb(229, 242, 251),
			NormalImageColor = Color.FromArgb(93, 97, 103),
			HoverImageColor = Color.FromArgb(93, 97, 103),
		};

		/// <summary>
		/// SelectionRectangleBackgroundColor uses the four-argument FromArgb, so 22 is alpha: 22 /
		/// 255 ≈ 9 % opacity over the same RGB as the selection border. Details rows alternate
		/// between two backgrounds, with hover drawing off.
		/// </summary>
		public static readonly ImageListAppearanceInfo ImageListAppearanceInfo = new ImageListAppearanceInfo
		{
			CaptionFont = new Font("Segoe UI", 11, FontStyle.Bold, GraphicsUnit.Pixel),
			CaptionTextColor = Color.FromArgb(54, 59, 67),
			SelectedCaptionTextColor = Color.FromArgb(0, 130, 215),
			DescriptionFont = MainFormRibbonContentFont,
			DescriptionTextColor = Color.FromArgb(121, 125, 130),
			SelectedDescriptionTextColor = Color.FromArgb(54, 59, 67),
			UnFocusedBorderColor = Color.FromArgb(247, 247, 247),
			SelectedItemRectangleBorderColor = Color.FromArgb(0, 130, 215),
			SelectedItemRectangleBackgroundColor = Color.FromArgb(222, 235, 244),
			SelectionRectangleBorderColor = Color.FromArgb(0, 130, 215),
			SelectionRectangleBackgroundColor = Color.FromArgb(22, 0, 130, 215),
			DetailsHeaderFont = DialogNormalControlFont,
			DetailsFont = DialogNormalControlFont,
			DetailsHeaderBorderColor = Color.FromArgb(202, 203, 211),
			CaptionBackgroundColor = Color.FromArgb(244, 244, 246),
			CaptionBackgroundHoverColor = Color.FromArgb(252, 253, 253),
			DetailsWantAlternatingRows = true,
			DetailsWantDrawHover = false,
			DetailsContentHoverBackgroundColor = Color.FromArgb(229, 242, 251),
			DetailsContentSelectedBackgroundColor = Color.FromArgb(229, 242, 251),
			DetailsContentNormalBackgroundColor = Color.FromArgb(247, 247, 247),
			DetailsContentNormalAlternatingBackgroundColor = Color.FromArgb(255, 255, 255),
			DetailsContentNormalForegroundColor = Color.FromArgb(54, 59, 67),
			DetailsContentSelectedForegroundColor = Color.FromArgb(54, 59, 67),
			DetailsContentDisabledForegroundColor = Color.FromArgb(189, 191, 193),
		};

		public static Font NewLayoutTitleFont { get; } = new Font("Segoe UI", 22, GraphicsUnit.Pixel);
		public static readonly Color NewLayoutTitleColor = Color.FromArgb(54, 59, 67);

		public static readonly Color NewLayoutButtonTextColor = Color.FromArgb(255, 255, 255);
		/// <summary>
		/// This is the same Font object as DialogButtonFont, not a copy.
		/// </summary>
		public static Font NewLayoutButtonFont { get; } = DialogButtonFont;
		/// <summary>
		/// Select and preview buttons have identical normal, hover and pressed colors but stay
		/// separate fields.
		/// </summary>
		public static readonly Color NewLayoutButtonSelectColorNormal = Color.FromArgb(74, 79, 87);
		public static readonly Color NewLayoutButtonSelectColorHover = Color.FromArgb(0, 130, 215);
		public static readonly Color NewLayoutButtonSelectColorPressed = Color.FromArgb(0, 110, 195);
		public static readonly Color NewLayoutButtonPreviewColorNormal = Color.FromArgb(74, 79, 87);
		public static readonly Color NewLayoutButtonPreviewColorHover = Color.FromArgb(0, 130, 215);
		public static readonly Color NewLayoutButtonPreviewColorPressed = Color.FromArgb(0, 110, 195);

		public static readonly AppearanceInfos NewWebsiteWizardCombinedLayoutSelectAppearanceInfos = new AppearanceInfos
		{
			BackgroundColor = DialogBackgroundColor,
		};

		/// <summary>
		/// Caches keyed by Color, filled on demand and never cleared. Entries live for the process
		/// and are shared by all callers, so a returned Brush or Pen must not be disposed or
		/// changed.
		/// </summary>
		private static readonly Dictionary<Color, Brush> Brushs = new Dictionary<Color, Brush>();
		private static readonly Dictionary<Color, Pen> Pens = new Dictionary<Color, Pen>();

		/// <summary>
		/// Returns the stored SolidBrush for the color, or creates and stores one. Color equality
		/// also compares whether a color is named, so Color.White and FromArgb(255,255,255) get
		/// separate entries.
		/// </summary>
		public static Brush GetUntranslatedBrush(Color color)
		{
			if (Brushs.TryGetValue(color, out var brush))
			{
				return brush;
			}

			var res = new SolidBrush(color);
			Brushs[color] = res;
			return res;
		}

		/// <summary>
		/// Same pattern for pens, which the Pen constructor creates 1 px wide.
		/// </summary>
		public static Pen GetUntranslatedPen(Color color)
		{
			if (Pens.TryGetValue(color, out var pen))
			{
				return pen;
			}

			var res = new Pen(color);
			Pens[color] = res;
			return res;
		}

		/// <summary>
		/// Normal text differs from hover and selected, which share one value. The underline is
		/// transparent for normal and hover and colored only when selected or hover-selected.
		/// </summary>
		public static readonly Color LayoutSelectionTextColorSelected = Color.FromArgb(54, 59, 67);
		public static readonly Color LayoutSelectionTextColorNormal = Color.FromArgb(145, 147, 150);
		public static readonly Color LayoutSelectionTextColorHover = Color.FromArgb(54, 59, 67);

		public static readonly Color LayoutSelectionUnderlineColorSelected = Color.FromArgb(0, 130, 215);
		public static readonly Color LayoutSelectionUnderlineColorNormal = Color.Transparent;
		public static readonly Color LayoutSelectionUnderlineColorHover = Color.Transparent;
		public static readonly Color LayoutSelectionUnderlineColorHoverSelected = Color.FromArgb(0, 145, 230);

		/// <summary>
		/// Tag colors by state, plus the vertical separator drawn between tags.
		/// </summary>
		public static readonly Color TagColorNormal = Color.FromArgb(54, 59, 67);
		public static readonly Color TagColorHover = Color.FromArgb(152, 160, 172);
		public static readonly Color TagColorSelected = Color.FromArgb(0, 130, 215);
		public static readonly Color TagVerticalSeparatorColor = Color.FromArgb(211, 212, 215);

		#endregion
		/// <summary>
		/// Startup setup with a fixed order. DesignModeHelper is switched first, and the skin
		/// assembly is registered before its skin is selected by name. Visual styles and the text
		/// rendering default come next, because SetCompatibleTextRenderingDefault throws once a
		/// window exists. DevExpress defaults, the bar and docking controller, form skin settings
		/// and a mouse wheel message filter follow. A second call adds a second controller and
		/// filter.
		/// </summary>
		public static void InitializeAll()
		{
			DesignModeHelper.TurnOffDesignMode();

			// Registers the assembly holding the NorvoFenSkin type, so SetSkinStyle can then
			// select the skin named by SkinNameMainForm.
			SkinManager.Default.RegisterAssembly(typeof(NorvoFenSkin).Assembly);
			// ReSharper disable once InvokeAsExtensionMethod
			Application.EnableVisualStyles();
			// ReSharper disable once InvokeAsExtensionMethod
			Application.SetCompatibleTextRenderingDefault(false);
			// ReSharper disable once InvokeAsExtensionMethod
			UserLookAndFeel.Default.SetSkinStyle(SkinNameMainForm);

			// From here on, DevExpress appearances without their own font use the 14 px dialog
			// font.
			DevExpress.Utils.AppearanceObject.DefaultFont = DialogNormalControlFont;

			// Stored in a static field so the controller stays referenced after Apply.
			_badc = new MyDefaultBarAndDockingController();
			_badc.Apply();

			// Form title bars and borders are left to the operating system instead of being
			// painted by the DevExpress skin.
			SkinManager.DisableFormSkins();

			// ReSharper disable once InvokeAsExtensionMethod
            Application.AddMessageFilter(new MouseWheelMessageFilter());
		}
	}
}
