/*
 * Builds the dark variant of a skin description: a sealed subclass of ProducerSingleSkinInfoBase
 * that reports fixed identity values through overridden properties and fills its appearance and
 * dimension properties with dark-palette colors, fonts and sizes in a single Initialize pass.
 * Fonts are read from the owner's Common holder, images come from a lazily created dark
 * external-resources object, and colors are literal Color values written inline. Initialize must
 * run before those appearance properties hold this skin's values. It clears the resource cache
 * first, so every image read during the pass comes from one freshly created resources object.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomAdorner;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMisc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.ExtendedControls.Core.Specialized.AngleSelection;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.AlbumList;
using NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;
using NorvoFen.ExtendedControls.Core.Specialized.DialogInfoBar;
using NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTabHeader;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.BranchSelection;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar.Internals;
using NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection;
using NorvoFen.ExtendedControls.ExternalResourcesBase;
using NorvoFen.ExtendedControls.ExternalResourcesDark;
using NotifyBarIcon = NorvoFen.ExtendedControls.Core.Specialized.NotifyBar.NotifyBarIcon;

namespace NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins;

/// <summary>
/// Sealed, so the overrides here are final. The identity members are fixed expressions, while the
/// appearance properties are plain assignments made only inside Initialize, so a new instance holds
/// the dark values only after that call.
/// </summary>
public sealed class ProducerSingleSkinInfoDark : ProducerSingleSkinInfoBase
{
	/// <summary>
	/// Backing cache for ExternalResources; null means no resources object exists yet. Initialize
	/// sets it back to null so the next read builds a new one.
	/// </summary>
	private ExternalSkinResourcesBase _externalResources;

	/// <summary>
	/// Identity overrides are expression-bodied and return the same literal on every read, so they
	/// are valid before Initialize runs and are not changed by it.
	/// </summary>
	public override string InternalName => "norvofenskindark";

	public override string InternalNameShort => "dark";

	/// <summary>
	/// Reports the Dark enum member; this and the form border effect below are constants of the
	/// type, independent of any state set in Initialize.
	/// </summary>
	public override ProducerSkinType SkinType => ProducerSkinType.Dark;

	public override FormBorderEffect FormBorderEffect => FormBorderEffect.Glow;

	/// <summary>
	/// Protected, so only code in the class hierarchy reads it; returning true opts this skin into
	/// form skinning.
	/// </summary>
	protected override bool AllowFormSkinning => true;

	/// <summary>
	/// Lazy creation: the first read finds the field null, constructs an ExternalSkinResourcesDark,
	/// stores it and returns it. Later reads return the stored object until Initialize clears the
	/// field. Example: after the reset in Initialize, the read in the small text-tab block creates
	/// the object, and the reads in the large text-tab and notify-bar blocks reuse that same
	/// instance.
	/// </summary>
	public override ExternalSkinResourcesBase ExternalResources => _externalResources ?? (_externalResources = new ExternalSkinResourcesDark());

	/// <summary>
	/// Replaces each appearance property listed below with a newly built object, in source order,
	/// and returns this same instance typed as the base class so the caller can store or chain it.
	/// Fonts are taken from owner.Common, so owner must be non-null. If a read throws partway
	/// through, the properties assigned before that point already hold their new values. A second
	/// call builds new objects again, and any reference taken from a property before that call
	/// keeps pointing at the old object.
	/// </summary>
	public ProducerSingleSkinInfoBase Initialize(ProducerSkinManagerImpl owner)
	{
		// Clearing the cache here makes the first ExternalResources read in this pass construct a
		// new dark resources object. Without this step, a repeated Initialize would reuse images
		// from an earlier resources instance.
		_externalResources = null;
		// The flyout border uses the same gray (79, 79, 79) as the dialog thin-border and normal
		// text-box border colors set further down.
		AdornerAppearanceInfos = new MyAdornerAppearanceInfos
		{
			FlyoutBorderColor = Color.FromArgb(79, 79, 79)
		};
		// Selected rows use the accent (0, 130, 215) and hovered rows the dark blue (22, 48, 65).
		// The same pair is repeated as literals in the tree-list and tree-view blocks. No shared
		// constant links them, so changing the accent means editing each occurrence.
		GridAppearanceInfos = new MyGridAppearanceInfos
		{
			GridViewRowSelectedItemBackgroundColor = Color.FromArgb(0, 130, 215),
			GridViewRowHoverItemBackgroundColor = Color.FromArgb(22, 48, 65)
		};
		// Normal and checked text share the gray 163, hover and pressed are white, and disabled
		// drops to 70. The checked state is therefore only distinguishable from normal by
		// something other than text color.
		BarAppearanceInfos = new MyBarAppearanceInfos
		{
			BarContentNormalTextColor = Color.FromArgb(163, 163, 163),
			BarContentHoverTextColor = Color.FromArgb(255, 255, 255),
			BarContentPressedTextColor = Color.FromArgb(255, 255, 255),
			BarContentCheckedTextColor = Color.FromArgb(163, 163, 163),
			BarContentDisabledTextColor = Color.FromArgb(70, 70, 70)
		};
		// Nests the button and text-box appearance objects inside the dialog appearance. The
		// ColorSet values carry five states: Normal, Hover, Disabled, Selected and HoverSelected.
		// Background grays step from 16 for inputs, to 22 for disabled or read-only editors, 25
		// for the dialog, 28 for the darker variant and 35 for the footer. The caption and glow
		// pairs use the same two grays, 136 and 63, in opposite roles. LoadingOverlayOpacity is
		// the only double in this block.
		DialogElementAppearanceInfos = new MyDialogElementAppearanceInfos
		{
			ButtonAppearanceInfos = new MyButtonAppearanceInfos
			{
				ButtonFocusRectangleColor = Color.FromArgb(163, 163, 163),
				DialogButtonTextColor = Color.FromArgb(255, 255, 255),
				DialogButtonFocusRectangleHoverColor = Color.FromArgb(163, 163, 163),
				DialogButtonFocusRectangleNormalColor = Color.FromArgb(163, 163, 163),
				FtpInfoButtonNormalTextColor = Color.FromArgb(255, 255, 255),
				FtpInfoButtonHoverTextColor = Color.FromArgb(255, 255, 255),
				InDialogButtonTextColors = new ColorSet
				{
					Normal = Color.FromArgb(163, 163, 163),
					Hover = Color.FromArgb(255, 255, 255),
					Disabled = Color.FromArgb(74, 74, 74),
					Selected = Color.FromArgb(255, 255, 255),
					HoverSelected = Color.FromArgb(255, 255, 255)
				},
				FooterButtonColors = new ColorSet
				{
					Normal = Color.FromArgb(136, 136, 136),
					Hover = Color.FromArgb(255, 255, 255),
					Disabled = Color.FromArgb(74, 74, 74),
					Selected = Color.FromArgb(255, 255, 255),
					HoverSelected = Color.FromArgb(255, 255, 255)
				}
			},
			TextBoxAppearanceInfos = new MyTextBoxAppearanceInfos
			{
				CueTextColor = Color.FromArgb(74, 74, 74),
				DialogTextBoxFocusedBorderColor = Color.FromArgb(0, 130, 215),
				DialogTextBoxHoverBorderColor = Color.FromArgb(163, 163, 163),
				DialogTextBoxNormalBorderColor = Color.FromArgb(79, 79, 79),
				DialogTextBoxDisabledBorderColor = Color.FromArgb(25, 25, 25),
				DialogTextBoxBackgroundColor = Color.FromArgb(16, 16, 16),
				DisabledTextEditBackgroundColor = Color.FromArgb(22, 22, 22),
				ReadOnlyTextEditBackgroundColor = Color.FromArgb(22, 22, 22),
				TextEditBackgroundColor = Color.FromArgb(16, 16, 16)
			},
			SingleSeparatorLineInDialogs = Color.FromArgb(45, 45, 45),
			LoadingOverlayOpacity = 0.75,
			LoadingOverlayBackgroundColor = Color.FromArgb(25, 25, 25),
			DialogElementTextColor = Color.FromArgb(163, 163, 163),
			DialogInputElementBackgroundColor = Color.FromArgb(16, 16, 16),
			DialogBackgroundColor = Color.FromArgb(25, 25, 25),
			DialogDarkerBackgroundColor = Color.FromArgb(28, 28, 28),
			DialogFooterBackgroundColor = Color.FromArgb(35, 35, 35),
			AssetManagementImagesDialogSeparatorColor = Color.FromArgb(38, 38, 38),
			FormTopHorizontalLineColor = Color.FromArgb(63, 63, 63),
			FormActiveCaptionColor = Color.FromArgb(136, 136, 136),
			FormInactiveCaptionColor = Color.FromArgb(63, 63, 63),
			FormActiveGlowColor = Color.FromArgb(63, 63, 63),
			FormInactiveGlowColor = Color.FromArgb(136, 136, 136),
			DisabledTextColor = Color.FromArgb(74, 74, 74),
			GrayedTextColor = Color.FromArgb(70, 70, 70),
			FormElementThinBorderColor = Color.FromArgb(79, 79, 79),
			LinkColor = Color.FromArgb(0, 98, 163),
			SelectedItemBackgroundColor = Color.FromArgb(22, 48, 65),
			SelectedItemTextColor = Color.FromArgb(163, 163, 163),
			IconSelectedColor = Color.FromArgb(0, 130, 215),
			IconNormalColor = Color.FromArgb(136, 136, 136),
			HtmlToolbarIconNormalColor = Color.FromArgb(136, 136, 136),
			NormalImageColor = Color.FromArgb(136, 136, 136),
			HotImageColor = Color.FromArgb(255, 255, 255),
			DisabledImageColor = Color.DeepPink,
			ToolTipBackgroundColor = Color.FromArgb(16, 16, 16),
			ToolTipBorderColor = Color.FromArgb(38, 38, 38),
			ToolTipTextColor = Color.FromArgb(163, 163, 164)
		};
		// DeepApplyHtmlStyles is switched on. Apart from the face (70) and arrow (136), every
		// scrollbar color is 16, the same value as BackgroundColor, so those scrollbar parts take
		// the page background's gray.
		HtmlBrowserAppearanceInfos = new MyHtmlBrowserAppearanceInfos
		{
			DeepApplyHtmlStyles = true,
			TextColor = Color.FromArgb(163, 163, 163),
			BackgroundColor = Color.FromArgb(16, 16, 16),
			HtmlTableLineColor = Color.FromArgb(38, 38, 38),
			ScrollbarFaceColor = Color.FromArgb(70, 70, 70),
			ScrollbarShadowColor = Color.FromArgb(16, 16, 16),
			ScrollbarHighlightColor = Color.FromArgb(16, 16, 16),
			Scrollbar3DHighlightColor = Color.FromArgb(16, 16, 16),
			ScrollbarDarkShadowColor = Color.FromArgb(16, 16, 16),
			ScrollbarTrackColor = Color.FromArgb(16, 16, 16),
			ScrollbarArrowColor = Color.FromArgb(136, 136, 136)
		};
		// This is the first place owner is dereferenced. A null owner or a null Common throws
		// here, after the adorner, grid, bar, dialog and HTML browser properties have already been
		// replaced.
		WizardAppearanceInfos = new MyWizardAppearanceInfos
		{
			HeaderFont = owner.Common._fontLargeSemiBold,
			HeaderForeColor = Color.FromArgb(255, 255, 255),
			HeaderBackColor = Color.FromArgb(25, 25, 25)
		};
		// Color.FromArgb(alpha, baseColor) keeps the base RGB and replaces its alpha. Here that
		// gives gray 163 at alpha 128, about 128/255 ≈ 50% opacity, for the normal delete glyph,
		// while the hover glyph is the same gray fully opaque.
		Padding4AppearanceInfos = new MyPadding4AppearanceInfos
		{
			DeleteColorNormal = Color.FromArgb(128, Color.FromArgb(163, 163, 163)),
			DeleteColorHover = Color.FromArgb(163, 163, 163),
			ExpandCollapseColorNormal = Color.FromArgb(163, 163, 163),
			ExpandCollapseColorHover = Color.FromArgb(255, 255, 255)
		};
		// Mirrors the grid colors for selection and hover, but uses white selected text on the
		// accent background. The F8 list header takes its own small bold font from owner.Common
		// and reuses the panel gray 28 as its background.
		MainFormTreeListAppearanceInfos = new MyMainFormTreeListAppearanceInfos
		{
			NormalForegroundColor = Color.FromArgb(163, 163, 163),
			NormalBackgroundColor = Color.FromArgb(28, 28, 28),
			SelectedItemForegroundColor = Color.FromArgb(255, 255, 255),
			SelectedItemBackgroundColor = Color.FromArgb(0, 130, 215),
			HoverItemBackgroundColor = Color.FromArgb(22, 48, 65),
			HoverItemForegroundColor = Color.FromArgb(163, 163, 163),
			F8ListHeaderForegroundColor = Color.FromArgb(163, 163, 163),
			F8ListHeaderBackgroundColor = Color.FromArgb(28, 28, 28),
			F8ListHeaderBorderColor = Color.FromArgb(38, 38, 38),
			F8ListHeaderFont = owner.Common._fontSmallBold
		};
		// Hovered and selected items share the background (22, 48, 65) and white text. Only normal
		// items differ, with a 16 background and gray 163 text.
		ArrowImageListBoxAppearanceInfos = new MyArrowImageListBoxAppearanceInfos
		{
			Font = owner.Common._fontLargeRegular,
			BackgroundColor = Color.FromArgb(28, 28, 28),
			GroupBoxBackgroundColor = Color.FromArgb(25, 25, 25),
			RightSeparatorLineColor = Color.FromArgb(38, 38, 38),
			TextColorNormal = Color.FromArgb(163, 163, 163),
			TextColorHover = Color.FromArgb(255, 255, 255),
			TextColorSelected = Color.FromArgb(255, 255, 255),
			BackColorNormal = Color.FromArgb(16, 16, 16),
			BackColorHover = Color.FromArgb(22, 48, 65),
			BackColorSelected = Color.FromArgb(22, 48, 65)
		};
		// The unselected line gray 56 also appears in the in-dialog tab and image-editor blocks.
		// The gear icon turns from gray 136 to the accent color on hover.
		MainFormTabsAppearanceInfos = new MyMainFormTabsAppearanceInfos
		{
			BackgroundColor = Color.FromArgb(28, 28, 28),
			LineColorUnselected = Color.FromArgb(56, 56, 56),
			MainFormHeaderBoxTextColor = Color.FromArgb(255, 255, 255),
			HeadlinePanelGearColorNormal = Color.FromArgb(136, 136, 136),
			HeadlinePanelGearColorHover = Color.FromArgb(0, 130, 215)
		};
		// Differs from the main-form tab background (28) only in using the dialog gray 25, so tabs
		// match the surface they sit on.
		InDialogTabsAppearanceInfos = new MyInDialogTabsAppearanceInfos
		{
			BackgroundColor = Color.FromArgb(25, 25, 25),
			LineColorUnselected = Color.FromArgb(56, 56, 56)
		};
		// The core control sets only a background, while the separate control appearance in the
		// next block carries font, line and text colors.
		GeneralChildTabHeaderCoreControlAppearanceInfos = new MyGeneralChildTabHeaderCoreControlAppearanceInfos
		{
			BackgroundColor = Color.FromArgb(25, 25, 25)
		};
		// Selected, hover and selected-hover text are all white, and only normal text is gray 163.
		// The accent appears only as the selected underline color.
		GeneralChildTabHeaderControlAppearanceInfos = new MyGeneralChildTabHeaderControlAppearanceInfos
		{
			Font = owner.Common._fontSmallBold,
			LineColorSelected = Color.FromArgb(0, 130, 215),
			TextColorHover = Color.FromArgb(255, 255, 255),
			TextColorSelected = Color.FromArgb(255, 255, 255),
			TextColorSelectedHover = Color.FromArgb(255, 255, 255),
			TextColorNormal = Color.FromArgb(163, 163, 163)
		};
		// Title and link are the only entries in this file with the hues (86, 156, 214) and (106,
		// 153, 85). Text and background reuse the standard gray 163 and input gray 16.
		GoogleAppearanceInfos = new MyGoogleAppearanceInfos
		{
			GoogleTitleColor = Color.FromArgb(86, 156, 214),
			GoogleLinkColor = Color.FromArgb(106, 153, 85),
			GoogleTextColor = Color.FromArgb(163, 163, 163),
			GoogleBackgroundColor = Color.FromArgb(16, 16, 16)
		};
		// Uses three font sizes from owner.Common: small bold headers, small regular content and
		// normal regular submenus. Header, content, status-bar and submenu areas each follow the
		// pattern of gray 163 for normal, white for interactive states and 70 for disabled.
		// Submenu shortcuts instead go from 70 to the light blue (102, 180, 231) on hover.
		MainFormRibbonAppearanceInfos = new MyMainFormRibbonAppearanceInfos
		{
			MainFormHtmlAreaThinBorderColor = Color.DeepPink,
			HeaderFont = owner.Common._fontSmallBold,
			ContentFont = owner.Common._fontSmallRegular,
			SubMenuFont = owner.Common._fontNormalRegular,
			HeaderNormalTextColor = Color.FromArgb(163, 163, 163),
			HeaderSelectedTextColor = Color.FromArgb(255, 255, 255),
			HeaderHoverTextColor = Color.FromArgb(255, 255, 255),
			HeaderPressedTextColor = Color.FromArgb(255, 255, 255),
			HeaderDisabledTextColor = Color.FromArgb(70, 70, 70),
			ContentNormalTextColor = Color.FromArgb(163, 163, 163),
			ContentSelectedTextColor = Color.FromArgb(255, 255, 255),
			ContentHoverTextColor = Color.FromArgb(255, 255, 255),
			ContentPressedTextColor = Color.FromArgb(255, 255, 255),
			ContentDisabledTextColor = Color.FromArgb(70, 70, 70),
			StatusBarNormalTextColor = Color.FromArgb(163, 163, 163),
			StatusBarHoverTextColor = Color.FromArgb(255, 255, 255),
			StatusBarPressedTextColor = Color.FromArgb(255, 255, 255),
			StatusBarDisabledTextColor = Color.FromArgb(70, 70, 70),
			SubMenuNormalTextColor = Color.FromArgb(163, 163, 163),
			SubMenuHoverTextColor = Color.FromArgb(255, 255, 255),
			SubMenuDisabledTextColor = Color.FromArgb(70, 70, 70),
			SubMenuHoverShortcutColor = Color.FromArgb(102, 180, 231),
			SubMenuNormalShortcutColor = Color.FromArgb(70, 70, 70),
			BelowRibbonSeparatorColor = Color.FromArgb(45, 45, 45)
		};
		// This is the first ExternalResources read of the pass, so it triggers creation of the
		// dark resources object whose X16 image becomes the separator. The tabs are right-aligned,
		// 48 high overall with a 22-high selected chip. Their horizontal padding is 17 globally
		// and 8 inside the selection, with 8 between separators.
		TextTabsSmallDimensions = new MyTextTabsDimensions
		{
			GlobalAlignment = TextTabAlignment.Right,
			SkinElementName = "ButtonZetaTextTab",
			AllowMoreHoverStyles = false,
			BackColor = Color.FromArgb(35, 35, 35),
			SelectedBackColor = Color.FromArgb(0, 130, 215),
			HoverBackColor = Color.DeepPink,
			SeparatorColor = Color.DeepPink,
			SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
			SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedHoverTextColor = Color.FromArgb(255, 255, 255),
			Font = owner.Common._fontSmallBold,
			SeparatorImage = ExternalResources.SkinningResourcesHolder.X16,
			GlobalHeight = 48,
			GlobalPaddingX = 17,
			SelectedHeight = 22,
			SelectedPaddingX = 8,
			ItemSeparatorDistanceX = 8
		};
		// Same element name and colors as the small tabs, but left-aligned with an extra-large
		// font and image X17. Its sizes double the small ones: height 48→96, selected height
		// 22→40, selected padding 8→16 and separator distance 8→16. GlobalPaddingX stays at 17.
		TextTabsLargeDimensions = new MyTextTabsDimensions
		{
			GlobalAlignment = TextTabAlignment.Left,
			SkinElementName = "ButtonZetaTextTab",
			AllowMoreHoverStyles = false,
			BackColor = Color.FromArgb(35, 35, 35),
			SelectedBackColor = Color.FromArgb(0, 130, 215),
			HoverBackColor = Color.DeepPink,
			SeparatorColor = Color.DeepPink,
			SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
			SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedHoverTextColor = Color.FromArgb(255, 255, 255),
			Font = owner.Common._fontExtraLargeRegular,
			SeparatorImage = ExternalResources.SkinningResourcesHolder.X17,
			GlobalHeight = 96,
			GlobalPaddingX = 17,
			SelectedHeight = 40,
			SelectedPaddingX = 16,
			ItemSeparatorDistanceX = 16
		};
		// Centered, and unlike the other two tab sets it enables AllowMoreHoverStyles, fixes a
		// selected width of 95, sets a CheckedFont and assigns null explicitly as SeparatorImage.
		// It leaves HoverBackColor unset. Unselected text stays gray 163 on hover rather than
		// turning white.
		TextTabsImageEditingDimensions = new MyTextTabsDimensions
		{
			GlobalAlignment = TextTabAlignment.Center,
			SkinElementName = "ButtonZetaImageEditingTextTab",
			AllowMoreHoverStyles = true,
			BackColor = Color.FromArgb(35, 35, 35),
			SelectedBackColor = Color.FromArgb(0, 130, 215),
			SeparatorColor = Color.DeepPink,
			SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
			SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedNormalTextColor = Color.FromArgb(163, 163, 163),
			UnselectedHoverTextColor = Color.FromArgb(163, 163, 163),
			Font = owner.Common._fontNormalRegular,
			CheckedFont = owner.Common._fontNormalRegular,
			SeparatorImage = null,
			GlobalHeight = 105,
			GlobalPaddingX = 17,
			SelectedWidth = 95,
			SelectedHeight = 74,
			ItemSeparatorDistanceX = 16
		};
		// The selected tile is 95×74, the same as the image-editing tabs, and GlobalHeight equals
		// the tile height at 74 with zero padding. Items are spaced 4 apart horizontally and 8
		// vertically.
		PageTemplatesDimensions = new MyPageTemplatesDimensions
		{
			SkinElementName = "ButtonZetaTemplateSelection",
			BackColor = Color.FromArgb(25, 25, 25),
			SelectedBackColor = Color.FromArgb(0, 130, 215),
			SeparatorColor = Color.DeepPink,
			SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
			SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
			UnselectedNormalTextColor = Color.FromArgb(163, 163, 163),
			UnselectedHoverTextColor = Color.FromArgb(255, 255, 255),
			Font = owner.Common._fontSmallRegular,
			GlobalHeight = 74,
			GlobalPaddingX = 0,
			GlobalPaddingY = 0,
			SelectedWidth = 95,
			SelectedHeight = 74,
			ItemDistanceX = 4,
			ItemDistanceY = 8
		};
		// GradientWhiteColor is white with alpha replaced by 128, roughly half opaque, using the
		// same two-argument overload as the delete glyph.
		GradientSelectionColors = new MyGradientSelectionColors
		{
			GradientBorderColor = Color.DeepPink,
			GradientWhiteColor = Color.FromArgb(128, Color.FromArgb(255, 255, 255))
		};
		// Selection is shown by the accent text color and the separate bold font, not by a
		// background change. Hover text matches normal text at gray 163.
		BranchListAppearanceInfo = new MyBranchListAppearanceInfo
		{
			Font = owner.Common._fontNormalRegular,
			BoldFont = owner.Common._fontNormalBold,
			NormalTextColor = Color.FromArgb(163, 163, 163),
			SelectedTextColor = Color.FromArgb(0, 130, 215),
			HoverTextColor = Color.FromArgb(163, 163, 163),
			ImageColor = Color.FromArgb(255, 255, 255),
			BackColor = Color.FromArgb(25, 25, 25)
		};
		// The selected state gets the accent background with white text and image. Normal and
		// hover text share gray 163.
		AlbumListAppearanceInfo = new MyAlbumListAppearanceInfo
		{
			Font = owner.Common._fontNormalRegular,
			BackColor = Color.FromArgb(25, 25, 25),
			NormalTextColor = Color.FromArgb(163, 163, 163),
			HoverTextColor = Color.FromArgb(163, 163, 163),
			SelectedTextColor = Color.FromArgb(255, 255, 255),
			SelectedImageColor = Color.FromArgb(255, 255, 255),
			SelectedBackColor = Color.FromArgb(0, 130, 215),
			HoverBackColor = Color.DeepPink,
			NormalImageColor = Color.DeepPink,
			HoverImageColor = Color.DeepPink
		};
		// The four-argument Color.FromArgb(22, 0, 130, 215) treats 22 as alpha over the accent
		// RGB, giving about 22/255 ≈ 9% opacity for the rubber-band fill. The three-argument (22,
		// 48, 65) elsewhere is an opaque color whose red is 22. DetailsWantAlternatingRows is
		// false, and the alternating color equals the normal color (25), so rows look the same
		// either way. ErrorImageColor is the named color OrangeRed.
		ImageListAppearanceInfo = new MyImageListAppearanceInfo
		{
			CaptionFont = owner.Common._fontSmallBold,
			CaptionTextColor = Color.FromArgb(163, 163, 163),
			SelectedCaptionTextColor = Color.FromArgb(0, 130, 215),
			DefaultImageColor = Color.FromArgb(136, 136, 136),
			ErrorImageColor = Color.OrangeRed,
			DescriptionFont = owner.Common._fontSmallRegular,
			DescriptionTextColor = Color.FromArgb(70, 70, 70),
			SelectedDescriptionTextColor = Color.FromArgb(163, 163, 163),
			UnFocusedBorderColor = Color.FromArgb(25, 25, 25),
			SelectedItemRectangleBorderColor = Color.FromArgb(0, 130, 215),
			SelectedItemRectangleBackgroundColor = Color.FromArgb(22, 48, 65),
			SelectionRectangleBorderColor = Color.FromArgb(0, 130, 215),
			SelectionRectangleBackgroundColor = Color.FromArgb(22, 0, 130, 215),
			DetailsHeaderFont = owner.Common._fontNormalRegular,
			DetailsFont = owner.Common._fontNormalRegular,
			DetailsHeaderBorderColor = Color.FromArgb(45, 45, 45),
			CaptionBackgroundColor = Color.FromArgb(25, 25, 25),
			CaptionBackgroundHoverColor = Color.FromArgb(28, 28, 28),
			DetailsOverallBackgroundColor = Color.FromArgb(25, 25, 25),
			DetailsWantAlternatingRows = false,
			DetailsWantDrawHover = false,
			DetailsContentHoverBackgroundColor = Color.FromArgb(22, 48, 65),
			DetailsContentSelectedBackgroundColor = Color.FromArgb(22, 48, 65),
			DetailsContentNormalBackgroundColor = Color.FromArgb(25, 25, 25),
			DetailsContentNormalAlternatingBackgroundColor = Color.FromArgb(25, 25, 25),
			DetailsContentNormalForegroundColor = Color.FromArgb(163, 163, 163),
			DetailsContentSelectedForegroundColor = Color.FromArgb(163, 163, 163),
			DetailsContentDisabledForegroundColor = Color.FromArgb(70, 70, 70),
			DetailsLineColorBetweenRows = Color.FromArgb(63, 63, 63)
		};
		// Header text is white on gray 136. Content, panel, group-box and overall backgrounds all
		// use the dialog gray 25, and body text uses gray 136 rather than the usual 163.
		NewWebsiteWizardAppearanceInfos = new MyNewWebsiteWizardAppearanceInfos
		{
			ListLineSeparatorColor = Color.DeepPink,
			TopPanelBackgroundColor = Color.FromArgb(25, 25, 25),
			LogoSelectionTextShadowColor = Color.FromArgb(163, 163, 163),
			LogoSelectionTextColor = Color.FromArgb(255, 255, 255),
			HeaderBackgroundColor = Color.FromArgb(136, 136, 136),
			ContentBackgroundColor = Color.FromArgb(25, 25, 25),
			HeaderTextColor = Color.FromArgb(255, 255, 255),
			LayoutLineColor = Color.DeepPink,
			Font = owner.Common._fontNormalRegular,
			FontBold = owner.Common._fontNormalBold,
			TextColor = Color.FromArgb(136, 136, 136),
			BackgroundColor = Color.FromArgb(25, 25, 25),
			GroupBoxBackgroundColor = Color.FromArgb(25, 25, 25),
			GroupBoxTextColor = Color.FromArgb(136, 136, 136)
		};
		// All four text colors are gray 163, so selection here shows only through the switch from
		// FontNormalRegular to the bold FontSelected.
		HeaderTopSelectionAppearanceInfos = new MyHeaderTopSelectionAppearanceInfos
		{
			Font = owner.Common._fontNormalRegular,
			FontSelected = owner.Common._fontNormalBold,
			SelectedNormalTextColor = Color.FromArgb(163, 163, 163),
			SelectedHoverTextColor = Color.FromArgb(163, 163, 163),
			UnselectedNormalTextColor = Color.FromArgb(163, 163, 163),
			UnselectedHoverTextColor = Color.FromArgb(163, 163, 163)
		};
		// Same fonts as the header variant above, but selected text is white, so selection shows
		// both through weight and color.
		TopSelectionAppearanceInfos = new MyTopSelectionAppearanceInfos
		{
			Font = owner.Common._fontNormalRegular,
			FontSelected = owner.Common._fontNormalBold,
			SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
			SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
			UnselectedNormalTextColor = Color.FromArgb(163, 163, 163),
			UnselectedHoverTextColor = Color.FromArgb(163, 163, 163)
		};
		// BitmapHoverOverlayBackgroundColor is white with alpha 204, about 204/255 = 80% opacity.
		// The selected overlay is fully Transparent, so only the accent border (0, 130, 215) marks
		// a selected bitmap. SVG and bitmap items share the hover border (38, 38, 38) and the
		// hover and selected backgrounds of 28.
		WidgetSelectionAppearanceInfos = new MyWidgetSelectionAppearanceInfos
		{
			Font = owner.Common._fontNormalRegular,
			FontSmall = owner.Common._fontSmallRegular,
			FontSmallBold = owner.Common._fontSmallBold,
			SvgNormalImageColor = Color.FromArgb(106, 106, 106),
			SvgDisabledImageColor = Color.FromArgb(70, 70, 70),
			SvgSelectedImageColor = Color.FromArgb(0, 130, 215),
			SvgHoverImageColor = Color.FromArgb(255, 255, 255),
			NormalTextColor = Color.FromArgb(163, 163, 163),
			DisabledTextColor = Color.FromArgb(70, 70, 70),
			SelectedTextColor = Color.FromArgb(0, 130, 215),
			HoverTextColor = Color.FromArgb(255, 255, 255),
			SvgSelectedBorderColor = Color.FromArgb(0, 130, 215),
			SvgHoverBorderColor = Color.FromArgb(38, 38, 38),
			SvgSelectedBackgroundColor = Color.FromArgb(28, 28, 28),
			SvgHoverBackgroundColor = Color.FromArgb(28, 28, 28),
			BitmapNormalBorderColor = Color.DeepPink,
			BitmapSelectedBorderColor = Color.FromArgb(0, 130, 215),
			BitmapHoverBorderColor = Color.FromArgb(38, 38, 38),
			BitmapSelectedOverlayBackgroundColor = Color.Transparent,
			BitmapHoverOverlayBackgroundColor = Color.FromArgb(204, Color.FromArgb(255, 255, 255)),
			BitmapSelectedBackgroundColor = Color.FromArgb(28, 28, 28),
			BitmapHoverBackgroundColor = Color.FromArgb(28, 28, 28),
			BitmapThinBorderAlways = Color.FromArgb(28, 28, 28),
			CanvasBackgroundColor = Color.FromArgb(25, 25, 25)
		};
		// The close-button SVGs and each entry's background image and icon come from the cached
		// dark resources object. The dictionary has five entries keyed by NotifyBarIcon, and the
		// collection initializer calls Add for each. Repeating a key here would throw
		// ArgumentException while Initialize runs, after all earlier properties are already set.
		// The Backup and Warning entries hold identical values, including X67, S04 and the yellow
		// element names, but are separate instances. All five share the close-hover black, link
		// color (0, 83, 138) and button text gray 58.
		NotifyBarOverallContextInfo = new MyNotifyBarOverallContextInfo
		{
			CloseButtonSvgNormal = ExternalResources.SkinningResourcesHolder.S01,
			CloseButtonSvgHover = ExternalResources.SkinningResourcesHolder.S05,
			DiscreteInfos = new Dictionary<NotifyBarIcon, NotifyBarDiscreteContextInfo>
			{
				{
					NotifyBarIcon.Error,
					new NotifyBarDiscreteContextInfo
					{
						IconColor = Color.FromArgb(255, 255, 255),
						CloseColor = Color.FromArgb(255, 255, 255),
						CloseColorHover = Color.FromArgb(0, 0, 0),
						BackgroundImage = ExternalResources.SkinningResourcesHolder.X71,
						TextColor = Color.FromArgb(255, 255, 255),
						LinkColor = Color.FromArgb(0, 83, 138),
						IconSvg = ExternalResources.SkinningResourcesHolder.S06,
						ButtonSkinElementNamePrimary = "ButtonZetaInfoBarRedPrimary",
						ButtonSkinElementNameSecondary = "ButtonZetaInfoBarRedSecondary",
						ButtonPrimaryNormalTextColor = Color.FromArgb(58, 58, 58),
						ButtonPrimaryHoverTextColor = Color.FromArgb(58, 58, 58),
						ButtonSecondaryNormalTextColor = Color.FromArgb(58, 58, 58),
						ButtonSecondaryHoverTextColor = Color.FromArgb(58, 58, 58)
					}
				},
				{
					NotifyBarIcon.Information,
					new NotifyBarDiscreteContextInfo
					{
						IconColor = Color.FromArgb(50, 50, 50),
						CloseColor = Color.FromArgb(50, 50, 50),
						CloseColorHover = Color.FromArgb(0, 0, 0),
						BackgroundImage = ExternalResources.SkinningResourcesHolder.X33,
						TextColor = Color.FromArgb(50, 50, 50),
						LinkColor = Color.FromArgb(0, 83, 138),
						IconSvg = ExternalResources.SkinningResourcesHolder.S03,
						ButtonSkinElementNamePrimary = "ButtonZetaInfoBarGrayPrimary",
						ButtonSkinElementNameSecondary = "ButtonZetaInfoBarGraySecondary",
						ButtonPrimaryNormalTextColor = Color.FromArgb(58, 58, 58),
						ButtonPrimaryHoverTextColor = Color.FromArgb(58, 58, 58),
						ButtonSecondaryNormalTextColor = Color.FromArgb(58, 58, 58),
						ButtonSecondaryHoverTextColor = Color.FromArgb(58, 58, 58)
					}
				},
				{
					NotifyBarIcon.Success,
					new NotifyBarDiscreteContextInfo
					{
						IconColor = Color.FromArgb(0, 55, 28),
						CloseColor = Color.FromArgb(0, 55, 28),
						CloseColorHover = Color.FromArgb(0, 0, 0),
						BackgroundImage = ExternalResources.SkinningResourcesHolder.X35,
						TextColor = Color.FromArgb(0, 55, 28),
						LinkColor = Color.FromArgb(0, 83, 138),
						IconSvg = ExternalResources.SkinningResourcesHolder.S02,
						ButtonSkinElementNamePrimary = "ButtonZetaInfoBarGreenPrimary",
						ButtonSkinElementNameSecondary = "ButtonZetaInfoBarGreenSecondary",
						ButtonPrimaryNormalTextColor = Color.FromArgb(58, 58, 58),
						ButtonPrimaryHoverTextColor = Color.FromArgb(58, 58, 58),
						ButtonSecondaryNormalTextColor = Color.FromArgb(58, 58, 58),
						ButtonSecondaryHoverTextColor = Color.FromArgb(58, 58, 58)
					}
				},
				{
					NotifyBarIcon.Backup,
					new NotifyBarDiscreteContextInfo
					{
						IconColor = Color.FromArgb(64, 47, 0),
						CloseColor = Color.FromArgb(64, 47, 0),
						CloseColorHover = Color.FromArgb(0, 0, 0),
						BackgroundImage = ExternalResources.SkinningResourcesHolder.X67,
						TextColor = Color.FromArgb(64, 47, 0),
						LinkColor = Color.FromArgb(0, 83, 138),
						IconSvg = ExternalResources.SkinningResourcesHolder.S04,
						ButtonSkinElementNamePrimary = "ButtonZetaInfoBarYellowPrimary",
						ButtonSkinElementNameSecondary = "ButtonZetaInfoBarYellowSecondary",
						ButtonPrimaryNormalTextColor = Color.FromArgb(58, 58, 58),
						ButtonPrimaryHoverTextColor = Color.FromArgb(58, 58, 58),
						ButtonSecondaryNormalTextColor = Color.FromArgb(58, 58, 58),
						ButtonSecondaryHoverTextColor = Color.FromArgb(58, 58, 58)
					}
				},
				{
					NotifyBarIcon.Warning,
					new NotifyBarDiscreteContextInfo
					{
						IconColor = Color.FromArgb(64, 47, 0),
						CloseColor = Color.FromArgb(64, 47, 0),
						CloseColorHover = Color.FromArgb(0, 0, 0),
						BackgroundImage = ExternalResources.SkinningResourcesHolder.X67,
						TextColor = Color.FromArgb(64, 47, 0),
						LinkColor = Color.FromArgb(0, 83, 138),
						IconSvg = ExternalResources.SkinningResourcesHolder.S04,
						ButtonSkinElementNamePrimary = "ButtonZetaInfoBarYellowPrimary",
						ButtonSkinElementNameSecondary = "ButtonZetaInfoBarYellowSecondary",
						ButtonPrimaryNormalTextColor = Color.FromArgb(58, 58, 58),
						ButtonPrimaryHoverTextColor = Color.FromArgb(58, 58, 58),
						ButtonSecondaryNormalTextColor = Color.FromArgb(58, 58, 58),
						ButtonSecondaryHoverTextColor = Color.FromArgb(58, 58, 58)
					}
				}
			}
		};
		// Text color (64, 47, 0) matches the Warning and Backup notify entries, paired with an
		// opaque amber background and a slightly darker line.
		TopDialogInfoBarAppearanceInfos = new MyTopDialogInfoBarAppearanceInfos
		{
			Font = owner.Common._fontSmallRegular,
			TextColor = Color.FromArgb(64, 47, 0),
			BackgroundColor = Color.FromArgb(255, 188, 0),
			LineColor = Color.FromArgb(229, 168, 0)
		};
		// Uses the accent (0, 130, 215) as its background with white text, setting this bar apart
		// from the amber info bar above.
		TopDialogSymlinkInfoBarAppearanceInfos = new MyTopDialogSymlinkInfoBarAppearanceInfos
		{
			Font = owner.Common._fontSmallRegular,
			TextColor = Color.FromArgb(255, 255, 255),
			BackgroundColor = Color.FromArgb(0, 130, 215),
			LineColor = Color.FromArgb(57, 92, 180)
		};
		// Only the border drawn around color examples is set, using the gray 63 shared with the
		// form top line.
		HtmlEditorAppearanceInfos = new MyHtmlEditorAppearanceInfos
		{
			ColorExampleBorderColor = Color.FromArgb(63, 63, 63)
		};
		// Bold normal font and white text on the dialog gray 25.
		LargeLayoutSelectionNew2AppearanceInfos = new MyLargeLayoutSelectionNew2AppearanceInfos
		{
			Font = owner.Common._fontNormalBold,
			TextColor = Color.FromArgb(255, 255, 255),
			BackgroundColor = Color.FromArgb(25, 25, 25),
			LineColor = Color.DeepPink
		};
		// The only appearance object here whose type lacks the My prefix besides the layout
		// designer one. The root level gets a bold font, and the two deeper levels share the
		// regular font. The selected item's horizontal separator uses the accent, while the other
		// horizontal separators use 38.
		NewWebsiteWizard2TagSelectionAppearanceInfos = new TagSelectionAppearanceInfos
		{
			RootFont = owner.Common._fontNormalBold,
			ChildFont = owner.Common._fontNormalRegular,
			ChildChildFont = owner.Common._fontNormalRegular,
			CanvasBackgroundColor = Color.FromArgb(28, 28, 28),
			TextColorNormal = Color.FromArgb(163, 163, 163),
			TextColorHover = Color.FromArgb(255, 255, 255),
			TextColorSelected = Color.FromArgb(255, 255, 255),
			VerticalSeparatorColor = Color.FromArgb(28, 28, 28),
			SelectedItemOnHorizontalSeparatorColor = Color.FromArgb(0, 130, 215),
			HorizontalSeparatorColor = Color.FromArgb(38, 38, 38)
		};
		// Repeats the grid's hover and selected background pair so tree views and grids highlight
		// rows the same way.
		TreeViewAppearanceInfos = new MyTreeViewAppearanceInfos
		{
			GridViewRowHoverItemBackgroundColor = Color.FromArgb(22, 48, 65),
			GridViewRowSelectedItemBackgroundColor = Color.FromArgb(0, 130, 215)
		};
		// Sizes mix float literals (1f, 1.5f) with the int InnerSize of 4, matching the property
		// types they are assigned to. Hover and pressed turn the line and center white, and
		// pressed turns the inner part to the accent color.
		AngleSelectorDimensions = new MyAngleSelectorDimensions
		{
			CircleSize = 1f,
			InnerSize = 4,
			AngleLineSize = 1.5f,
			InnerColorNormal = Color.DeepPink,
			InnerColorPressed = Color.FromArgb(0, 130, 215),
			InnerColorHover = Color.DeepPink,
			AngleLineColorNormal = Color.DeepPink,
			AngleLineColorHover = Color.FromArgb(255, 255, 255),
			AngleLineColorPressed = Color.FromArgb(255, 255, 255),
			CenterColorNormal = Color.DeepPink,
			CenterColorHover = Color.FromArgb(255, 255, 255),
			CenterColorPressed = Color.FromArgb(255, 255, 255),
			CircleColorNormal = Color.DeepPink,
			CircleColorHover = Color.DeepPink,
			CircleColorPressed = Color.DeepPink
		};
		// Selected, normal and hover text share no single color. The selected underline alone uses
		// the accent (0, 130, 215).
		TagSelectionAppearanceInfos2 = new MyTagSelectionAppearanceInfos2
		{
			CanvasBackgroundColor = Color.FromArgb(25, 25, 25),
			TextColorSelected = Color.FromArgb(163, 163, 163),
			TextColorNormal = Color.DeepPink,
			TextColorHover = Color.FromArgb(163, 163, 163),
			UnderlineColorSelected = Color.FromArgb(0, 130, 215),
			UnderlineColorNormal = Color.DeepPink,
			UnderlineColorHover = Color.DeepPink,
			UnderlineColorHoverSelected = Color.DeepPink
		};
		// The preview button shades the accent (0, 130, 215): hover lightens it to (0, 149, 225),
		// +19 green and +10 blue, and pressed darkens it to (0, 110, 195), −20 on both. The form
		// header area inverts the palette, with background 163 and text 28.
		LayoutSelectionAppearanceInfos = new MyLayoutSelectionAppearanceInfos
		{
			BackgroundColor = Color.FromArgb(25, 25, 25),
			TitleColor = Color.FromArgb(163, 163, 163),
			ButtonTextColor = Color.FromArgb(255, 255, 255),
			ButtonPreviewColorNormal = Color.FromArgb(0, 130, 215),
			ButtonPreviewColorHover = Color.FromArgb(0, 149, 225),
			ButtonPreviewColorPressed = Color.FromArgb(0, 110, 195),
			TitleFont = owner.Common._fontNormalRegular,
			ButtonFont = owner.Common._fontSmallBold,
			HeaderAreaBackgroundColor = Color.FromArgb(28, 28, 28),
			FormHeaderAreaBackgroundColor = Color.FromArgb(163, 163, 163),
			FormHeaderAreaTextColor = Color.FromArgb(28, 28, 28)
		};
		// White bold text on the dialog gray. DisabledLinkColor is the standard text gray 163.
		LargeLayoutSelectionNewAppearanceInfos = new MyLargeLayoutSelectionNewAppearanceInfos
		{
			Font = owner.Common._fontNormalBold,
			TextColor = Color.FromArgb(255, 255, 255),
			CanvasBackgroundColor = Color.FromArgb(25, 25, 25),
			ActiveLinkColor = Color.DeepPink,
			DisabledLinkColor = Color.FromArgb(163, 163, 163),
			LinkColor = Color.DeepPink,
			VisitedLinkColor = Color.DeepPink
		};
		// The ColorSet follows the five-state pattern of the dialog button sets, with Disabled at
		// 76 and the breadcrumb image at 106.
		BreadCrumbAppearanceInfos = new MyBreadCrumbAppearanceInfos
		{
			NormalBreadCrumbImageColor = Color.FromArgb(106, 106, 106),
			BreadCrumbNodeButtonForegroundColors = new ColorSet
			{
				Normal = Color.FromArgb(163, 163, 163),
				Hover = Color.FromArgb(255, 255, 255),
				Disabled = Color.FromArgb(76, 76, 76),
				Selected = Color.FromArgb(255, 255, 255),
				HoverSelected = Color.FromArgb(255, 255, 255)
			}
		};
		// Only the image-editor header colors and the bulk-selection rectangle fill are set here.
		AssetManagementImagesAppearanceInfos = new MyAssetManagementImagesAppearanceInfos
		{
			ImageEditorContentHeaderBackgroundColor = Color.FromArgb(38, 38, 38),
			ImageEditorContentHeaderLineColor = Color.DeepPink,
			MassiveSelectionRectangleBackgroundColor = Color.DeepPink
		};
		ImageEditorAppearanceInfo = new MyImageEditorAppearanceInfo
		{
			BackgroundColor = Color.FromArgb(35, 35, 35),
			LineColorUnselected = Color.FromArgb(56, 56, 56),
			Font = owner.Common._fontNormalRegular,
			NormalItemTextColor = Color.DeepPink,
			NormalItemBackgroundColor = Color.DeepPink,
			SelectedItemTextColor = Color.DeepPink,
			SelectedItemBackgroundColor = Color.DeepPink,
			NormalHoverItemTextColor = Color.DeepPink,
			NormalHoverItemBackgroundColor = Color.DeepPink,
			SelectedHoverItemTextColor = Color.DeepPink,
			SelectedHoverItemBackgroundColor = Color.DeepPink
		};
		// Layout names switch from small regular to small bold when selected. Show-more/less text
		// and images, and the add-variant SVG, all turn white on hover from their normal grays.
		LayoutDesignerAppearanceInfos = new LayoutDesignerAppearanceInfos
		{
			ShowMoreLessFont = owner.Common._fontNormalRegular,
			LayoutNameNormalFont = owner.Common._fontSmallRegular,
			LayoutNameSelectedFont = owner.Common._fontSmallBold,
			VariantsAreaSeparatorLineColor = Color.FromArgb(45, 45, 45),
			VariantsAreaBackgroundColor = Color.FromArgb(35, 35, 35),
			MainFormSeparatorColor = Color.FromArgb(38, 38, 38),
			ShowMoreLessTextColorNormal = Color.FromArgb(163, 163, 163),
			ShowMoreLessTextColorHover = Color.FromArgb(255, 255, 255),
			ShowMoreLessTextColorPressed = Color.FromArgb(255, 255, 255),
			LayoutTextColorNormal = Color.FromArgb(163, 163, 163),
			LayoutTextColorHover = Color.FromArgb(255, 255, 255),
			LayoutTextColorSelected = Color.FromArgb(255, 255, 255),
			ShowMoreLessImageColorNormal = Color.FromArgb(136, 136, 136),
			ShowMoreLessImageColorHover = Color.FromArgb(255, 255, 255),
			AddVariantSvgImageColorNormal = Color.FromArgb(136, 136, 136),
			AddVariantSvgImageColorHover = Color.FromArgb(255, 255, 255)
		};
		// Returns the receiver itself, now fully populated, so the caller gets the same object it
		// invoked Initialize on.
		return this;
	}
}
