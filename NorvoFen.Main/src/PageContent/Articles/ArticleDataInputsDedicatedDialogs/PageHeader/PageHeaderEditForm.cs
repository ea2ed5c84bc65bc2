/*
 * Edits a page header article made of numbered slides, where each slide has an image, a headline,
 * a description and a click URL, plus slideshow options shared by all slides. DoShowDialog looks
 * up the target image size from the layout, and for a new article it imports a first image.
 * FillItemToControls turns the "header-*-N" values into HeaderItemInfo objects for the slide list.
 * Each selection change copies the editor controls into the previous slide and loads the next one.
 * FillControlsToItem clears every per-slide key and rewrites them 1-based from the list. The
 * options panel is shown or hidden by animating the form height by a fixed delta while anchors are
 * temporarily switched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomToolTip;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.Frontend;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Headline;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.HtmlWysiwygEditor;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.PageHeader.SelectionNew;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.PageContent.Symlink;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using Transitions;
using EltaTor.Common;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.PageHeader
{
    /// <summary>
    /// Implements IAdvancedArticleSettingsHolder so the InlineAdvancedArticleSettingsController
    /// connected in Load can reach this form's article, options button and option controls through
    /// the explicit members below.
    /// </summary>
    public class PageHeaderEditForm : ArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        /// <summary>
        /// Readonly and assigned only in the constructor outside design mode, so it stays 0 in the
        /// designer. Both the collapse target and the expand target are derived from it.
        /// </summary>
        private readonly int _expandCollapseHeightDelta;
        /// <summary>
        /// Collapsed form height. The constructor sets it first, then adjustFormSize overwrites it.
        /// The collapse animation returns to this value, and expanding adds the delta to it.
        /// </summary>
        private int _initialCollapsedHeight = 0;

        /// <summary>
        /// Only created outside design mode. Load connects it to this form.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;

        /// <summary>
        /// The saved anchors are filled by disableAnchors and read back by enableAnchors. They only
        /// hold meaningful values between a disableAnchors call and its matching enableAnchors.
        /// </summary>
        private AnchorStyles _descriptionTextBoxAnchor;
        private AnchorStyles _imagePictureBoxAnchor;
        private AnchorStyles _nameTextBoxAnchor;
        private AnchorStyles _clickThroughUrlControlAnchor;
        private AnchorStyles _optionsPanelAnchor;

        /// <summary>
        /// Target header image size from the layout. It stays Size.Empty until DoShowDialog, and
        /// code treats an empty size or any non-positive side as no known size.
        /// </summary>
        private Size _size = Size.Empty;

        /// <summary>
        /// The two preview bitmaps are owned by this form. The picture box switches between them on
        /// mouse enter and leave, doUpdateImagePreview replaces and disposes them, and Dispose
        /// releases the last pair.
        /// </summary>
        private Image _hoverImage;
        private Image _normalImage;

        /// <summary>
        /// Becomes true in the Shown handler. Until then, headline content changes raised while the
        /// form fills its controls are not mirrored into the slide list.
        /// </summary>
        private bool _isInitialized = false;
        /// <summary>
        /// True while itemsSelectControl_ItemSelected loads another slide into the controls.
        /// </summary>
        private bool _duringItemsSelectControl = false;
        /// <summary>
        /// Guards buttonOptions_Click against starting a second height transition before the first
        /// completes.
        /// </summary>
        private bool _isAnimatingOptions;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyPanelControl contentPanel;
        private MyPanelControl optionsPanel;
        private MyFormFooterCheckButton buttonOptions;
        private MyPictureBox imagePictureBox;
        private BrowserBasedHtmlEditor descriptionTextBox;
        private ItemsSelectControl itemsSelectControl;

        private MoreInformationControl optionsControl;

        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem deleteButton;
        private MyPopupMenu headerItemPopupMenu;
        private MyToolTipController toolTipController1;
        private BarButtonItem buttonEditImage;
        private BarButtonItem buttonImportImage;
        private MyPopupMenu imagePopupMenu;
        private SingleHeadlineUserControlNew headlineControl;
        private BarButtonItem buttonImageManagement;
        private SimpleUrlEnterUserControl clickThroughUrlControl;
        private BarButtonItem buttonNoImage;
        private FormTopHorizontalLine formTopHorizontalLine;
        private SymlinkInfoControl symlinkInfoControl1;

        /// <summary>
        /// In design mode only InitializeComponent runs. The delta stays 0, the controller stays
        /// null and the form keeps its designer height.
        /// </summary>
        public PageHeaderEditForm()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // The slide list background comes from the current skin and replaces the designer
                // color set in InitializeComponent.
                itemsSelectControl.BackColor = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.HeaderBackgroundColor;

                // The delta is the height taken up by the options panel below the description box,
                // measured from the designer layout. With designer values 425+63 and 284+125, it
                // is 488-409 = 79px. Expand and collapse add or subtract exactly this amount.
                _expandCollapseHeightDelta = optionsPanel.Bottom - descriptionTextBox.Bottom;

                // Anchors are switched to top-only while the height changes. Otherwise controls
                // anchored to the bottom would move or stretch with the form instead of the
                // options panel being cut off. enableAnchors restores the saved anchors
                // afterwards.
                disableAnchors();

                // The dialog starts collapsed. _initialCollapsedHeight is the target height that
                // buttonOptions_Click animates back to.
                Height -= _expandCollapseHeightDelta;
                _initialCollapsedHeight = Height;

                optionsPanel.Visible = false;

                enableAnchors();

                // Created after the layout work; the connection happens later in
                // PageHeaderEditForm_Load.
                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        /// <summary>
        /// These attributes hide the property from the property grid and designer serialization.
        /// The getter is protected, so outside code can only assign the article.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override WebArticle Article
        {
            protected get { return base.Article; }
            set { base.Article = value; }
        }

        /// <summary>
        /// Yields null while no article is assigned, instead of throwing.
        /// </summary>
        protected override WebArticleStyle Style
        {
            get { return Article?.ArticleStyle; }
        }

        /// <summary>
        /// Returns false; the height of this dialog is managed here by adjustFormSize,
        /// calcCollapsedHeight and the options animation.
        /// </summary>
        protected override bool CanChangeDialogSizeByCode
        {
            get { return false; }
        }

        /// <summary>
        /// Returns false for this dialog, whose height depends on the image aspect ratio computed
        /// at open time.
        /// </summary>
        protected internal override bool CanSaveRestoreWindowInformation
        {
            get { return false; }
        }

        #region IAdvancedArticleSettingsHolder-Membes

        WebArticle IAdvancedArticleSettingsHolder.Article
        {
            get { return Article; }
        }

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
        {
            get { return buttonOptions; }
        }

        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form
        {
            get { return this; }
        }

        PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
        {
            get { return AreaInfo; }
        }

        /// <summary>
        /// The inherit option lives inside optionsControl, so the settings controller works on that
        /// control's check edit directly.
        /// </summary>
        NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => optionsControl.InheritCheckEdit;

        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
        {
            // no rss checkbox
            get { return null; }
        }

        /// <summary>
        /// The "more" link also comes from optionsControl, just like the inherit check edit.
        /// </summary>
        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
        {
            get { return optionsControl.MoreLinkEdit; }
        }

        /// <summary>
        /// Expand and collapse are handled by buttonOptions_Click with a height animation, so the
        /// settings controller's hooks do nothing here.
        /// </summary>
        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            // empty
        }

        void IAdvancedArticleSettingsHolder.Expand()
        {
            // empty
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
            // empty
        }

        /// <summary>
        /// Opens the advanced article dialog on the same Article and disposes it through using. On
        /// OK, PerformUpdateUI(null) refreshes this form so changed values show. Every other result
        /// is reported as Cancel.
        /// </summary>
        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            using (ArticleEditFormAdvanced dlg = new ArticleEditFormAdvanced())
            {
                dlg.Initialize(Article, null, null);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    PerformUpdateUI(null);
                    return DialogResult.OK;
                }

                return DialogResult.Cancel;
            }
        }
        #endregion

        /// <summary>
        /// Overridden with an empty body; sizing for this form is done by adjustFormSize instead.
        /// </summary>
        protected override void ApplyZoomAndResizeStuff()
        {
            // empty
        }

        /// <summary>
        /// Prepares _size and, for a new article, the first slide before base.DoShowDialog runs.
        /// Anything the base does while showing the dialog can therefore rely on both.
        /// </summary>
        public override DialogResult DoShowDialog(IWin32Window owner)
        {
            WebArticleStyle style = Article.ArticleStyle;

            // The target image size is looked up from the layout. It is kept in _size and reused
            // for sizing the form, for every import and for the forced crop size when editing.
            Size logoMaxSize = LayoutReadWriteImageHelper.LookupImageDimensions(Article.WebProject,
                Article.Values.GetValueOrDefault("_widthLookupUniqueID", style),
                Article.Values.GetValueOrDefault("_heightLookupUniqueID", style));

            _size = logoMaxSize;

            if (IsNew)
            {
                WebImageAsset image;
                // The sized import is used only when both sides are positive. A size such as 0x300
                // falls back to the unsized import. The same test is repeated for the add and
                // import actions.
                if (!_size.IsEmpty && _size.Width > 0 && _size.Height > 0)
                {
                    image = AssetManagementImagesUIHelper.QuickImportImageSized(_size);
                }
                else
                {
                    image = AssetManagementImagesUIHelper.QuickImportImageNew();
                }

                // A new header always starts with exactly one slide. Its image is the one just
                // imported, or null if the import returned no asset.
                Article.Values["header-count"] = 1;
                Article.Values[string.Format("header-image-{0}", 1)] = image == null ? null : WebHelper.IntelligentBuildObjectIDString(image.ObjectID, ObjectType.WebImageAsset);
            }

            return base.DoShowDialog(owner);
        }

        /// <summary>
        /// Returns early in design mode and while the application is exiting. Otherwise base
        /// updating and the edit button state run only when UuiController.ShouldProcess accepts the
        /// update information.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            if (AppHost.MainHost.Instance.IsExiting)
            {
                return;
            }

            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // The picture box Tag holds the image object id string of the selected slide. Null
                // means the slide has no image.
                string objectID = (string)imagePictureBox.Tag;
                WebImageAsset existingAsset = objectID == null ? null : Article.WebProject.AssetManager.GetImageAssetByObjectID(objectID);
                // Editing is disabled for SVG assets and for slides without a resolvable asset.
                buttonEditImage.Enabled = existingAsset != null && !existingAsset.IsSvgImage;
            }
        }

        /// <summary>
        /// The form height is fitted to the aspect ratio of the target image size so the preview
        /// roughly matches the header shape. Nothing changes when no size is known, that is when
        /// the size is empty or has a zero or negative side.
        /// </summary>
        private void adjustFormSize()
        {
            // Runs once from InitiallyFillLists. The form therefore takes its aspect-fitted height
            // before it is shown.
            if ((!_size.IsEmpty) && (_size.Width > 0) && (_size.Height > 0))
            {
                if (_size.Width > _size.Height)
                {
                    // The ratio is capped at 1. A 1200x300 target gives 0.25, so a 660px-wide
                    // preview becomes 165px high, further limited to 80% of the screen height and
                    // to the image height itself.
                    float ratio = Math.Min(1.0f, _size.Height / (float)_size.Width);
                    float fixedHeight = imagePictureBox.Width * ratio;
                    fixedHeight = Math.Min(fixedHeight, Screen.PrimaryScreen.WorkingArea.Height * 0.8f);
                    if (fixedHeight > _size.Height)
                        fixedHeight = _size.Height;

                    // With the designer box height of 171px and a 165px target, the delta is 6, so
                    // the form becomes 6px shorter. A target taller than the box makes the delta
                    // negative, and the form grows.
                    float deltaHeight = imagePictureBox.Height - fixedHeight;

                    // The result passes through calcCollapsedHeight so that the later expanded
                    // height still fits on screen. It is also stored as the collapse target.
                    Height = calcCollapsedHeight(Height - (int)Math.Round(deltaHeight));
                    _initialCollapsedHeight = Height;
                }
                else
                {
                    // In the portrait or square branch the ratio height/width is at least 1 and is
                    // capped at 1. The preview height therefore starts from the full box width,
                    // with the same screen and image-height limits.
                    float ratio = Math.Min(1.0f, _size.Height / (float)_size.Width);
                    // Example: a 400x800 target gives Math.Min(1, 2) = 1, so the 660px box width
                    // is the starting height. It is then limited to 80% of the primary screen's
                    // working area and to 800.
                    float fixedWidth = imagePictureBox.Width * ratio;
                    fixedWidth = Math.Min(fixedWidth, Screen.PrimaryScreen.WorkingArea.Height * 0.8f);
                    if (fixedWidth > _size.Height)
                        fixedWidth = _size.Height;

                    // As in the landscape branch, a positive delta shrinks the form and a negative
                    // one grows it.
                    float deltaHeight = imagePictureBox.Height - fixedWidth;

                    Height = calcCollapsedHeight(Height - (int)Math.Round(deltaHeight));
                    _initialCollapsedHeight = Height;
                }
            }
        }

        /// <summary>
        /// The collapsed height is reduced so that the expanded height, collapsed plus the options
        /// delta, still fits the working area of the screen the form is on. On a 1040px working
        /// area with a delta of 79, the collapsed height is at most 961.
        /// </summary>
        private int calcCollapsedHeight(int proposedCollapsedHeight)
        {
            // Screen.FromControl picks the screen that holds this form, which may differ from the
            // primary screen used in adjustFormSize.
            int proposedExpandedHeight = proposedCollapsedHeight + _expandCollapseHeightDelta;
            Screen screen = Screen.FromControl(this);
            int maximumExpandedHeight = screen.WorkingArea.Height;
            if (proposedExpandedHeight > maximumExpandedHeight)
            {
                return maximumExpandedHeight - _expandCollapseHeightDelta;
            }
            else
            {
                return proposedCollapsedHeight;
            }
        }

        /// <summary>
        /// optionsControl is initialized with the article before adjustFormSize runs, so the
        /// options panel contents are ready before the height is set.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            optionsControl.Initialize(Article);

            adjustFormSize();
        }

        /// <summary>
        /// Shared slideshow values are read with style defaults through GetValueOrDefault.
        /// Per-slide values use GetValue with no style fallback.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            WebArticleStyle style = Article.ArticleStyle;

            // Duration is stored in milliseconds but edited in whole seconds. Integer division
            // drops the remainder, so 2500 ms shows as 2 and is saved back as 2000.
            optionsControl.DurationInSeconds = ConvertHelper.ToInt32(Article.Values.GetValueOrDefault("duration", style)) / 1000;
            optionsControl.Effect = ConvertHelper.ToString(Article.Values.GetValueOrDefault("effect", style));
            optionsControl.AutoPlay = ConvertHelper.ToBoolean(Article.Values.GetValueOrDefault("autoplay", style));

            // A missing "header-count" converts to zero, which leaves the slide list empty.
            int headerCount = ConvertHelper.ToInt32(Article.Values.GetValue("header-count"));
            List<HeaderItemInfo> headerItems = new List<HeaderItemInfo>();
            // Slides are read 1-based. A count of 3 reads "header-title-1" through
            // "header-title-3" and their sibling keys.
            for (int i = 1; i <= headerCount; i++)
            {
                HeaderItemInfo headerItemInfo = new HeaderItemInfo
                {
                    Title = ConvertHelper.ToString(Article.Values.GetValue("header-title-" + i)),

                    TitleAlign = ConvertHelper.ToString(Article.Values.GetValue("header-title-align-" + i)),
                    TitleLevel = ConvertHelper.ToString(Article.Values.GetValue("header-title-level-" + i)),
                    TitleColor = ConvertHelper.ToString(Article.Values.GetValue("header-title-color-" + i)),

                    Description = ConvertHelper.ToString(Article.Values.GetValue("header-description-" + i)),
                    ImageOid = ConvertHelper.ToString(Article.Values.GetValue("header-image-" + i)),

                    ImageClickUrl = ConvertHelper.ToString(Article.Values.GetValue("header-image-clickurl-" + i)),
                    ImageClickTarget = ConvertHelper.ToString(Article.Values.GetValue("header-image-clickurl-" + i + "_target")),
                    ImageClickNoFollow = ConvertHelper.ToBoolean(Article.Values.GetValue("header-image-clickurl-" + i + "_nofollow"))
                };
                headerItems.Add(headerItemInfo);

                string imageOID = headerItemInfo.ImageOid;
                // If the stored id does not resolve to an asset, the slide gets a null image, but
                // its ImageOid string is kept as read.
                WebImageAsset webImageAsset = imageOID == null ? null : AppHost.MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(imageOID);
                headerItemInfo.AssignNewImage(webImageAsset);
            }

            // The list control takes base-typed items, hence the cast. Items are added in index
            // order, so list position matches slide number.
            itemsSelectControl.AddItems(headerItems.Cast<BaseHeaderItemInfo>().ToArray());
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // The slide that is currently selected is still being edited in the controls. It has
            // to be copied back into its HeaderItemInfo before GetItems is read below, or its last
            // edits would be lost.
            putControlsToItem(itemsSelectControl.GetSelectedHeaderItem());

            // Seconds are converted back to milliseconds, so 3 becomes 3000.
            Article.Values["duration"] = optionsControl.DurationInSeconds * 1000;
            Article.Values["effect"] = optionsControl.Effect;
            Article.Values["autoplay"] = optionsControl.AutoPlay;

            // Each prefix is built by deleting the "{0}" placeholder, so "header-title-" also
            // matches "header-title-align-", "header-title-level-" and "header-title-color-" keys.
            // Overlapping prefixes are harmless because every match is only cleared to null.
            string[] toRemove =
                new[]
                    {
                        "header-title-{0}".Replace(@"{0}", string.Empty),
                        "header-title-align-{0}".Replace(@"{0}", string.Empty),
                        "header-title-level-{0}".Replace(@"{0}", string.Empty),
                        "header-title-color-{0}".Replace(@"{0}", string.Empty),
                        "header-description-{0}".Replace(@"{0}", string.Empty),
                        "header-image-{0}".Replace(@"{0}", string.Empty),
                        "header-image-clickurl-{0}".Replace(@"{0}", string.Empty),
                        "header-image-clickurl-{0}_target".Replace(@"{0}", string.Empty),
                        "header-image-clickurl-{0}_nofollow".Replace(@"{0}", string.Empty),
                    };

            // Keys are copied to an array before the loop because the loop assigns into
            // Article.Values while walking them. Every per-slide key of every index is cleared
            // first, so slides removed in the dialog leave no leftover keys beyond the new
            // "header-count".
            string[] allKeys = Article.Values.Keys.ToArray();
            // Cleared keys are set to null rather than removed from Article.Values.
            for (int i = 0; i < allKeys.Length; i++)
            {
                string key = allKeys[i];
                if (!string.IsNullOrEmpty(key))
                {
                    // Any with key.StartsWithNoCase tests the key against each prefix in toRemove;
                    // one match is enough.
                    if (toRemove.Any(key.StartsWithNoCase))
                    {
                        Article.Values[key] = null;
                    }
                }
            }

            // The items are read only after the selected slide was copied back by
            // putControlsToItem at the top of this method.
            BaseHeaderItemInfo[] allItemsToSave = itemsSelectControl.GetItems();
            // With three items the count is 3, and indices 1 to 3 are written below.
            Article.Values["header-count"] = allItemsToSave.Length;
            // Slides are stored 1-based. The first item is written under "header-title-1", and
            // "header-count" equals the highest index written.
            for (int i = 0; i < allItemsToSave.Length; i++)
            {
                int index = i + 1;

                // The cast holds for items created in FillItemToControls and
                // itemsSelectControl_WantAddNewItem, which both build HeaderItemInfo objects.
                HeaderItemInfo item = (HeaderItemInfo)allItemsToSave[i];
                Article.Values["header-title-" + index] = item.Title;
                Article.Values["header-title-align-" + index] = item.TitleAlign;
                Article.Values["header-title-level-" + index] = item.TitleLevel;
                Article.Values["header-title-color-" + index] = item.TitleColor;
                Article.Values["header-description-" + index] = item.Description;
                // The image id is run through IntelligentBuildObjectIDString here.
                // FillItemToControls and putControlsToItem carry the raw string in ImageOid, so
                // conversion happens only on save.
                Article.Values["header-image-" + index] = WebHelper.IntelligentBuildObjectIDString(item.ImageOid, ObjectType.WebImageAsset);

                Article.Values["header-image-clickurl-" + index] = item.ImageClickUrl;
                Article.Values["header-image-clickurl-" + index + "_target"] = item.ImageClickTarget;
                Article.Values["header-image-clickurl-" + index + "_nofollow"] = item.ImageClickNoFollow;
            }

            // The excerpt is the first slide's title or description. When that is empty, a count
            // text is used instead. A separate text is used when there are no slides at all.
            string excerptFieldName = ArticleEditorTypeDetailsAttribute.Get(ArticleEditorType.PageHeader).FormatStringFieldName;
            if (allItemsToSave.Length > 0)
            {
                HeaderItemInfo headerItemToSave = (HeaderItemInfo)allItemsToSave[0];
                string excerpt = headerItemToSave.TitleOrDescription;
                if (string.IsNullOrEmpty(excerpt))
                {
                    if (allItemsToSave.Length == 1)
                    {
                        Article.Values[excerptFieldName] = Resources.SR_OneHeaderElement;
                    }
                    else
                    {
                        // With three untitled slides, the count 3 is formatted into the
                        // multiple-elements text.
                        Article.Values[excerptFieldName] = string.Format(Resources.SR_MultipleHeaderElements, allItemsToSave.Length);
                    }
                }
                else
                {
                    Article.Values[excerptFieldName] = excerpt;
                }
            }
            else
            {
                Article.Values[excerptFieldName] = Resources.SR_NoHeaderItemsExcerpt;
            }
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            // A click while the animation runs is ignored, so disableAnchors does not save the
            // temporary anchors and two transitions do not fight over the height.
            if (_isAnimatingOptions)
            {
                return;
            }
            _isAnimatingOptions = true;

            // The visibility of optionsPanel decides the direction. A visible panel collapses, a
            // hidden one expands.
            if (optionsPanel.Visible)
            {
                disableAnchors();

                Transition transition = TransitionHelper.CreateDefaultTransition();
                // Collapsing animates back to the stored collapsed height, not by subtracting from
                // the current height.
                transition.add(this, "Height", _initialCollapsedHeight);
                // The animation completes on another thread. Anchors and control state are
                // restored synchronously on the UI thread. The panel is hidden only after the
                // shrink has finished.
                transition.TransitionCompletedEvent += (a, b) => this.SyncOrAsyncInvoke(AsyncMode.Synchronous, new Action(() =>
                {
                    enableAnchors();
                    optionsPanel.Visible = false;
                    buttonOptions.Checked = false;
                    _isAnimatingOptions = false;
                }));
                // run starts the animation and returns. The completion handler above ends the
                // animating state.
                transition.run();
            }
            else
            {
                disableAnchors();

                // The panel is made visible before growing, so it is revealed while the form
                // height animates up.
                optionsPanel.Visible = true;

                Transition transition = TransitionHelper.CreateDefaultTransition();
                // Example: a collapsed height of 600 with a delta of 79 animates to 679.
                transition.add(this, "Height", _initialCollapsedHeight + _expandCollapseHeightDelta);
                transition.TransitionCompletedEvent += (a, b) => this.SyncOrAsyncInvoke(AsyncMode.Synchronous, new Action(() =>
                {
                    enableAnchors();
                    // Checked is set only after completion, so the button state reflects the
                    // finished layout.
                    buttonOptions.Checked = true;
                    _isAnimatingOptions = false;
                }));
                transition.run();
            }
        }

        /// <summary>
        /// Every call is paired with enableAnchors, in the constructor and in each animation
        /// completion handler. A second call before that would save the temporary anchors in place
        /// of the real ones.
        /// </summary>
        private void disableAnchors()
        {
            _imagePictureBoxAnchor = imagePictureBox.Anchor;
            _nameTextBoxAnchor = headlineControl.Anchor;
            _clickThroughUrlControlAnchor = clickThroughUrlControl.Anchor;
            _descriptionTextBoxAnchor = descriptionTextBox.Anchor;
            _optionsPanelAnchor = optionsPanel.Anchor;

            // Top, left and right keeps each control's position and width while the form height
            // changes. The picture box loses its bottom anchor, so it does not stretch.
            imagePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            headlineControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            clickThroughUrlControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            optionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Restores the five anchors saved by the last disableAnchors call.
        /// </summary>
        private void enableAnchors()
        {
            imagePictureBox.Anchor = _imagePictureBoxAnchor;

            clickThroughUrlControl.Anchor = _clickThroughUrlControlAnchor;
            headlineControl.Anchor = _nameTextBoxAnchor;
            descriptionTextBox.Anchor = _descriptionTextBoxAnchor;
            optionsPanel.Anchor = _optionsPanelAnchor;
        }

        /// <summary>
        /// On a selection change, the controls are first written back into the previously selected
        /// item and only then loaded from the new one. Reversing this order would overwrite the old
        /// slide with the new slide's values. The flag is saved and restored rather than simply
        /// reset, so nested selection events keep the outer value.
        /// </summary>
        private void itemsSelectControl_ItemSelected(object sender, SelectedHeaderItemChangedEventArgs e)
        {
            bool lastDuringItemsSelectControl = _duringItemsSelectControl;
            _duringItemsSelectControl = true;
            try
            {
                // When nothing was selected before, the previous item is null and
                // putControlsToItem does nothing.
                putControlsToItem(e.PreviouslySelectedItem);

                if (e.SelectedItem != null)
                {
                    HeaderItemInfo headerItemInfo = (HeaderItemInfo)e.SelectedItem;

                    headlineControl.SetInformation(new HeadlineInformation
                    {
                        Text = headerItemInfo.Title,
                        Align = headerItemInfo.TitleAlign,
                        Level = headerItemInfo.TitleLevel,
                        Color = headerItemInfo.TitleColor
                    });

                    clickThroughUrlControl.Initialize(new UrlEnterInformation
                    {
                        Url = ConvertHelper.ToString(headerItemInfo.ImageClickUrl),
                        Target = ConvertHelper.ToString(headerItemInfo.ImageClickTarget),
                        NoFollow = ConvertHelper.ToBoolean(headerItemInfo.ImageClickNoFollow, true),
                        HasNoLinkButton = true
                    });

                    descriptionTextBox.Text = headerItemInfo.Description;

                    string objectID = headerItemInfo.ImageOid;
                    WebImageAsset existingAsset = objectID == null ? null : AppHost.MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(objectID);
                    // The preview uses the uncropped resized image version. A missing asset yields
                    // a null image and therefore the placeholder.
                    doUpdateImagePreview(existingAsset?.GetImage(ImageFileVersion.UncroppedResizedImage));

                    // Tag is set after the preview is drawn. Tag is the value putControlsToItem,
                    // DoUpdateUI, editImage and the image popup read as this slide's image id.
                    imagePictureBox.Tag = objectID;
                }

                // Focus moves to the headline control. With existing text, the caret is placed at
                // its end with no selection.
                Focus();
                Select();
                headlineControl.Select();
                headlineControl.Focus();
                if (headlineControl.Text.Length > 0)
                {
                    headlineControl.Select(headlineControl.Text.Length, 0);
                }
            }
            finally
            {
                _duringItemsSelectControl = lastDuringItemsSelectControl;
            }
        }

        /// <summary>
        /// Copies every editor control into the given slide. A null item is ignored.
        /// </summary>
        private void putControlsToItem(BaseHeaderItemInfo item)
        {
            if (item != null)
            {
                HeaderItemInfo headerItemInfo = (HeaderItemInfo)item;
                // The as cast gives null when Tag holds no string, which is stored as "no image".
                headerItemInfo.ImageOid = imagePictureBox.Tag as string;
                headerItemInfo.Description = descriptionTextBox.Text;

                var headlineInformation = headlineControl.GetInformation();

                headerItemInfo.Title = headlineInformation.Text;
                headerItemInfo.TitleAlign = headlineInformation.Align;
                headerItemInfo.TitleLevel = headlineInformation.Level;
                headerItemInfo.TitleColor = headlineInformation.Color;

                var urlEnterResult = clickThroughUrlControl.GetResult();

                headerItemInfo.ImageClickUrl = urlEnterResult.Url;
                headerItemInfo.ImageClickTarget = urlEnterResult.Target;
                headerItemInfo.ImageClickNoFollow = urlEnterResult.NoFollow;
            }
        }

        /// <summary>
        /// Both cached preview images are disposed before they are replaced, because the picture
        /// box only switches between these two on hover. A null image draws a placeholder text box
        /// inset 4px on each side.
        /// </summary>
        private void doUpdateImagePreview(Image image)
        {
            Size size = imagePictureBox.Size;

            bool loadImagesWithColorProfile = Article.WebProject.SettingsImages.LoadImagesWithColorProfile;

            _normalImage.SafeDispose();
            // Example: a 660x171 box gives a 652x163 placeholder after the 4px inset, then
            // normalizeSize limits each side to 1..1000.
            Image placeholder = image == null ? CenteredTextOnImageDrawer.DrawCenteredText(@"Kein Bild", ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.TextEditBackgroundColor, normalizeSize(new Size(size.Width - 2 * 4, size.Height - 2 * 4)), null) : null;
            // The placeholder is bordered to exactly the box size. A real image is fitted within
            // the box size as a maximum.
            _normalImage = image == null ? ImageDrawer.AddBorderWithExactImageDimensions(placeholder, size, loadImagesWithColorProfile) : ImageDrawer.AddBorderWithMaxImageDimensions(image, size, loadImagesWithColorProfile);
            placeholder.SafeDispose();
            _hoverImage.SafeDispose();
            // The hover variant is drawn from the new normal image at that image's size, using the
            // click-to-change resource.
            _hoverImage = LogoCanvasImageDrawingController.DrawLogoImageHover(_normalImage, _normalImage.Size, Resources.ClickToChange);
            imagePictureBox.Image = _normalImage;
        }

        /// <summary>
        /// Clamps each side to 1..1000 so that a very small or collapsed picture box never asks for
        /// a zero or negative image.
        /// </summary>
        private static Size normalizeSize(Size size)
        {
            int width = Math.Min(1000, Math.Max(1, size.Width));
            int height = Math.Min(1000, Math.Max(1, size.Height));
            return new Size(width, height);
        }

        /// <summary>
        /// Raised by the list's PlusClick event. A slide is added even when the import returns
        /// null; it then has a null ImageOid and no image.
        /// </summary>
        private void itemsSelectControl_WantAddNewItem(object sender, EventArgs e)
        {
            WebImageAsset imageAsset;
            if (!_size.IsEmpty && (_size.Width > 0) && (_size.Height > 0))
            {
                imageAsset = AssetManagementImagesUIHelper.QuickImportImageSized(_size);
            }
            else
            {
                imageAsset = AssetManagementImagesUIHelper.QuickImportImageNew();
            }

            HeaderItemInfo newItem = new HeaderItemInfo
            {
                ImageOid = imageAsset?.ObjectID
            };
            newItem.AssignNewImage(imageAsset);

            itemsSelectControl.AddItem(newItem);
        }

        /// <summary>
        /// Forwards the OK click to the base class handler.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        private void deleteButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The arguments stored on the menu link by itemsSelectControl_RightClickOnItem give
            // the index of the clicked slide.
            RightClickOnItemEventArgs args = (RightClickOnItemEventArgs)e.Link.Data;
            itemsSelectControl.RemoveItemAt(args.Index);
        }

        /// <summary>
        /// The delete menu is suppressed while only one slide remains, so the list can never be
        /// emptied through it.
        /// </summary>
        private void headerItemPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            e.Cancel = itemsSelectControl.ItemCount <= 1;
        }

        /// <summary>
        /// The image menu opens at the click position, converted from picture box coordinates to
        /// screen coordinates.
        /// </summary>
        private void imagePictureBox_Click(object sender, MouseEventArgs e)
        {
            imagePopupMenu.ShowPopup(imagePictureBox.PointToScreen(e.Location));
        }

        private void editImage()
        {
            string objectID = (string)imagePictureBox.Tag;
            WebImageAsset existingAsset = objectID == null ? null : Article.WebProject.AssetManager.GetImageAssetByObjectID(objectID);
            if (existingAsset == null)
            {
                AppHost.MainHost.Instance.MessageBoxShow(this, @"Das Bild kann nicht bearbeiten werden, weil es nicht vorhanden ist.", RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Only the crop-zoom editing mode is allowed, and it is forced to the header
                // target size so that edited images keep the layout dimensions.
                ImageAssetEditParameters param = new ImageAssetEditParameters
                {
                    AllowFrames = false,
                    AllowFilter = false,
                    AllowResize = false,
                    AllowRotate = false,
                    AllowCrop = false,
                    AllowCropZoom = true,
                    ForceCropZoomSize = _size
                };
                // The preview and the slide thumbnail are updated only when EditImage reports a
                // change. Tag keeps the same id because the asset is edited in place.
                if (AssetManagementImagesUIEditingController.EditImage(existingAsset, param))
                {
                    doUpdateImagePreview(existingAsset.GetImage(ImageFileVersion.UncroppedResizedImage));

                    // AssignNewImage followed by UpdateHeaderItem refreshes the selected slide's
                    // entry in the list.
                    HeaderItemInfo item = (HeaderItemInfo)itemsSelectControl.GetSelectedHeaderItem();
                    item.AssignNewImage(existingAsset);

                    itemsSelectControl.UpdateHeaderItem(item);
                }
            }
        }

        private void buttonEditImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            editImage();
        }

        private void buttonImportImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            WebImageAsset imageAsset;
            if (!_size.IsEmpty && (_size.Width > 0) && (_size.Height > 0))
            {
                imageAsset = AssetManagementImagesUIHelper.QuickImportImageSized(_size);
            }
            else
            {
                imageAsset = AssetManagementImagesUIHelper.QuickImportImageNew();
            }

            // Nothing is changed when the import is cancelled or returns an empty asset. The
            // previous image stays.
            if (imageAsset != null && !imageAsset.IsNullOrEmpty())
            {
                // Tag is set first, so the next putControlsToItem stores the new id for this
                // slide.
                imagePictureBox.Tag = imageAsset.ObjectID;
                doUpdateImagePreview(imageAsset.GetImage(ImageFileVersion.UncroppedResizedImage));

                HeaderItemInfo item = (HeaderItemInfo)itemsSelectControl.GetSelectedHeaderItem();
                item.AssignNewImage(imageAsset);

                itemsSelectControl.UpdateHeaderItem(item);
            }
        }

        /// <summary>
        /// Clears the slide's image: Tag becomes null, the preview shows the placeholder and the
        /// list entry loses its image.
        /// </summary>
        private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            imagePictureBox.Tag = null;
            doUpdateImagePreview(null);

            HeaderItemInfo item = (HeaderItemInfo)itemsSelectControl.GetSelectedHeaderItem();
            item.AssignNewImage(null);

            itemsSelectControl.UpdateHeaderItem(item);
        }

        /// <summary>
        /// Edit, management and "no image" only make sense when a slide has an image. The image id
        /// kept in the picture box Tag is what decides this.
        /// </summary>
        private void imagePopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            bool haveImage = imagePictureBox.Tag != null;
            buttonEditImage.SetVisible(haveImage);
            buttonImageManagement.SetVisible(haveImage);
            buttonNoImage.SetVisible(haveImage);
        }

        /// <summary>
        /// The settings controller is connected here, after construction and after DoShowDialog
        /// prepared the article. The dialog is then centered on its parent and the UI refreshed
        /// once.
        /// </summary>
        private void PageHeaderEditForm_Load(object sender, EventArgs e)
        {
            _advancedArticleSettingsController.Connect(this);

            CenterToParent();

            PerformUpdateUI(null);
        }

        /// <summary>
        /// This logs each height change with the call stack method names to the trace output.
        /// </summary>
        private void PageHeaderEditForm_SizeChanged(object sender, EventArgs e)
        {
            // This handler runs on every size change, including each step of the options height
            // animation.
            Trace.TraceInformation(@"Size changed. Height is now {0}px. Stack trace:", Height);
            StackTrace st = new StackTrace();
            StackFrame[] sfArray = st.GetFrames();
            if (sfArray != null)
            {
                foreach (StackFrame sf in sfArray)
                {
                    Trace.TraceInformation(@"    {0}", sf.GetMethod().Name);
                }
            }
        }

        private void imagePictureBox_MouseEnter(object sender, EventArgs e)
        {
            imagePictureBox.Image = _hoverImage;
        }

        private void imagePictureBox_MouseLeave(object sender, EventArgs e)
        {
            imagePictureBox.Image = _normalImage;
        }

        private void itemsSelectControl_RightClickOnItem(object sender, RightClickOnItemEventArgs e)
        {
            // With a single slide the menu is not shown at all, matching
            // headerItemPopupMenu_BeforePopup.
            if (itemsSelectControl.ItemCount > 1)
            {
                // The right-click arguments are stored on the menu link so deleteButton_ItemClick
                // can read the index of the clicked slide from e.Link.Data.
                headerItemPopupMenu.ItemLinks[0].Data = e;
                headerItemPopupMenu.ShowPopup(e.ScreenPos);
            }
        }

        /// <summary>
        /// Opens image management with the slide's asset preselected, or none. The dialog result is
        /// not used.
        /// </summary>
        private void buttonImageManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (AssetManagementImagesForm dlg = new AssetManagementImagesForm())
            {
                string objectID = (string)imagePictureBox.Tag;
                WebImageAsset existingAsset = objectID == null ? null : AppHost.MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(objectID);
                dlg.SelectedAsset = existingAsset;
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// The headline text is mirrored into the slide list only after Shown and outside a
        /// selection change, and only for slides without an image. The controls are reloaded during
        /// a selection change, and acting then would write one slide's text into another.
        /// </summary>
        private void headlineControl_ContentChanged(object sender, EventArgs e)
        {
            if (_isInitialized && !_duringItemsSelectControl)
            {
                string objectID = (string)imagePictureBox.Tag;
                if (objectID == null)
                {
                    HeaderItemInfo item = (HeaderItemInfo)itemsSelectControl.GetSelectedHeaderItem();

                    if (item != null)
                    {
                        // The title is taken from headlineControl.Text and the list entry
                        // refreshed, so an imageless slide shows its headline in the list.
                        item.Title = headlineControl.Text;
                        itemsSelectControl.UpdateHeaderItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// Marks the end of initial filling, which enables headlineControl_ContentChanged.
        /// </summary>
        private void PageHeaderEditForm_Shown(object sender, EventArgs e)
        {
            _isInitialized = true;
        }

        /// <summary>
        /// The cached preview bitmaps are not part of components, so they are disposed separately
        /// after the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            if (disposing)
            {
                _normalImage.SafeDispose();
                _hoverImage.SafeDispose();
            }
        }

        /// <summary>
        /// Builds the designer layout and wires all event handlers. The constructor measures the
        /// options delta from the positions set here. Docked controls are laid out starting from
        /// the last one added, so the top line, symlink bar and slide list stack from the top in
        /// that order at 0, 1 and 33, and contentPanel fills the rest. Reordering the Controls.Add
        /// calls changes this stacking.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageHeaderEditForm));
            contentPanel = new MyPanelControl();
            clickThroughUrlControl = new SimpleUrlEnterUserControl();
            headlineControl = new SingleHeadlineUserControlNew();
            descriptionTextBox = new BrowserBasedHtmlEditor();
            imagePictureBox = new MyPictureBox();
            optionsPanel = new MyPanelControl();
            optionsControl = new MoreInformationControl();
            itemsSelectControl = new ItemsSelectControl();
            formBottomPanel1 = new FormBottomPanel();
            buttonOptions = new MyFormFooterCheckButton();
            buttonCancel = new MySimpleButton();
            buttonOK = new MySimpleButton();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            deleteButton = new BarButtonItem();
            buttonEditImage = new BarButtonItem();
            buttonImportImage = new BarButtonItem();
            buttonImageManagement = new BarButtonItem();
            buttonNoImage = new BarButtonItem();
            headerItemPopupMenu = new MyPopupMenu(components);
            toolTipController1 = new MyToolTipController(components);
            imagePopupMenu = new MyPopupMenu(components);
            formTopHorizontalLine = new FormTopHorizontalLine();
            symlinkInfoControl1 = new SymlinkInfoControl();
            ((ISupportInitialize)contentPanel).BeginInit();
            contentPanel.SuspendLayout();
            ((ISupportInitialize)imagePictureBox).BeginInit();
            ((ISupportInitialize)optionsPanel).BeginInit();
            optionsPanel.SuspendLayout();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)headerItemPopupMenu).BeginInit();
            ((ISupportInitialize)imagePopupMenu).BeginInit();
            SuspendLayout();
            //
            // contentPanel
            //
            contentPanel.Appearance.BackColor = Color.Transparent;
            contentPanel.Appearance.Options.UseBackColor = true;
            contentPanel.BorderStyle = BorderStyles.NoBorder;
            contentPanel.Controls.Add(clickThroughUrlControl);
            contentPanel.Controls.Add(headlineControl);
            contentPanel.Controls.Add(descriptionTextBox);
            contentPanel.Controls.Add(imagePictureBox);
            contentPanel.Controls.Add(optionsPanel);
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Location = new Point(0, 143);
            contentPanel.Name = "contentPanel";
            contentPanel.Padding = new Padding(16);
            contentPanel.Size = new Size(692, 509);
            contentPanel.TabIndex = 1;
            //
            // clickThroughUrlControl
            //
            clickThroughUrlControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            clickThroughUrlControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            clickThroughUrlControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            clickThroughUrlControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            clickThroughUrlControl.Appearance.Options.UseBackColor = true;
            clickThroughUrlControl.Appearance.Options.UseFont = true;
            clickThroughUrlControl.Appearance.Options.UseForeColor = true;
            clickThroughUrlControl.AutoScrollPositionX = 0;
            clickThroughUrlControl.AutoScrollPositionY = 0;
            clickThroughUrlControl.CueText = "Klick zum Bild-Klick-URL auswählen";
            clickThroughUrlControl.IsModified = false;
            clickThroughUrlControl.Location = new Point(16, 207);
            clickThroughUrlControl.Name = "clickThroughUrlControl";
            clickThroughUrlControl.Size = new Size(660, 30);
            clickThroughUrlControl.TabIndex = 0;
            clickThroughUrlControl.Tag = "";
            //
            // headlineControl
            //
            headlineControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            headlineControl.Appearance.BackColor = Color.FromArgb(250, 250, 250);
            headlineControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            headlineControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            headlineControl.Appearance.Options.UseBackColor = true;
            headlineControl.Appearance.Options.UseFont = true;
            headlineControl.Appearance.Options.UseForeColor = true;
            headlineControl.AutoScrollPositionX = 0;
            headlineControl.AutoScrollPositionY = 0;
            headlineControl.CueText = "Überschrift";
            headlineControl.Location = new Point(16, 247);
            headlineControl.Name = "headlineControl";
            headlineControl.Size = new Size(660, 30);
            headlineControl.TabIndex = 1;
            headlineControl.ContentChanged += headlineControl_ContentChanged;
            //
            // descriptionTextBox
            //
            descriptionTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            descriptionTextBox.MinimalEditor = true;
            descriptionTextBox.IsModified = false;
            descriptionTextBox.Location = new Point(16, 284);
            descriptionTextBox.Name = "descriptionTextBox";
            descriptionTextBox.Size = new Size(660, 125);
            descriptionTextBox.TabIndex = 2;
            //
            // imagePictureBox
            //
            imagePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            imagePictureBox.BackColor = Color.Transparent;
            imagePictureBox.Cursor = Cursors.Hand;
            imagePictureBox.ImeMode = ImeMode.NoControl;
            imagePictureBox.Location = new Point(16, 16);
            imagePictureBox.Name = "imagePictureBox";
            imagePictureBox.Size = new Size(660, 171);
            imagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            imagePictureBox.TabIndex = 48;
            imagePictureBox.TabStop = false;
            imagePictureBox.MouseClick += imagePictureBox_Click;
            imagePictureBox.MouseEnter += imagePictureBox_MouseEnter;
            imagePictureBox.MouseLeave += imagePictureBox_MouseLeave;
            //
            // optionsPanel
            //
            optionsPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            optionsPanel.BorderStyle = BorderStyles.NoBorder;
            optionsPanel.Controls.Add(optionsControl);
            optionsPanel.Location = new Point(16, 425);
            optionsPanel.Name = "optionsPanel";
            optionsPanel.Size = new Size(660, 63);
            optionsPanel.TabIndex = 2;
            //
            // optionsControl
            //
            optionsControl.Appearance.BackColor = Color.Transparent;
            optionsControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            optionsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            optionsControl.Appearance.Options.UseBackColor = true;
            optionsControl.Appearance.Options.UseFont = true;
            optionsControl.Appearance.Options.UseForeColor = true;
            optionsControl.AutoScrollPositionX = 0;
            optionsControl.AutoScrollPositionY = 0;
            optionsControl.Dock = DockStyle.Fill;
            optionsControl.Location = new Point(0, 0);
            optionsControl.Name = "optionsControl";
            optionsControl.Size = new Size(660, 63);
            optionsControl.TabIndex = 0;
            //
            // itemsSelectControl
            //
            itemsSelectControl.Appearance.BackColor = Color.FromArgb(233, 233, 233);
            itemsSelectControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            itemsSelectControl.Appearance.Options.UseBackColor = true;
            itemsSelectControl.Appearance.Options.UseFont = true;
            itemsSelectControl.AutoScrollPositionX = 0;
            itemsSelectControl.AutoScrollPositionY = 0;
            itemsSelectControl.Dock = DockStyle.Top;
            itemsSelectControl.EmptyText = null;
            itemsSelectControl.Location = new Point(0, 33);
            itemsSelectControl.Name = "itemsSelectControl";
            itemsSelectControl.Size = new Size(692, 110);
            itemsSelectControl.TabIndex = 0;
            itemsSelectControl.PlusClick += itemsSelectControl_WantAddNewItem;
            itemsSelectControl.RightClickOnItem += itemsSelectControl_RightClickOnItem;
            itemsSelectControl.SelectedHeaderItemChanged += itemsSelectControl_ItemSelected;
            //
            // formBottomPanel1
            //
            formBottomPanel1.Controls.Add(buttonOptions);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 652);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(692, 44);
            formBottomPanel1.TabIndex = 2;
            //
            // buttonOptions
            //
            buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOptions.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonOptions.Appearance.Options.UseFont = true;
            buttonOptions.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonOptions.ImageOptions.Location = ImageLocation.MiddleLeft;
            buttonOptions.ImageOptions.SvgImage = (SvgImage)resources.GetObject("buttonOptions.ImageOptions.SvgImage");
            buttonOptions.InternalCaptionOffset = new Point(0, 0);
            buttonOptions.InternalImageOffset = new Point(0, 0);
            buttonOptions.Location = new Point(15, 9);
            buttonOptions.Name = "buttonOptions";
            buttonOptions.ShowFocusRectangle = DefaultBoolean.False;
            buttonOptions.Size = new Size(26, 26);
            buttonOptions.TabIndex = 3;
            buttonOptions.TabStop = false;
            buttonOptions.ToolTip = "Weitere Einstellungen";
            buttonOptions.Click += buttonOptions_Click;
            //
            // buttonCancel
            //
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonCancel.ImeMode = ImeMode.NoControl;
            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);
            buttonCancel.Location = new Point(578, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 26);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            //
            // buttonOK
            //
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = Color.FromArgb(185, 185, 185);
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonOK.ImeMode = ImeMode.NoControl;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(479, 9);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 26);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += CmdOK_Click;
            //
            // barManager
            //
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { deleteButton, buttonEditImage, buttonImportImage, buttonImageManagement, buttonNoImage });
            barManager.MaxItemId = 6;
            //
            // barDockControlTop
            //
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager;
            barDockControlTop.Size = new Size(692, 0);
            //
            // barDockControlBottom
            //
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 696);
            barDockControlBottom.Manager = barManager;
            barDockControlBottom.Size = new Size(692, 0);
            //
            // barDockControlLeft
            //
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Size = new Size(0, 696);
            //
            // barDockControlRight
            //
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(692, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Size = new Size(0, 696);
            //
            // deleteButton
            //
            deleteButton.Caption = "Löschen";
            deleteButton.Id = 0;
            deleteButton.Name = "deleteButton";
            deleteButton.ItemClick += deleteButton_ItemClick;
            //
            // buttonEditImage
            //
            buttonEditImage.Caption = "Bearbeiten";
            buttonEditImage.Id = 1;
            buttonEditImage.Name = "buttonEditImage";
            buttonEditImage.ItemClick += buttonEditImage_ItemClick;
            //
            // buttonImportImage
            //
            buttonImportImage.Caption = "Bild auswählen";
            buttonImportImage.Id = 2;
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.ItemClick += buttonImportImage_ItemClick;
            //
            // buttonImageManagement
            //
            buttonImageManagement.Caption = "In Bilderverwaltung anzeigen";
            buttonImageManagement.Id = 4;
            buttonImageManagement.Name = "buttonImageManagement";
            buttonImageManagement.ItemClick += buttonImageManagement_ItemClick;
            //
            // buttonNoImage
            //
            buttonNoImage.Caption = "Kein Bild";
            buttonNoImage.Id = 5;
            buttonNoImage.Name = "buttonNoImage";
            buttonNoImage.ItemClick += buttonNoImage_ItemClick;
            //
            // headerItemPopupMenu
            //
            headerItemPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(deleteButton) });
            headerItemPopupMenu.Manager = barManager;
            headerItemPopupMenu.Name = "headerItemPopupMenu";
            headerItemPopupMenu.BeforePopup += headerItemPopupMenu_BeforePopup;
            //
            // imagePopupMenu
            //
            imagePopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(buttonEditImage),
                new LinkPersistInfo(buttonImportImage, true),
                new LinkPersistInfo(buttonNoImage),
                new LinkPersistInfo(buttonImageManagement, true)
            });
            imagePopupMenu.Manager = barManager;
            imagePopupMenu.Name = "imagePopupMenu";
            imagePopupMenu.BeforePopup += imagePopupMenu_BeforePopup;
            //
            // formTopHorizontalLine
            //
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Font = new Font("Segoe UI Semibold", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new Size(692, 1);
            formTopHorizontalLine.TabIndex = 7;
            //
            // symlinkInfoControl1
            //
            symlinkInfoControl1.BackColor = Color.White;
            symlinkInfoControl1.Dock = DockStyle.Top;
            symlinkInfoControl1.Location = new Point(0, 1);
            symlinkInfoControl1.Name = "symlinkInfoControl";
            symlinkInfoControl1.Size = new Size(692, 32);
            symlinkInfoControl1.TabIndex = 13;
            symlinkInfoControl1.TabStop = false;
            symlinkInfoControl1.Text = "";
            //
            // PageHeaderEditForm
            //
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(250, 250, 250);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size(692, 696);
            Controls.Add(contentPanel);
            Controls.Add(formBottomPanel1);
            Controls.Add(itemsSelectControl);
            Controls.Add(symlinkInfoControl1);
            Controls.Add(formTopHorizontalLine);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PageHeaderEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Header";
            Load += PageHeaderEditForm_Load;
            Shown += PageHeaderEditForm_Shown;
            SizeChanged += PageHeaderEditForm_SizeChanged;
            ((ISupportInitialize)contentPanel).EndInit();
            contentPanel.ResumeLayout(false);
            ((ISupportInitialize)imagePictureBox).EndInit();
            ((ISupportInitialize)optionsPanel).EndInit();
            optionsPanel.ResumeLayout(false);
            formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)headerItemPopupMenu).EndInit();
            ((ISupportInitialize)imagePopupMenu).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
