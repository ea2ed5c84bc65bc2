/*
 * Builds the light skin's full set of appearance values for the program's custom controls and
 * DevExpress-based forms: colors, fonts, sizes, skin element names and resource images. The
 * read-only overrides give the skin's fixed identity and window settings. Initialize assigns a
 * fresh object to each appearance property it sets, all inherited from ProducerSingleSkinInfoBase,
 * and hands back the same instance. Fonts come from owner.Common and images from
 * ExternalResources, so the owner's shared fonts must be ready before Initialize runs. The
 * resources object is created lazily and discarded at the start of Initialize, so every call
 * rebuilds it the first time the method uses it.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomAdorner;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.ArrowImage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMisc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomWizardHandMade;
using NorvoFen.ExtendedControls.Core.Specialized.AngleSelection;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase;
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
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar.Internals;
using NorvoFen.ExtendedControls.Core.Specialized.PageTemplateSelection;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.TextTabs;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.ExternalResourcesBase;
using NorvoFen.ExtendedControls.ExternalResourcesLight;

namespace NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins
{
    /// <summary>
    /// Sealed, so these values cannot be overridden further. Each color and size is written as its
    /// own literal rather than derived from another, so changing a shade used in several blocks,
    /// such as 220,233,242 or 79,79,79, means editing every occurrence.
    /// </summary>
    public sealed class ProducerSingleSkinInfoLight : ProducerSingleSkinInfoBase
    {
        #region Props

        /// <summary>
        /// The first read creates the resources object and stores it in _externalResources, so
        /// later reads return that same object. The ?? with an assignment does the create-and-cache
        /// in one expression. Initialize clears the field, so the first read after that builds a
        /// new ExternalSkinResourcesLight.
        /// </summary>
        public override ExternalSkinResourcesBase ExternalResources
        {
            get { return _externalResources ?? (_externalResources = new ExternalSkinResourcesLight()); }
        }

        /// <summary>
        /// A constant lowercase key that never varies per instance. InternalNameShort carries the
        /// shorter form for the same skin, and both return literals on every read.
        /// </summary>
        public override string InternalName
        {
            get { return "norvofenskinlight"; }
        }

        public override string InternalNameShort
        {
            get { return "light"; }
        }
        /// <summary>
        /// Classifies this skin as the light variant; the value is fixed and does not depend on
        /// Initialize.
        /// </summary>
        public override ProducerSkinType SkinType
        {
            get { return ProducerSkinType.Light; }
        }

        /// <summary>
        /// Glow is a DevExpress FormBorderEffect value. The matching shades set in Initialize are
        /// FormActiveGlowColor (63,63,63) and FormInactiveGlowColor (136,136,136).
        /// </summary>
        public override FormBorderEffect FormBorderEffect
        {
            get { return FormBorderEffect.Glow; }
        }

        /// <summary>
        /// Returns true unconditionally, so this skin never turns form skinning off. Because it is
        /// protected, only code within the class hierarchy can read it.
        /// </summary>
        protected override bool AllowFormSkinning
        {
            get
            {
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Backing field for ExternalResources. Null means the resources have not been built since
        /// construction or since the last Initialize call.
        /// </summary>
        private ExternalSkinResourcesBase _externalResources;

        /// <summary>
        /// Replaces each appearance object listed below with a new one and returns this instance
        /// typed as the base class, so the call can be chained. owner is dereferenced for fonts
        /// throughout. A null owner or a null Common throws NullReferenceException at the first
        /// font read, inside WizardAppearanceInfos, by which point the five earlier properties have
        /// already been replaced.
        /// </summary>
        public ProducerSingleSkinInfoBase Initialize(ProducerSkinManagerImpl owner)
        {
            // Clearing the cache must happen before the first ExternalResources read, which is in
            // TextTabsSmallDimensions below. That read then builds a new
            // ExternalSkinResourcesLight, and every separator and notify-bar image taken later in
            // this method comes from that one new object.
            _externalResources = null;

            // Only the flyout border is set. Its 210 gray matches FormElementThinBorderColor and
            // DialogTextBoxNormalBorderColor further down, though each is a separate literal.
            AdornerAppearanceInfos = new MyAdornerAppearanceInfos
            {
                #region Values

                FlyoutBorderColor = Color.FromArgb(210, 210, 210)

                #endregion
            };

            // Selected and hovered grid rows get the same light blue, so the background alone does
            // not tell these two states apart. TreeViewAppearanceInfos near the end uses the
            // stronger 0,130,215 for selected rows instead.
            GridAppearanceInfos = new MyGridAppearanceInfos
            {
                #region Values

                GridViewRowSelectedItemBackgroundColor = Color.FromArgb(220, 233, 242),
                GridViewRowHoverItemBackgroundColor = Color.FromArgb(220, 233, 242)

                #endregion
            };

            // Hover and pressed text turn white, while normal and checked text keep the 79 gray.
            // Disabled text drops to 185, the same shade as DisabledTextColor in the dialog block.
            BarAppearanceInfos = new Core.Skinning.CustomBar.MyBarAppearanceInfos
            {
                #region Values

                BarContentNormalTextColor = Color.FromArgb(79, 79, 79),
                BarContentHoverTextColor = Color.FromArgb(255, 255, 255),
                BarContentPressedTextColor = Color.FromArgb(255, 255, 255),
                BarContentCheckedTextColor = Color.FromArgb(79, 79, 79),
                BarContentDisabledTextColor = Color.FromArgb(185, 185, 185)

                #endregion
            };

            // The nested button and text box objects are built inline before the flat dialog
            // colors. The two ColorSet objects differ only in Normal (79 vs 106) and Hover (white
            // vs black); their Disabled, Selected and HoverSelected values match. Text box borders
            // darken as interaction increases: disabled 234, normal 210, hover 106, and focus
            // switches to the blue 0,130,215. Read-only editors get 252, just off the 255 used for
            // editable and disabled ones. Dialog surfaces step down from 250 for the background to
            // 245 for the darker variant and 236 for the footer.
            DialogElementAppearanceInfos = new Core.Skinning.CustomForm.MyDialogElementAppearanceInfos
            {
                #region Values

                ButtonAppearanceInfos = new Core.Skinning.CustomForm.MyButtonAppearanceInfos
                {
                    ButtonFocusRectangleColor = Color.FromArgb(175, 175, 175),
                    DialogButtonTextColor = Color.FromArgb(79, 79, 79),
                    DialogButtonFocusRectangleHoverColor = Color.FromArgb(175, 175, 175),
                    DialogButtonFocusRectangleNormalColor = Color.FromArgb(175, 175, 175),
                    FtpInfoButtonNormalTextColor = Color.FromArgb(79, 79, 79),
                    FtpInfoButtonHoverTextColor = Color.FromArgb(255, 255, 255),
                    InDialogButtonTextColors = new ColorSet
                    {
                        Normal = Color.FromArgb(79, 79, 79),
                        Hover = Color.FromArgb(255, 255, 255),
                        Disabled = Color.FromArgb(195, 195, 195),
                        Selected = Color.FromArgb(255, 255, 255),
                        HoverSelected = Color.FromArgb(255, 255, 255)
                    },
                    FooterButtonColors = new ColorSet
                    {
                        Normal = Color.FromArgb(106, 106, 106),
                        Hover = Color.FromArgb(0, 0, 0),
                        Disabled = Color.FromArgb(195, 195, 195),
                        Selected = Color.FromArgb(255, 255, 255),
                        HoverSelected = Color.FromArgb(255, 255, 255)
                    }
                },

                TextBoxAppearanceInfos = new Core.Skinning.CustomForm.MyTextBoxAppearanceInfos
                {
                    CueTextColor = Color.FromArgb(185, 185, 185),
                    DialogTextBoxFocusedBorderColor = Color.FromArgb(0, 130, 215),
                    DialogTextBoxHoverBorderColor = Color.FromArgb(106, 106, 106),
                    DialogTextBoxNormalBorderColor = Color.FromArgb(210, 210, 210),
                    DialogTextBoxDisabledBorderColor = Color.FromArgb(234, 234, 234),
                    DialogTextBoxBackgroundColor = Color.FromArgb(255, 255, 255),
                    DisabledTextEditBackgroundColor = Color.FromArgb(255, 255, 255),
                    ReadOnlyTextEditBackgroundColor = Color.FromArgb(252, 252, 252),
                    TextEditBackgroundColor = Color.FromArgb(255, 255, 255)
                },

                SingleSeparatorLineInDialogs = Color.FromArgb(225, 225, 225),
                LoadingOverlayOpacity = 0.75,
                LoadingOverlayBackgroundColor = Color.FromArgb(250, 250, 250),
                DialogElementTextColor = Color.FromArgb(79, 79, 79),
                DialogInputElementBackgroundColor = Color.FromArgb(255, 255, 255),
                DialogBackgroundColor = Color.FromArgb(250, 250, 250),
                DialogDarkerBackgroundColor = Color.FromArgb(245, 245, 245),
                DialogFooterBackgroundColor = Color.FromArgb(236, 236, 236),
                AssetManagementImagesDialogSeparatorColor = Color.FromArgb(225, 225, 225),
                FormTopHorizontalLineColor = Color.FromArgb(233, 233, 233),
                FormActiveCaptionColor = Color.FromArgb(16, 16, 16),
                FormInactiveCaptionColor = Color.FromArgb(153, 153, 153),
                FormActiveGlowColor = Color.FromArgb(63, 63, 63),
                FormInactiveGlowColor = Color.FromArgb(136, 136, 136),
                DisabledTextColor = Color.FromArgb(185, 185, 185),
                GrayedTextColor = Color.FromArgb(185, 185, 185),
                FormElementThinBorderColor = Color.FromArgb(210, 210, 210),
                LinkColor = Color.FromArgb(0, 98, 163),
                SelectedItemBackgroundColor = Color.FromArgb(220, 233, 242),
                SelectedItemTextColor = Color.FromArgb(79, 79, 79),
                IconSelectedColor = Color.FromArgb(0, 130, 215),
                IconNormalColor = Color.FromArgb(106, 106, 106),
                HtmlToolbarIconNormalColor = Color.FromArgb(79, 79, 79),
                NormalImageColor = Color.FromArgb(106, 106, 106),
                HotImageColor = Color.FromArgb(255, 255, 255),
                DisabledImageColor = Color.DeepPink,
                ToolTipBackgroundColor = Color.FromArgb(255, 255, 255),
                ToolTipBorderColor = Color.FromArgb(225, 225, 225),
                ToolTipTextColor = Color.FromArgb(79, 79, 79)

                #endregion
            };

            // DeepApplyHtmlStyles is the only bool in this block; the rest color the embedded
            // browser's text, tables and scrollbar. Five of the scrollbar parts share 236, so only
            // the face (201) and the arrow (106) differ from the track.
            HtmlBrowserAppearanceInfos = new Core.Skinning.CustomForm.MyHtmlBrowserAppearanceInfos
            {
                #region Values

                DeepApplyHtmlStyles = true,

                TextColor = Color.FromArgb(79, 79, 79),
                BackgroundColor = Color.FromArgb(255, 255, 255),
                HtmlTableLineColor = Color.FromArgb(225, 225, 225),
                ScrollbarFaceColor = Color.FromArgb(201, 201, 201),
                ScrollbarShadowColor = Color.FromArgb(236, 236, 236),
                ScrollbarHighlightColor = Color.FromArgb(236, 236, 236),
                Scrollbar3DHighlightColor = Color.FromArgb(236, 236, 236),
                ScrollbarDarkShadowColor = Color.FromArgb(236, 236, 236),
                ScrollbarTrackColor = Color.FromArgb(236, 236, 236),
                ScrollbarArrowColor = Color.FromArgb(106, 106, 106)

                #endregion
            };

            // The first block that reads owner.Common. The header font is the owner's shared large
            // semibold Font object, assigned by reference. The header background, 250, matches
            // DialogBackgroundColor.
            WizardAppearanceInfos = new MyWizardAppearanceInfos
            {
                #region Values

                HeaderFont = owner.Common._fontLargeSemiBold,
                HeaderForeColor = Color.FromArgb(16, 16, 16),
                HeaderBackColor = Color.FromArgb(250, 250, 250)

                #endregion
            };

            // Color.FromArgb(128, baseColor) keeps the base RGB and replaces its alpha. The normal
            // delete glyph is therefore the hover gray 79,79,79 at 128/255, about 50% opacity, and
            // hover shows it fully opaque. Expand/collapse instead darkens from 79 to black on
            // hover.
            Padding4AppearanceInfos = new MyPadding4AppearanceInfos
            {
                #region Values

                DeleteColorNormal = Color.FromArgb(128, Color.FromArgb(79, 79, 79)),
                DeleteColorHover = Color.FromArgb(79, 79, 79),
                ExpandCollapseColorNormal = Color.FromArgb(79, 79, 79),
                ExpandCollapseColorHover = Color.FromArgb(0, 0, 0)

                #endregion
            };

            // The F8 list header reuses the tree's 245 background and 79 text, adding a 236 border
            // and the owner's small bold font. Selection inverts to white on 0,130,215, while
            // hover keeps the dark text on the 220,233,242 light blue.
            MainFormTreeListAppearanceInfos = new Core.Specialized.MainForm.CustomTree.MyMainFormTreeListAppearanceInfos
            {
                #region Values

                NormalForegroundColor = Color.FromArgb(79, 79, 79),
                NormalBackgroundColor = Color.FromArgb(245, 245, 245),
                SelectedItemForegroundColor = Color.FromArgb(255, 255, 255),
                SelectedItemBackgroundColor = Color.FromArgb(0, 130, 215),
                HoverItemBackgroundColor = Color.FromArgb(220, 233, 242),
                HoverItemForegroundColor = Color.FromArgb(79, 79, 79),
                F8ListHeaderForegroundColor = Color.FromArgb(79, 79, 79),
                F8ListHeaderBackgroundColor = Color.FromArgb(245, 245, 245),
                F8ListHeaderBorderColor = Color.FromArgb(236, 236, 236),
                F8ListHeaderFont = owner.Common._fontSmallBold

                #endregion
            };

            // Hovered and selected rows share text 16 and background 220,233,242, so only the
            // normal state (79 on white) differs. The panel behind the list is 245, its group box
            // 250 and the right-hand separator 225.
            ArrowImageListBoxAppearanceInfos = new MyArrowImageListBoxAppearanceInfos
            {
                #region Values

                Font = owner.Common._fontLargeRegular,
                BackgroundColor = Color.FromArgb(245, 245, 245),
                GroupBoxBackgroundColor = Color.FromArgb(250, 250, 250),
                RightSeparatorLineColor = Color.FromArgb(225, 225, 225),
                TextColorNormal = Color.FromArgb(79, 79, 79),
                TextColorHover = Color.FromArgb(16, 16, 16),
                TextColorSelected = Color.FromArgb(16, 16, 16),
                BackColorNormal = Color.FromArgb(255, 255, 255),
                BackColorHover = Color.FromArgb(220, 233, 242),
                BackColorSelected = Color.FromArgb(220, 233, 242)

                #endregion
            };

            // The gear glyph turns from 106 gray to the selection blue 0,130,215 on hover. The 210
            // unselected line is the same value InDialogTabsAppearanceInfos uses next.
            MainFormTabsAppearanceInfos = new Core.Specialized.MainForm.CustomTabHeader.MyMainFormTabsAppearanceInfos
            {
                #region Values

                BackgroundColor = Color.FromArgb(245, 245, 245),
                LineColorUnselected = Color.FromArgb(210, 210, 210),
                MainFormHeaderBoxTextColor = Color.FromArgb(16, 16, 16),
                HeadlinePanelGearColorNormal = Color.FromArgb(106, 106, 106),
                HeadlinePanelGearColorHover = Color.FromArgb(0, 130, 215)

                #endregion
            };

            // Differs from the main-form tabs only in its lighter 250 background, the same literal
            // as DialogBackgroundColor above.
            InDialogTabsAppearanceInfos = new Core.Specialized.MainForm.CustomTabHeader.MyInDialogTabsAppearanceInfos
            {
                #region Values

                BackgroundColor = Color.FromArgb(250, 250, 250),
                LineColorUnselected = Color.FromArgb(210, 210, 210)

                #endregion
            };

            // The core control's 250 background is the same literal used for the dialog background
            // and the in-dialog tabs.
            GeneralChildTabHeaderCoreControlAppearanceInfos = new MyGeneralChildTabHeaderCoreControlAppearanceInfos
            {
                #region Values

                BackgroundColor = Color.FromArgb(250, 250, 250)

                #endregion
            };

            // Hover, selected and selected-hover text all use 16, so among the text colors only
            // the normal state (79) differs. Selection is marked by the 0,130,215 line color.
            GeneralChildTabHeaderControlAppearanceInfos = new MyGeneralChildTabHeaderControlAppearanceInfos
            {
                #region Values

                Font = owner.Common._fontSmallBold,
                LineColorSelected = Color.FromArgb(0, 130, 215),
                TextColorHover = Color.FromArgb(16, 16, 16),
                TextColorSelected = Color.FromArgb(16, 16, 16),
                TextColorSelectedHover = Color.FromArgb(16, 16, 16),
                TextColorNormal = Color.FromArgb(79, 79, 79)

                #endregion
            };


            // Title and link use a dark blue (26,13,171) and a green (0,102,33) instead of the
            // selection blue used elsewhere. Text and background follow the shared 79 on white.
            GoogleAppearanceInfos = new MyGoogleAppearanceInfos
            {
                #region Values

                GoogleTitleColor = Color.FromArgb(26, 13, 171),
                GoogleLinkColor = Color.FromArgb(0, 102, 33),
                GoogleTextColor = Color.FromArgb(79, 79, 79),
                GoogleBackgroundColor = Color.FromArgb(255, 255, 255)

                #endregion
            };


            // Header and content text share one palette: 79 when normal, black when selected or
            // hovered, white when pressed and 173 when disabled. StatusBarHoverTextColor uses the
            // four-argument FromArgb, whose first argument is alpha, so 255,255,255,255 is the
            // same opaque white as the three-argument calls. Submenus use 185 for disabled text
            // instead of 173, and give shortcuts their own pair: 185 normal and 102,180,231 on
            // hover.
            MainFormRibbonAppearanceInfos = new Core.Skinning.CustomRibbon.MyMainFormRibbonAppearanceInfos
            {
                #region Values

                MainFormHtmlAreaThinBorderColor = Color.DeepPink,
                HeaderFont = owner.Common._fontSmallBold,
                ContentFont = owner.Common._fontSmallRegular,
                SubMenuFont = owner.Common._fontNormalRegular,

                HeaderNormalTextColor = Color.FromArgb(79, 79, 79),
                HeaderSelectedTextColor = Color.FromArgb(0, 0, 0),
                HeaderHoverTextColor = Color.FromArgb(0, 0, 0),
                HeaderPressedTextColor = Color.FromArgb(255, 255, 255),
                HeaderDisabledTextColor = Color.FromArgb(173, 173, 173),

                ContentNormalTextColor = Color.FromArgb(79, 79, 79),
                ContentSelectedTextColor = Color.FromArgb(0, 0, 0),
                ContentHoverTextColor = Color.FromArgb(0, 0, 0),
                ContentPressedTextColor = Color.FromArgb(255, 255, 255),
                ContentDisabledTextColor = Color.FromArgb(173, 173, 173),

                StatusBarNormalTextColor = Color.FromArgb(79, 79, 79),
                StatusBarHoverTextColor = Color.FromArgb(255, 255, 255, 255),
                StatusBarPressedTextColor = Color.FromArgb(255, 255, 255),
                StatusBarDisabledTextColor = Color.FromArgb(173, 173, 173),

                SubMenuNormalTextColor = Color.FromArgb(79, 79, 79),
                SubMenuHoverTextColor = Color.FromArgb(255, 255, 255),
                SubMenuDisabledTextColor = Color.FromArgb(185, 185, 185),
                SubMenuHoverShortcutColor = Color.FromArgb(102, 180, 231),
                SubMenuNormalShortcutColor = Color.FromArgb(185, 185, 185),

                BelowRibbonSeparatorColor = Color.FromArgb(216, 216, 216)

                #endregion
            };

            // Right-aligned tabs 48 high, with a 22-high selected item. The SeparatorImage read
            // here is the first ExternalResources access in Initialize, so it builds the resources
            // object cleared at the top. All four text states are white, and the skin element name
            // is shared with the large variant.
            TextTabsSmallDimensions = new MyTextTabsDimensions
            {
                #region Values

                GlobalAlignment = TextTabAlignment.Right,

                SkinElementName = "ButtonZetaTextTab",
                AllowMoreHoverStyles = false,
                BackColor = Color.FromArgb(236, 236, 236),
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

                #endregion
            };

            // A left-aligned twin of the small tabs. GlobalHeight, SelectedPaddingX and
            // ItemSeparatorDistanceX are doubled (96, 16 and 16 against 48, 8 and 8).
            // SelectedHeight grows from 22 to 40 rather than 44, and GlobalPaddingX stays at 17.
            // It uses separator image X17 and the extra-large font.
            TextTabsLargeDimensions = new MyTextTabsDimensions
            {
                #region Values

                GlobalAlignment = TextTabAlignment.Left,

                SkinElementName = "ButtonZetaTextTab",
                AllowMoreHoverStyles = false,
                BackColor = Color.FromArgb(236, 236, 236),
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

                #endregion
            };

            // A centered variant with its own skin element name and AllowMoreHoverStyles turned
            // on. HoverBackColor is not assigned, so it keeps whatever default the
            // MyTextTabsDimensions type gives it, and SeparatorImage is set to null outright. It
            // is the only text-tab block here that sets SelectedWidth and CheckedFont, and its
            // unselected text is 79 gray instead of white.
            TextTabsImageEditingDimensions = new MyTextTabsDimensions
            {
                #region Values

                GlobalAlignment = TextTabAlignment.Center,

                SkinElementName = "ButtonZetaImageEditingTextTab",
                AllowMoreHoverStyles = true,
                BackColor = Color.FromArgb(236, 236, 236),
                SelectedBackColor = Color.FromArgb(0, 130, 215),
                SeparatorColor = Color.DeepPink,
                SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
                SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
                UnselectedNormalTextColor = Color.FromArgb(79, 79, 79),
                UnselectedHoverTextColor = Color.FromArgb(79, 79, 79),
                Font = owner.Common._fontNormalRegular,
                CheckedFont = owner.Common._fontNormalRegular,
                SeparatorImage = null,

                GlobalHeight = 105,
                GlobalPaddingX = 17,
                SelectedWidth = 95,
                SelectedHeight = 74,
                ItemSeparatorDistanceX = 16

                #endregion
            };

            // The selected cell is 95 by 74, the same size as the image-editing tab above.
            // GlobalHeight also equals 74, with zero padding on both axes. Items are spaced 4
            // apart horizontally and 8 vertically, and unselected text turns white on hover.
            PageTemplatesDimensions = new MyPageTemplatesDimensions
            {
                #region Values

                SkinElementName = "ButtonZetaTemplateSelection",
                BackColor = Color.FromArgb(250, 250, 250),
                SelectedBackColor = Color.FromArgb(0, 130, 215),
                SeparatorColor = Color.DeepPink,
                SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
                SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
                UnselectedNormalTextColor = Color.FromArgb(79, 79, 79),
                UnselectedHoverTextColor = Color.FromArgb(255, 255, 255),
                Font = owner.Common._fontSmallRegular,
                GlobalHeight = 74,
                GlobalPaddingX = 0,
                GlobalPaddingY = 0,
                SelectedWidth = 95,
                SelectedHeight = 74,
                ItemDistanceX = 4,
                ItemDistanceY = 8

                #endregion
            };

            // GradientWhiteColor uses the FromArgb(alpha, baseColor) overload to make white with
            // alpha 128, about 50% opaque (128/255).
            GradientSelectionColors = new MyGradientSelectionColors
            {
                #region Values

                GradientBorderColor = Color.DeepPink,
                GradientWhiteColor = Color.FromArgb(128, Color.FromArgb(255, 255, 255))

                #endregion
            };

            // Among the text colors only selection differs: 0,130,215 against 79 for both normal
            // and hover. Font and BoldFont are the owner's normal-size regular and bold objects.
            BranchListAppearanceInfo = new MyBranchListAppearanceInfo
            {
                #region Values

                Font = owner.Common._fontNormalRegular,
                BoldFont = owner.Common._fontNormalBold,
                NormalTextColor = Color.FromArgb(79, 79, 79),
                SelectedTextColor = Color.FromArgb(0, 130, 215),
                HoverTextColor = Color.FromArgb(79, 79, 79),
                ImageColor = Color.FromArgb(255, 255, 255),
                BackColor = Color.FromArgb(250, 250, 250)

                #endregion
            };

            // Selected albums show white text and a white image on the 0,130,215 background.
            // Normal and hover text both stay 79 on the 250 list background.
            AlbumListAppearanceInfo = new Specialized.AssetManagementImages.AlbumList.MyAlbumListAppearanceInfo()
            {
                #region Values

                Font = owner.Common._fontNormalRegular,
                BackColor = Color.FromArgb(250, 250, 250),
                NormalTextColor = Color.FromArgb(79, 79, 79),
                HoverTextColor = Color.FromArgb(79, 79, 79),
                SelectedTextColor = Color.FromArgb(255, 255, 255),
                SelectedImageColor = Color.FromArgb(255, 255, 255),
                SelectedBackColor = Color.FromArgb(0, 130, 215),
                HoverBackColor = Color.DeepPink,
                NormalImageColor = Color.DeepPink,
                HoverImageColor = Color.DeepPink

                #endregion
            };

            // SelectionRectangleBackgroundColor uses the four-argument FromArgb, so 22 is alpha:
            // the selection blue at 22/255, about 9% opacity, under an opaque border of the same
            // blue. DetailsWantAlternatingRows and DetailsWantDrawHover are false. The alternating
            // row color also equals the normal one (250), so the two row colors would be identical
            // even if alternation were enabled. Error images use the named color OrangeRed.
            ImageListAppearanceInfo = new Specialized.AssetManagementImages.ImageList.MyImageListAppearanceInfo
            {
                #region Values

                CaptionFont = owner.Common._fontSmallBold,
                CaptionTextColor = Color.FromArgb(79, 79, 79),
                SelectedCaptionTextColor = Color.FromArgb(0, 130, 215),
                DefaultImageColor = Color.FromArgb(106, 106, 106),
                ErrorImageColor = Color.OrangeRed,
                DescriptionFont = owner.Common._fontSmallRegular,
                DescriptionTextColor = Color.FromArgb(185, 185, 185),
                SelectedDescriptionTextColor = Color.FromArgb(79, 79, 79),
                UnFocusedBorderColor = Color.FromArgb(250, 250, 250),

                SelectedItemRectangleBorderColor = Color.FromArgb(0, 130, 215),
                SelectedItemRectangleBackgroundColor = Color.FromArgb(220, 233, 242),

                SelectionRectangleBorderColor = Color.FromArgb(0, 130, 215),
                SelectionRectangleBackgroundColor = Color.FromArgb(22, 0, 130, 215),

                DetailsHeaderFont = owner.Common._fontNormalRegular,
                DetailsFont = owner.Common._fontNormalRegular,
                DetailsHeaderBorderColor = Color.FromArgb(216, 216, 216),

                CaptionBackgroundColor = Color.FromArgb(250, 250, 250),
                CaptionBackgroundHoverColor = Color.FromArgb(245, 245, 245),
                DetailsOverallBackgroundColor = Color.FromArgb(250, 250, 250),
                DetailsWantAlternatingRows = false,
                DetailsWantDrawHover = false,
                DetailsContentHoverBackgroundColor = Color.FromArgb(220, 233, 242),
                DetailsContentSelectedBackgroundColor = Color.FromArgb(220, 233, 242),
                DetailsContentNormalBackgroundColor = Color.FromArgb(250, 250, 250),
                DetailsContentNormalAlternatingBackgroundColor = Color.FromArgb(250, 250, 250),
                DetailsContentNormalForegroundColor = Color.FromArgb(79, 79, 79),
                DetailsContentSelectedForegroundColor = Color.FromArgb(79, 79, 79),
                DetailsContentDisabledForegroundColor = Color.FromArgb(185, 185, 185),
                DetailsLineColorBetweenRows = Color.FromArgb(233, 233, 233)


                #endregion
            };

            // The header inverts the body palette, with white text on a 79 background. Content,
            // group boxes and the top panel share 250, and logo selection text is white with a 79
            // shadow.
            NewWebsiteWizardAppearanceInfos = new MyNewWebsiteWizardAppearanceInfos
            {
                #region Values

                ListLineSeparatorColor = Color.DeepPink,

                TopPanelBackgroundColor = Color.FromArgb(250, 250, 250),

                LogoSelectionTextShadowColor = Color.FromArgb(79, 79, 79),
                LogoSelectionTextColor = Color.FromArgb(255, 255, 255),

                HeaderBackgroundColor = Color.FromArgb(79, 79, 79),
                ContentBackgroundColor = Color.FromArgb(250, 250, 250),
                HeaderTextColor = Color.FromArgb(255, 255, 255),

                LayoutLineColor = Color.DeepPink,
                Font = owner.Common._fontNormalRegular,
                FontBold = owner.Common._fontNormalBold,
                TextColor = Color.FromArgb(79, 79, 79),
                BackgroundColor = Color.FromArgb(250, 250, 250),
                GroupBoxBackgroundColor = Color.FromArgb(250, 250, 250),
                GroupBoxTextColor = Color.FromArgb(79, 79, 79)

                #endregion
            };

            // All four text states are 79, so selected and unselected headers differ only in font:
            // normal-size regular versus bold.
            HeaderTopSelectionAppearanceInfos = new MyHeaderTopSelectionAppearanceInfos
            {
                #region Values

                Font = owner.Common._fontNormalRegular,
                FontSelected = owner.Common._fontNormalBold,

                SelectedNormalTextColor = Color.FromArgb(79, 79, 79),
                SelectedHoverTextColor = Color.FromArgb(79, 79, 79),
                UnselectedNormalTextColor = Color.FromArgb(79, 79, 79),
                UnselectedHoverTextColor = Color.FromArgb(79, 79, 79)

                #endregion
            };

            // Unlike HeaderTopSelectionAppearanceInfos, selected text here is white. In both the
            // selected and unselected pairs, hover equals normal, and the same regular/bold font
            // pair is used.
            TopSelectionAppearanceInfos = new MyTopSelectionAppearanceInfos
            {
                #region Values

                Font = owner.Common._fontNormalRegular,
                FontSelected = owner.Common._fontNormalBold,

                SelectedNormalTextColor = Color.FromArgb(255, 255, 255),
                SelectedHoverTextColor = Color.FromArgb(255, 255, 255),
                UnselectedNormalTextColor = Color.FromArgb(79, 79, 79),
                UnselectedHoverTextColor = Color.FromArgb(79, 79, 79)

                #endregion
            };

            // SVG and bitmap items each have their own color set.
            // BitmapHoverOverlayBackgroundColor is white with alpha 204, about 80% opaque
            // (204/255), while the selected overlay is fully transparent. Selected items get the
            // 0,130,215 border and hovered ones 225, and both get a 245 background. Disabled SVG
            // images use 184, while disabled text uses 173.
            WidgetSelectionAppearanceInfos = new MyWidgetSelectionAppearanceInfos
            {
                #region Values

                Font = owner.Common._fontNormalRegular,
                FontSmall = owner.Common._fontSmallRegular,
                FontSmallBold = owner.Common._fontSmallBold,

                SvgNormalImageColor = Color.FromArgb(106, 106, 106),
                SvgDisabledImageColor = Color.FromArgb(184, 184, 184),
                SvgSelectedImageColor = Color.FromArgb(0, 130, 215),
                SvgHoverImageColor = Color.FromArgb(16, 16, 16),

                NormalTextColor = Color.FromArgb(79, 79, 79),
                DisabledTextColor = Color.FromArgb(173, 173, 173),
                SelectedTextColor = Color.FromArgb(0, 130, 215),
                HoverTextColor = Color.FromArgb(16, 16, 16),

                SvgSelectedBorderColor = Color.FromArgb(0, 130, 215),
                SvgHoverBorderColor = Color.FromArgb(225, 225, 225),
                SvgSelectedBackgroundColor = Color.FromArgb(245, 245, 245),
                SvgHoverBackgroundColor = Color.FromArgb(245, 245, 245),

                BitmapNormalBorderColor = Color.FromArgb(173, 173, 173),
                BitmapSelectedBorderColor = Color.FromArgb(0, 130, 215),
                BitmapHoverBorderColor = Color.FromArgb(225, 225, 225),

                BitmapSelectedOverlayBackgroundColor = Color.Transparent,
                BitmapHoverOverlayBackgroundColor = Color.FromArgb(204, Color.FromArgb(255, 255, 255)),

                BitmapSelectedBackgroundColor = Color.FromArgb(245, 245, 245),
                BitmapHoverBackgroundColor = Color.FromArgb(245, 245, 245),

                BitmapThinBorderAlways = Color.FromArgb(245, 245, 245),

                CanvasBackgroundColor = Color.FromArgb(250, 250, 250)

                #endregion
            };

            // The close-button SVGs come from resources S01 (normal) and S05 (hover).
            // DiscreteInfos is built with a target-typed new() and a collection initializer, so
            // each {key, value} pair is passed in order to the collection's Add method, one per
            // NotifyBarIcon: Error, Information, Success, Backup and Warning. Backup and Warning
            // hold equal values but are separate objects, so editing one leaves the other
            // unchanged. Every entry shares the 0,83,138 link color, a black close-hover color and
            // 58 button text. They differ in icon and text color, background image, icon SVG and
            // the color word in the two button skin element names.
            NotifyBarOverallContextInfo = new MyNotifyBarOverallContextInfo
            {
                #region Values

                CloseButtonSvgNormal = ExternalResources.SkinningResourcesHolder.S01,
                CloseButtonSvgHover = ExternalResources.SkinningResourcesHolder.S05,

                DiscreteInfos = new()
                {
                    {
                        NotifyBarIcon.Error, new NotifyBarDiscreteContextInfo
                        {
                            #region Values
                            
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

                            #endregion
                        }
                    },
                    {
                        NotifyBarIcon.Information, new NotifyBarDiscreteContextInfo
                        {
                            #region Values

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

                            #endregion
                        }
                    },
                    {
                        NotifyBarIcon.Success, new NotifyBarDiscreteContextInfo
                        {
                            #region Values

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

                            #endregion
                        }
                    },
                    {
                        NotifyBarIcon.Backup, new NotifyBarDiscreteContextInfo
                        {
                            #region Values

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

                            #endregion
                        }
                    },
                    {
                        NotifyBarIcon.Warning, new NotifyBarDiscreteContextInfo
                        {
                            #region Values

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

                            #endregion
                        }
                    }
                }

                #endregion
            };

            // A bar with a 255,188,0 background and a darker 229,168,0 line. Its 64,47,0 text is
            // the same value the Backup and Warning notify entries above use.
            TopDialogInfoBarAppearanceInfos = new MyTopDialogInfoBarAppearanceInfos
            {
                #region Values

                Font = owner.Common._fontSmallRegular,
                TextColor = Color.FromArgb(64, 47, 0),
                BackgroundColor = Color.FromArgb(255, 188, 0),
                LineColor = Color.FromArgb(229, 168, 0)

                #endregion
            };

            // The symlink bar uses white text on the 0,130,215 blue with a 57,92,180 line. It
            // shares the small regular font with the info bar above.
            TopDialogSymlinkInfoBarAppearanceInfos = new MyTopDialogSymlinkInfoBarAppearanceInfos
            {
                #region Values

                Font = owner.Common._fontSmallRegular,
                TextColor = Color.FromArgb(255, 255, 255),
                BackgroundColor = Color.FromArgb(0, 130, 215),
                LineColor = Color.FromArgb(57, 92, 180)

                #endregion
            };

            // Only the border around color samples is set, in 233, the same literal as
            // FormTopHorizontalLineColor.
            HtmlEditorAppearanceInfos = new MyHtmlEditorAppearanceInfos
            {
                #region Values

                ColorExampleBorderColor = Color.FromArgb(233, 233, 233)

                #endregion
            };

            // White normal-size bold text over a 250 background.
            LargeLayoutSelectionNew2AppearanceInfos = new MyLargeLayoutSelectionNew2AppearanceInfos
            {
                #region Values

                Font = owner.Common._fontNormalBold,
                TextColor = Color.FromArgb(255, 255, 255),
                BackgroundColor = Color.FromArgb(250, 250, 250),
                LineColor = Color.DeepPink

                #endregion
            };

            // Fonts step down by level: bold for the root, regular for children and grandchildren,
            // all normal size. VerticalSeparatorColor equals the 245 canvas color. The horizontal
            // separator is 225, and SelectedItemOnHorizontalSeparatorColor is 0,130,215.
            NewWebsiteWizard2TagSelectionAppearanceInfos = new TagSelectionAppearanceInfos
            {
                #region Values

                RootFont = owner.Common._fontNormalBold,
                ChildFont = owner.Common._fontNormalRegular,
                ChildChildFont = owner.Common._fontNormalRegular,

                CanvasBackgroundColor = Color.FromArgb(245, 245, 245),

                TextColorNormal = Color.FromArgb(79, 79, 79),
                TextColorHover = Color.FromArgb(16, 16, 16),
                TextColorSelected = Color.FromArgb(16, 16, 16),
                VerticalSeparatorColor = Color.FromArgb(245, 245, 245),

                SelectedItemOnHorizontalSeparatorColor = Color.FromArgb(0, 130, 215),
                HorizontalSeparatorColor = Color.FromArgb(225, 225, 225)

                #endregion
            };

            // Unlike GridAppearanceInfos, selected rows get the full 0,130,215 blue, so hover
            // (220,233,242) and selection use different backgrounds here.
            TreeViewAppearanceInfos = new MyTreeViewAppearanceInfos
            {
                #region Values

                GridViewRowHoverItemBackgroundColor = Color.FromArgb(220, 233, 242),
                GridViewRowSelectedItemBackgroundColor = Color.FromArgb(0, 130, 215)

                #endregion
            };


            // CircleSize and AngleLineSize are floats (1.0 and 1.5), while InnerSize is the
            // integer 4. Pressing turns the inner part 0,130,215 and the angle line and center
            // white; hover also turns the line and center white.
            AngleSelectorDimensions = new MyAngleSelectorDimensions
            {
                #region Values

                CircleSize = 1.0F,
                InnerSize = 4,
                AngleLineSize = 1.5F,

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


                #endregion
            };

            // Selected tags use 79 text with a 0,130,215 underline. Hover text is also 79, and the
            // canvas is 250.
            TagSelectionAppearanceInfos2 = new MyTagSelectionAppearanceInfos2()
            {
                #region Values

                CanvasBackgroundColor = Color.FromArgb(250, 250, 250),

                TextColorSelected = Color.FromArgb(79, 79, 79),
                TextColorNormal = Color.DeepPink,
                TextColorHover = Color.FromArgb(79, 79, 79),

                UnderlineColorSelected = Color.FromArgb(0, 130, 215),
                UnderlineColorNormal = Color.DeepPink,
                UnderlineColorHover = Color.DeepPink,
                UnderlineColorHoverSelected = Color.DeepPink

                #endregion
            };

            // The preview button blue shifts with state. Hover, 0,149,225, is 19 above normal
            // (0,130,215) in green and 10 above in blue; pressed, 0,110,195, is 20 below in both.
            // The form header area inverts to white on 79, and the plain header area is 245.
            LayoutSelectionAppearanceInfos = new MyLayoutSelectionAppearanceInfos()
            {
                #region Values

                BackgroundColor = Color.FromArgb(250, 250, 250),

                TitleColor = Color.FromArgb(79, 79, 79),

                ButtonTextColor = Color.FromArgb(255, 255, 255),
                ButtonPreviewColorNormal = Color.FromArgb(0, 130, 215),
                ButtonPreviewColorHover = Color.FromArgb(0, 149, 225),
                ButtonPreviewColorPressed = Color.FromArgb(0, 110, 195),

                TitleFont = owner.Common._fontNormalRegular,
                ButtonFont = owner.Common._fontSmallBold,

                HeaderAreaBackgroundColor = Color.FromArgb(245, 245, 245),
                FormHeaderAreaBackgroundColor = Color.FromArgb(79, 79, 79),
                FormHeaderAreaTextColor = Color.FromArgb(255, 255, 255)



                #endregion
            };

            // White normal-size bold text on a 250 canvas, with 79 gray for disabled links.
            LargeLayoutSelectionNewAppearanceInfos = new MyLargeLayoutSelectionNewAppearanceInfos()
            {
                #region Values

                Font = owner.Common._fontNormalBold,
                TextColor = Color.FromArgb(255, 255, 255),
                CanvasBackgroundColor = Color.FromArgb(250, 250, 250),
                ActiveLinkColor = Color.DeepPink,
                DisabledLinkColor = Color.FromArgb(79, 79, 79),
                LinkColor = Color.DeepPink,
                VisitedLinkColor = Color.DeepPink

                #endregion
            };

            // The node-button ColorSet repeats InDialogButtonTextColors except for Disabled, which
            // is 185 here against 195 there. The crumb image color is 106.
            BreadCrumbAppearanceInfos = new MyBreadCrumbAppearanceInfos
            {
                #region Values

                NormalBreadCrumbImageColor = Color.FromArgb(106, 106, 106),
                BreadCrumbNodeButtonForegroundColors = new ColorSet
                {
                    Normal = Color.FromArgb(79, 79, 79),
                    Hover = Color.FromArgb(255, 255, 255),
                    Disabled = Color.FromArgb(185, 185, 185),
                    Selected = Color.FromArgb(255, 255, 255),
                    HoverSelected = Color.FromArgb(255, 255, 255)
                }

                #endregion
            };

            // Sets the image editor content header background to 233, the same literal used for
            // FormTopHorizontalLineColor and the HTML editor's sample border.
            AssetManagementImagesAppearanceInfos = new Specialized.AssetManagementImages.MyAssetManagementImagesAppearanceInfos
            {
                #region Values

                ImageEditorContentHeaderBackgroundColor = Color.FromArgb(233, 233, 233),
                ImageEditorContentHeaderLineColor = Color.DeepPink,

                MassiveSelectionRectangleBackgroundColor = Color.DeepPink

                #endregion
            };

            // The 236 background and the 210 unselected line repeat the literals used for the text
            // tabs' BackColor and the tab controls' LineColorUnselected.
            ImageEditorAppearanceInfo = new MyImageEditorAppearanceInfo
            {
                #region Values

                BackgroundColor = Color.FromArgb(236, 236, 236),
                LineColorUnselected = Color.FromArgb(210, 210, 210),
                Font = owner.Common._fontNormalRegular,

                NormalItemTextColor = Color.DeepPink,
                NormalItemBackgroundColor = Color.DeepPink,

                SelectedItemTextColor = Color.DeepPink,
                SelectedItemBackgroundColor = Color.DeepPink,

                NormalHoverItemTextColor = Color.DeepPink,
                NormalHoverItemBackgroundColor = Color.DeepPink,

                SelectedHoverItemTextColor = Color.DeepPink,
                SelectedHoverItemBackgroundColor = Color.DeepPink

                #endregion
            };

            // Three fonts come from the owner: normal regular for show-more/less, small regular
            // for layout names and small bold for a selected name. Text darkens from 79 to 16 on
            // hover, press or selection, and both glyph sets go from 106 to black on hover.
            LayoutDesignerAppearanceInfos = new LayoutDesignerAppearanceInfos
            {
                #region Values

                ShowMoreLessFont = owner.Common._fontNormalRegular,
                LayoutNameNormalFont = owner.Common._fontSmallRegular,
                LayoutNameSelectedFont = owner.Common._fontSmallBold,

                VariantsAreaSeparatorLineColor = Color.FromArgb(225, 225, 225),
                VariantsAreaBackgroundColor = Color.FromArgb(236, 236, 236),
                MainFormSeparatorColor = Color.FromArgb(225, 225, 225),

                ShowMoreLessTextColorNormal = Color.FromArgb(79, 79, 79),
                ShowMoreLessTextColorHover = Color.FromArgb(16, 16, 16),
                ShowMoreLessTextColorPressed = Color.FromArgb(16, 16, 16),

                LayoutTextColorNormal = Color.FromArgb(79, 79, 79),
                LayoutTextColorHover = Color.FromArgb(16, 16, 16),
                LayoutTextColorSelected = Color.FromArgb(16, 16, 16),

                ShowMoreLessImageColorNormal = Color.FromArgb(106, 106, 106),
                ShowMoreLessImageColorHover = Color.FromArgb(0, 0, 0),

                AddVariantSvgImageColorNormal = Color.FromArgb(106, 106, 106),
                AddVariantSvgImageColorHover = Color.FromArgb(0, 0, 0)

                #endregion
            };

            // Returns the same instance rather than a copy, so the caller's reference sees every
            // property replaced above.
            return this;
        }

    }
}
