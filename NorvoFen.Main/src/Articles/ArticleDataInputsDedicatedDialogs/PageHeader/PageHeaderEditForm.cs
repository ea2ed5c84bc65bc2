/*
 * Runs a dialog that edits a page-header article: a list of slides, each with an image, a
 * headline, a description and a click-through link, stored in the article's value bag under
 * "header-count" and 1-based keys such as "header-title-{n}" and "header-image-{n}".
 * FillItemToControls turns those keys into HeaderItemInfo objects for the item strip. Selecting an
 * item writes the editor controls back into the previously selected item and then loads the new
 * one. FillControlsToItem flushes the current item, clears every old per-item key and rewrites the
 * list from the strip. Image dimensions looked up from the article style drive image imports, crop
 * editing and the form height, and the options panel is shown or hidden with an animated height
 * change while the anchors are pinned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Transitions;
using ZetaLongPaths;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.Articles.ArticleDataInputs.Headline;
using NorvoFen.Main.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.PageHeader.Configuration;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.PageHeader.SelectionNew;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.Articles.Core;
using NorvoFen.Main.Articles.Core.Inheritance;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Html.Minimal;
using NorvoFen.Main.Main.Previewing.InternalAndExternalPreviewWebServer.QuickTempGeneration;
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
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomPictureBox;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;
using SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend;
using NorvoFen.Main.Articles.Helper;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using DevExpress.XtraBars;

namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.PageHeader
{
    /// <summary>
    /// Implements IAdvancedArticleSettingsHolder so the inline advanced-settings controller can
    /// reach the options button, the inherit check edit and the more-link edit. There is no RSS
    /// check edit, and the InitiallyCollapse, Expand and Collapse hooks are empty because
    /// buttonOptions_Click shows and hides the options panel itself.
    /// </summary>
    public class PageHeaderEditForm : ArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        /// <summary>
        /// Created in the constructor only outside design mode; Load connects it to this form.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        /// <summary>
        /// Created in the constructor only outside design mode and connected to the controls in the
        /// Article setter.
        /// </summary>
        private readonly GhostIndicatorController _ghostIndicatorController;
        /// <summary>
        /// This field and the four after it hold the designer anchors while disableAnchors pins the
        /// controls to the top during height changes; enableAnchors puts them back.
        /// </summary>
        private AnchorStyles _descriptionTextBoxAnchor;
        private AnchorStyles _imagePictureBoxAnchor;
        private AnchorStyles _nameTextBoxAnchor;
        private AnchorStyles _clickThroughUrlControlAnchor;
        private AnchorStyles _optionsPanelAnchor;
        /// <summary>
        /// Target image dimensions from the style's width and height lookups, set in DoShowDialog.
        /// An empty size or a non-positive side means no fixed size: imports are then unsized and
        /// adjustFormSize leaves the height alone.
        /// </summary>
        private Size _size;
        /// <summary>
        /// The form owns both preview images. doUpdateImagePreview disposes the old ones before
        /// replacing them, and Dispose releases the last pair.
        /// </summary>
        private Image _hoverImage;
        private Image _normalImage;

        /// <summary>
        /// Height of the strip the options panel takes below the description box. With the designer
        /// values it is (450 + 63) - (309 + 125) = 79 px.
        /// </summary>
        private readonly int _expandCollapseHeightDelta;
        /// <summary>
        /// Form height with the options hidden. The collapse animation targets this value, and the
        /// expand animation targets this value plus _expandCollapseHeightDelta.
        /// </summary>
        private int _initialCollapsedHeight;

        /// <summary>
        /// Set only in Shown, so headline changes raised while the controls are first filled are
        /// ignored.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// True while itemsSelectControl_ItemSelected loads controls, so
        /// headlineControl_ContentChanged does not write into the list at that time. The handler
        /// saves and restores the previous value, so nested calls keep the outer state.
        /// </summary>
        private bool _duringItemsSelectControl;

        private IContainer components;

        /// <summary>
        /// Starts the form collapsed. The options delta is measured from the designer layout, the
        /// form shrinks by that amount while the anchors are pinned, and then the panel is hidden.
        /// </summary>
        public PageHeaderEditForm()
        {
            InitializeComponent();

            if (this.DesignMode == false)
            {
                this._ItemsSelectControl.BackColor = SkinHelper.NewWebsiteWizardHeaderBackgroundColor;

                // Must be measured before the height changes, while the panel still sits at its
                // designer position below the description.
                this._expandCollapseHeightDelta = this._OptionsPanel.Bottom - this._DescriptionTextBox.Bottom;

                // With the anchors pinned to the top, reducing Height cuts space off the bottom.
                // Without this, the top-and-bottom anchored picture box would shrink and the
                // bottom-anchored controls would slide up.
                this.disableAnchors();

                this.Height -= this._expandCollapseHeightDelta;
                this._initialCollapsedHeight = this.Height;

                this._OptionsPanel.Visible = false;

                this.enableAnchors();

                this._ghostIndicatorController = new GhostIndicatorController();
                this._advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
            }
        }

        /// <summary>
        /// The setter relies on the ghost controller created in the constructor, so it is only
        /// usable outside design mode.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override WebArticle Article
        {
            protected get { return base.Article; }

            set
            {
                base.Article = value;

                // Marks the options panel so the ghost controller does not restore its visibility;
                // the panel's visibility stays with buttonOptions_Click.
                this._OptionsPanel.Tag = GhostIndicatorController.DoNotRestoreVisibility;

                this._ghostIndicatorController.Connect(new GhostIndicatorController.GetContentSmallesHeightDelegate(() => -1), this.Article, this, this._ContentPanel, this._ButtonOK, this._ButtonCancel,
                    this._ButtonOptions, this._ItemsSelectControl, this._ClickThroughUrlControl, this._HeadlineControl, this._DescriptionTextBox, this._OptionsPanel, this._ImagePictureBox);

                // Forwards ghost events: un-ghosting notifies the options control, and "edit
                // original" cancels this dialog in favour of the original article.
                this._ghostIndicatorController.Unghost += (a, b) => this._OptionsControl.NotifyUnghost();
                this._ghostIndicatorController.EditOriginal += (a, b) => this.CancelAndEditOriginal();

                this._ghostIndicatorController.CheckAdd(false);
            }
        }

        /// <summary>
        /// Yields null when no article is set.
        /// </summary>
        protected override WebArticleStyle Style => (WebArticleStyle)this.Article?.ArticleStyle;

        /// <summary>
        /// Both overrides return false. The height is handled here by adjustFormSize and by the
        /// options animation.
        /// </summary>
        protected override bool CanChangeDialogSizeByCode => false;

        protected internal override bool CanSaveRestoreWindowInformation => false;

        WebArticle IAdvancedArticleSettingsHolder.Article => this.Article;

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => this._ButtonOptions;

        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

        PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => this.AreaInfo;

        MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => this._OptionsControl.InheritCheckEdit;

        /// <summary>
        /// This dialog has no RSS option, so the holder gets null here.
        /// </summary>
        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => null;

        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit => this._OptionsControl.MoreLinkEdit;

        /// <summary>
        /// Left empty on purpose, together with Expand and Collapse below; this form manages the
        /// options panel itself.
        /// </summary>
        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
        }

        void IAdvancedArticleSettingsHolder.Expand()
        {
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
        }

        /// <summary>
        /// Shows the advanced article form modally over this dialog. On OK it refreshes the UI and
        /// re-runs the ghost check with true before passing OK back. The using block disposes the
        /// child form on both paths.
        /// </summary>
        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            using (ArticleEditFormAdvanced articleEditForm = new ArticleEditFormAdvanced())
            {
                articleEditForm.Initialize(this.Article, null, null);
                if (articleEditForm.ShowDialog(this) == DialogResult.OK)
                {
                    this.PerformUpdateUI();
                    this._ghostIndicatorController.CheckAdd(true);

                    return DialogResult.OK;
                }
                else
                    return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Empty override; the base zoom and resize handling is not applied to this dialog.
        /// </summary>
        protected override void ApplyZoomAndResizeStuff()
        {
        }

        /// <summary>
        /// Resolves the target image size before the dialog opens. For a new article it first asks
        /// the user for an image and seeds slide 1, so the dialog always opens with one item.
        /// </summary>
        public override DialogResult DoShowDialog(IWin32Window owner)
        {
            WebArticleStyle style = (WebArticleStyle)this.Article.ArticleStyle;

            this._size = LayoutReadWriteImageHelper.LookupImageDimensions(this.Article.WebProject,
                ArticleStyleExtensions.GetValueOrDefault(this.Article.Values, "_widthLookupUniqueID", style),
                ArticleStyleExtensions.GetValueOrDefault(this.Article.Values, "_heightLookupUniqueID", style));

            if (this.IsNew == true)
            {
                // A sized import is used only when both sides are positive. For example, 1200 x
                // 400 gives a sized import, while 0 x 400 falls back to the free import.
                WebImageAsset imageAsset = this._size.IsEmpty == true || this._size.Width <= 0 || this._size.Height <= 0
                    ? AssetManagementImagesUIHelper.QuickImportImageNew(true)
                    : AssetManagementImagesUIHelper.QuickImportImageSized(this._size, true);

                this.Article.Values["header-count"] = 1;
                // A cancelled import still leaves header-count at 1, with a null image key, so
                // slide 1 exists without an image.
                this.Article.Values[string.Format("header-image-{0}", 1)] = imageAsset == null ? null : WebHelper.IntelligentBuildObjectIDString(imageAsset.ObjectID, ObjectType.Image);
            }

            return base.DoShowDialog(owner);
        }

        /// <summary>
        /// Besides the base update, enables Edit only when the picture box Tag holds an object id
        /// that resolves to an asset that is not SVG.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (this.DesignMode == false && MainHost.Instance.IsExiting == false && this.UuiController.ShouldProcess(information) == true)
            {
                base.DoUpdateUI(information);

                string imageObjectID = (string)this._ImagePictureBox.Tag;
                WebImageAsset imageAsset = imageObjectID == null ? null : this.Article.WebProject.AssetManager.GetImageAssetByObjectID(imageObjectID);

                this.buttonEditImage.Enabled = imageAsset != null && imageAsset.IsSvgImage == false;
            }
        }

        /// <summary>
        /// Fits the form height to the target aspect ratio. The image height the picture box would
        /// need at its current width is computed, then the form grows or shrinks by the difference
        /// and is clamped to the screen. _initialCollapsedHeight is updated as well, so the
        /// collapse animation returns to the fitted height.
        /// </summary>
        private void adjustFormSize()
        {
            if (this._size.IsEmpty == false && this._size.Width > 0 && this._size.Height > 0)
            {
                float scale;
                float imageHeight;
                float overHeight;

                // Landscape example: 1200 x 400 with a 660-wide box gives scale 0.333 and an image
                // height of 220. That stays under 80% of the primary working area and under 400
                // native pixels, so overHeight = 196 - 220 = -24 and the form grows by 24 px.
                if (this._size.Width > this._size.Height)
                {
                    scale = Math.Min(1.0f, (float)this._size.Height / this._size.Width);
                    imageHeight = this._ImagePictureBox.Width * scale;
                    imageHeight = Math.Min(imageHeight, Screen.PrimaryScreen.WorkingArea.Height * 0.8f);

                    // The preview is never made taller than the image's native pixel height.
                    if (imageHeight > this._size.Height)
                        imageHeight = this._size.Height;

                    overHeight = this._ImagePictureBox.Height - imageHeight;

                    this.Height = this.calcCollapsedHeight(this.Height - (int)Math.Round(overHeight));

                    this._initialCollapsedHeight = this.Height;
                    return;
                }

                // Portrait or square sizes take the same steps. Here Height/Width is at least 1,
                // so scale is capped at 1. For 400 x 800 the image height becomes 660, overHeight
                // is 196 - 660 = -464, and calcCollapsedHeight then clamps the result to the
                // screen.
                scale = Math.Min(1.0f, (float)this._size.Height / this._size.Width);
                imageHeight = this._ImagePictureBox.Width * scale;
                imageHeight = Math.Min(imageHeight, Screen.PrimaryScreen.WorkingArea.Height * 0.8f);

                if (imageHeight > this._size.Height)
                    imageHeight = this._size.Height;

                overHeight = this._ImagePictureBox.Height - imageHeight;

                this.Height = this.calcCollapsedHeight(this.Height - (int)Math.Round(overHeight));

                this._initialCollapsedHeight = this.Height;
            }
        }

        /// <summary>
        /// Returns a collapsed height whose expanded form, proposed + delta, still fits the working
        /// area of the screen showing this form. Example: working height 1040, delta 79 and
        /// proposed 1000 give 1079 &gt; 1040, so the result is 961. Otherwise the proposal is
        /// returned unchanged.
        /// </summary>
        private int calcCollapsedHeight(int proposedCollapsedHeight)
        {
            int height = proposedCollapsedHeight + this._expandCollapseHeightDelta;

            Screen screen = Screen.FromControl(this);
            int screenHeight = screen.WorkingArea.Height;
            if (height > screenHeight)
            {
                return screenHeight - this._expandCollapseHeightDelta;
            }

            return proposedCollapsedHeight;
        }

        /// <summary>
        /// Relies on _size having been filled in DoShowDialog. If it is still empty, adjustFormSize
        /// changes nothing.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            this.adjustFormSize();
        }

        /// <summary>
        /// Loads the slide settings and every slide from the value bag into the options control and
        /// the item strip.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            // Duration is stored in milliseconds with a default of 7000, giving 7 seconds. Integer
            // division truncates, so a stored 7500 shows as 7.
            this._OptionsControl.DurationInSeconds = ConvertHelper.ToInt32(this.Article.Values.GetValue("duration"), 7000) / 1000;
            this._OptionsControl.Effect = ConvertHelper.ToString(this.Article.Values.GetValue("effect"), "slide");
            this._OptionsControl.AutoPlay = ConvertHelper.ToBoolean(this.Article.Values.GetValue("autoplay"), true);

            // The loop runs from 1 to count inclusive, so a count of zero or less yields an empty
            // strip.
            int count = ConvertHelper.ToInt32(this.Article.Values.GetValue("header-count"));

            List<HeaderItemInfo> list = new List<HeaderItemInfo>();

            for (int i = 1; i <= count; ++i)
            {
                HeaderItemInfo info;
                list.Add(info = new HeaderItemInfo
                {
                    Title = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-title-{0}", i))),
                    TitleAlign = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-title-align-{0}", i))),
                    TitleLevel = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-title-level-{0}", i))),
                    TitleColor = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-title-color-{0}", i))),
                    Description = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-description-{0}", i))),
                    ImageOid = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-image-{0}", i))),
                    ImageClickUrl = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-image-clickurl-{0}", i))),
                    ImageClickTarget = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-image-clickurl-{0}_target", i))),
                    ImageClickNoFollow = ConvertHelper.ToBoolean(this.Article.Values.GetValue(string.Format("header-image-clickurl-{0}_nofollow", i))),
                });

                // Resolves the image through the host's current project, not through
                // Article.WebProject. An id that does not resolve gives a null asset.
                string imageObjectID = info.ImageOid;
                WebImageAsset imageAsset = imageObjectID == null ? null : MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(imageObjectID);
                info.AssignNewImage(imageAsset);
            }

            this._ItemsSelectControl.AddItems(list.Cast<BaseHeaderItemInfo>().ToArray());

            // Hier darf die Vorschau angeboten werden.
            this._ButtonQuickPreview.Visible = this.IsNew == false && this._ghostIndicatorController.IsActive == false && QuickPreviewPageRenderer.IsEnabled == true;
        }

        /// <summary>
        /// Writes the dialog state back into the value bag.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            // Edits to the selected slide live only in the editor controls until another item is
            // selected, so they must be flushed into its HeaderItemInfo before the list is read.
            this.putControlsToItem(this._ItemsSelectControl.GetSelectedHeaderItem());

            this.Article.Values["duration"] = this._OptionsControl.DurationInSeconds * 1000;
            this.Article.Values["effect"] = this._OptionsControl.Effect;
            this.Article.Values["autoplay"] = this._OptionsControl.AutoPlay;

            // Removing "{0}" turns each key pattern into a prefix, for example "header-title-{0}"
            // into "header-title-". "header-count" matches none of them and survives the clean-up.
            string[] removePrefices = new[]
            {
                "header-title-{0}".Replace("{0}", ""),
                "header-title-align-{0}".Replace("{0}", ""),
                "header-title-level-{0}".Replace("{0}", ""),
                "header-title-color-{0}".Replace("{0}", ""),
                "header-description-{0}".Replace("{0}", ""),
                "header-image-{0}".Replace("{0}", ""),
                "header-image-clickurl-{0}".Replace("{0}", ""),
                "header-image-clickurl-{0}_target".Replace("{0}", ""),
                "header-image-clickurl-{0}_nofollow".Replace("{0}", ""),
            };

            // The loop runs over a snapshot of the keys, so it does not enumerate the collection
            // it changes. Every key matching a prefix, ignoring case, is set to null, which clears
            // leftovers from slides that were deleted.
            string[] valueKeys = this.Article.Values.Keys.ToArray();
            for (int j = 0; j < valueKeys.Length; j++)
            {
                string valueKey = valueKeys[j];
                if (string.IsNullOrEmpty(valueKey) == false && removePrefices.Any(s => valueKey.StartsWithNoCase(s)))
                    this.Article.Values[valueKey] = null;
            }

            BaseHeaderItemInfo[] items = this._ItemsSelectControl.GetItems();

            // Slides are rewritten 1-based in strip order, so deleting slide 2 of 3 moves the old
            // slide 3 to index 2.
            this.Article.Values["header-count"] = items.Length;
            for (int i = 0; i < items.Length; ++i)
            {
                int index = i + 1;

                HeaderItemInfo info = (HeaderItemInfo)items[i];

                this.Article.Values[string.Format("header-title-{0}", index)] = info.Title;
                this.Article.Values[string.Format("header-title-align-{0}", index)] = info.TitleAlign;
                this.Article.Values[string.Format("header-title-level-{0}", index)] = info.TitleLevel;
                this.Article.Values[string.Format("header-title-color-{0}", index)] = info.TitleColor;
                this.Article.Values[string.Format("header-description-{0}", index)] = info.Description;
                this.Article.Values[string.Format("header-image-{0}", index)] = WebHelper.IntelligentBuildObjectIDString(info.ImageOid, ObjectType.Image);
                this.Article.Values[string.Format("header-image-clickurl-{0}", index)] = info.ImageClickUrl;
                this.Article.Values[string.Format("header-image-clickurl-{0}_target", index)] = info.ImageClickTarget;
                this.Article.Values[string.Format("header-image-clickurl-{0}_nofollow", index)] = info.ImageClickNoFollow;
            }

            // Sets the article's summary text. The first slide's title or description is used; if
            // that is empty, a one-item or a counted multi-item text is used, and an empty list
            // gets its own text. Example: three slides with an empty first title give
            // SR_MultipleHeaderElements formatted with 3.
            string formatStringFieldName = ArticleEditorTypeDetailsAttribute.Get(ArticleEditorType.PageHeader).FormatStringFieldName;
            if (items.Length > 0)
            {
                HeaderItemInfo first = (HeaderItemInfo)items[0];
                string headerElementText = first.TitleOrDescription;
                if (string.IsNullOrEmpty(headerElementText) == true)
                    if (items.Length == 1)
                        this.Article.Values[formatStringFieldName] = Resources.SR_OneHeaderElement;
                    else
                        this.Article.Values[formatStringFieldName] = string.Format(Resources.SR_MultipleHeaderElements, items.Length);
                else
                    this.Article.Values[formatStringFieldName] = headerElementText;
            }
            else
                this.Article.Values[formatStringFieldName] = Resources.SR_NoHeaderItemsExcerpt;
        }

        /// <summary>
        /// Toggles the options panel by animating the form height. The panel's current visibility
        /// decides the direction, and the check state of the button is set only when the animation
        /// completes.
        /// </summary>
        private void buttonOptions_Click(object sender, EventArgs e)
        {
            if (this._OptionsPanel.Visible == true)
            {
                this.disableAnchors();

                Transition transition = TransitionHelper.CreateDefaultTransition();
                // Collapse: the height goes back to _initialCollapsedHeight. The panel is hidden
                // only at the end, so it is cut off gradually instead of vanishing first.
                transition.@add(this, "Height", this._initialCollapsedHeight);

                transition.TransitionCompletedEvent += (a, b) =>
                {
                    // The completion work is marshalled synchronously through SyncOrAsyncInvoke
                    // before the anchors and controls are touched.
                    this.SyncOrAsyncInvoke(AsyncMode.Synchronous, () =>
                    {
                        this.enableAnchors();

                        this._OptionsPanel.Visible = false;
                        this._ButtonOptions.Checked = false;
                    });
                };

                transition.run();
            }
            else
            {
                this.disableAnchors();

                // Expand: the panel is made visible before the animation, so the growing form
                // reveals it.
                this._OptionsPanel.Visible = true;

                Transition transition = TransitionHelper.CreateDefaultTransition();
                transition.@add(this, "Height", this._initialCollapsedHeight + this._expandCollapseHeightDelta);

                transition.TransitionCompletedEvent += (a, b) =>
                {
                    this.SyncOrAsyncInvoke(AsyncMode.Synchronous, () =>
                    {
                        this.enableAnchors();

                        this._ButtonOptions.Checked = true;
                    });
                };

                transition.run();
            }
        }

        /// <summary>
        /// Saves the current anchors and pins the content controls to the top, left and right, so
        /// only the bottom edge moves with Height. It must be paired with enableAnchors; a second
        /// call in between would save the pinned anchors over the designer ones.
        /// </summary>
        private void disableAnchors()
        {
            this._imagePictureBoxAnchor = this._ImagePictureBox.Anchor;
            this._nameTextBoxAnchor = this._HeadlineControl.Anchor;
            this._clickThroughUrlControlAnchor = this._ClickThroughUrlControl.Anchor;
            this._descriptionTextBoxAnchor = this._DescriptionTextBox.Anchor;
            this._optionsPanelAnchor = this._OptionsPanel.Anchor;

            this._ImagePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._HeadlineControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._ClickThroughUrlControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._DescriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._OptionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Restores the anchors saved by the last disableAnchors call.
        /// </summary>
        private void enableAnchors()
        {
            this._ImagePictureBox.Anchor = this._imagePictureBoxAnchor;
            this._ClickThroughUrlControl.Anchor = this._clickThroughUrlControlAnchor;
            this._HeadlineControl.Anchor = this._nameTextBoxAnchor;
            this._DescriptionTextBox.Anchor = this._descriptionTextBoxAnchor;
            this._OptionsPanel.Anchor = this._optionsPanelAnchor;
        }

        /// <summary>
        /// Switches the editor controls between slides. The previous slide is saved first, then the
        /// new one is loaded. If no slide is now selected, the controls keep their old contents.
        /// </summary>
        private void itemsSelectControl_ItemSelected(object sender, SelectedHeaderItemChangedEventArgs e)
        {
            bool tempDuringItemsSelectControl = this._duringItemsSelectControl;
            this._duringItemsSelectControl = true;
            try
            {
                this.putControlsToItem(e.PreviouslySelectedItem);

                if (e.SelectedItem != null)
                {
                    HeaderItemInfo item = (HeaderItemInfo)e.SelectedItem;

                    this._HeadlineControl.SetInformation(new HeadlineInformation
                    {
                        Text = item.Title,
                        Align = item.TitleAlign,
                        Level = item.TitleLevel,
                        Color = item.TitleColor,
                    });

                    // NoFollow defaults to true when the item's value does not convert to a
                    // boolean; the no-link button is always offered.
                    this._ClickThroughUrlControl.Initialize(new UrlEnterInformation
                    {
                        Url = ConvertHelper.ToString(item.ImageClickUrl),
                        Target = ConvertHelper.ToString(item.ImageClickTarget),
                        NoFollow = ConvertHelper.ToBoolean(item.ImageClickNoFollow, true),
                        HasNoLinkButton = true,
                    });

                    this._DescriptionTextBox.Text = item.Description;

                    string imageObjectID = item.ImageOid;
                    WebImageAsset imageAsset = imageObjectID == null ? null : MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(imageObjectID);

                    // Tag is set after the preview and becomes the image id that later reads such
                    // as putControlsToItem, editImage and the popup menu rely on. A missing asset
                    // shows the "no image" placeholder.
                    this.doUpdateImagePreview(imageAsset?.GetImage(ImageFileVersion1.Normal));
                    this._ImagePictureBox.Tag = imageObjectID;
                }

                // Moves focus to the headline and places the caret at the end of its text. This
                // only happens when the text is not empty.
                this.Focus();
                this.Select();

                this._HeadlineControl.Select();
                this._HeadlineControl.Focus();

                if (this._HeadlineControl.Text.Length > 0)
                    this._HeadlineControl.Select(this._HeadlineControl.Text.Length, 0);
            }
            finally
            {
                this._duringItemsSelectControl = tempDuringItemsSelectControl;
            }
        }

        /// <summary>
        /// Copies the editor controls into the given item: the image id from the picture box Tag,
        /// the description, the headline parts and the link. A null item is ignored.
        /// </summary>
        private void putControlsToItem(BaseHeaderItemInfo item)
        {
            if (item != null)
            {
                HeaderItemInfo info = (HeaderItemInfo)item;

                info.ImageOid = this._ImagePictureBox.Tag as string;

                info.Description = this._DescriptionTextBox.Text;

                HeadlineInformation headlineResult = this._HeadlineControl.GetInformation();
                info.Title = headlineResult.Text;
                info.TitleAlign = headlineResult.Align;
                info.TitleLevel = headlineResult.Level;
                info.TitleColor = headlineResult.Color;

                UrlEnterResult urlResult = this._ClickThroughUrlControl.GetResult();
                info.ImageClickUrl = urlResult.Url;
                info.ImageClickTarget = urlResult.Target;
                info.ImageClickNoFollow = urlResult.NoFollow;
            }
        }

        /// <summary>
        /// Rebuilds the normal and hover previews for the picture box. A null image gets a
        /// placeholder text drawn inside the box less 4 px on each side. Any other image is fitted
        /// within the box with a border.
        /// </summary>
        private void doUpdateImagePreview(Image image)
        {
            Size drawingSize = this._ImagePictureBox.Size;

            // Clean-Up.
            this._normalImage.SafeDispose();

            // Apply to image.
            this._normalImage = image == null
                ? ImageDrawer.AddBorderWithExactImageDimensions(CenteredTextOnImageDrawer.DrawCenteredText(@"Kein Bild", SkinHelper.DisabledTextColor, SkinHelper.TextEditBackgroundColor, normalizeSize(new Size(drawingSize.Width - 8, drawingSize.Height - 8))), drawingSize)
                : ImageDrawer.AddBorderWithMaxImageDimensions(image, drawingSize);

            // Clean-Up.
            this._hoverImage.SafeDispose();

            // The hover variant overlays the click-to-change hint on the normal image and is shown
            // by the MouseEnter handler.
            this._hoverImage = LogoCanvasImageDrawingController.DrawLogoImageHover(this._normalImage, this._normalImage.Size, Resources.ClickToChange, 0);

            // Apply.
            this._ImagePictureBox.Image = this._normalImage;

            // Show if we are not in ghosted-mode, right?
            if (this._ghostIndicatorController.IsActive == false)
                this._ImagePictureBox.Visible = true;
        }

        /// <summary>
        /// Clamps each side to the range 1 to 1000. For example, 652 x 188 stays the same, -8
        /// becomes 1 and 1500 becomes 1000.
        /// </summary>
        private static Size normalizeSize(Size size)
        {
            int normalizeWidth = Math.Min(1000, Math.Max(1, size.Width));
            int normalizeHeight = Math.Min(1000, Math.Max(1, size.Height));

            Size normalizedSize = new Size(normalizeWidth, normalizeHeight);
            return normalizedSize;
        }

        /// <summary>
        /// Handles the strip's plus button. A slide is added even when the import is cancelled; it
        /// then has a null image id.
        /// </summary>
        private void itemsSelectControl_WantAddNewItem(object sender, EventArgs e)
        {
            WebImageAsset imageAsset = this._size.IsEmpty == true || this._size.Width <= 0 || this._size.Height <= 0
                    ? AssetManagementImagesUIHelper.QuickImportImageNew(true)
                    : AssetManagementImagesUIHelper.QuickImportImageSized(this._size, true);

            HeaderItemInfo info = new HeaderItemInfo
            {
                ImageOid = imageAsset?.ObjectID,
            };

            info.AssignNewImage(imageAsset);

            this._ItemsSelectControl.AddItem(info);
        }

        /// <summary>
        /// Routes the OK button to the base class's OK handling.
        /// </summary>
        private void CmdOK_Click(object sender, System.EventArgs e)
        {
            this.buttonOK_Click(sender, e);
        }

        /// <summary>
        /// The item's index comes from the event args stored on the menu link by
        /// itemsSelectControl_RightClickOnItem.
        /// </summary>
        private void deleteButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            RightClickOnItemEventArgs args = (RightClickOnItemEventArgs)e.Link.Data;
            this._ItemsSelectControl.RemoveItemAt(args.Index);
        }

        /// <summary>
        /// Together with the check in itemsSelectControl_RightClickOnItem, this keeps the last
        /// remaining slide from being deleted.
        /// </summary>
        private void headerItemPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // Hide if we only have one item or less.
            e.Cancel = this._ItemsSelectControl.ItemCount <= 1;
        }

        /// <summary>
        /// Any mouse button opens the image menu at the click position.
        /// </summary>
        private void imagePictureBox_Click(object sender, MouseEventArgs e)
        {
            this.imagePopupMenu.ShowPopup(this._ImagePictureBox.PointToScreen(e.Location));
        }

        /// <summary>
        /// Opens the image editor for the current slide's asset. Only framing and crop-zoom are
        /// allowed, and the crop-zoom is forced to the style's target size _size. If the Tag id no
        /// longer resolves, a warning is shown and nothing is edited.
        /// </summary>
        private void editImage()
        {
            string imageObjectID = (string)this._ImagePictureBox.Tag;
            WebImageAsset imageAsset = imageObjectID == null ? null : this.Article.WebProject.AssetManager.GetImageAssetByObjectID(imageObjectID);

            if (imageAsset == null)
            {
                MainHost.Instance.MessageBoxShow(this, @"Das Bild kann nicht bearbeiten werden, weil es nicht vorhanden ist.", RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ImageAssetEditParameters parameters = new ImageAssetEditParameters
            {
                AllowFrames = true,
                AllowResize = false,
                AllowRotate = false,
                AllowCrop = false,

                AllowCropZoom = true,
                ForceCropZoomSize = this._size,
            };

            // Only on a confirmed edit are the preview and the selected slide in the strip
            // refreshed from the changed asset.
            if (AssetManagementImagesUIEditingController.EditImage(imageAsset, parameters))
            {
                // Reload
                this.doUpdateImagePreview(imageAsset.GetImage(ImageFileVersion1.Normal));

                // Save
                HeaderItemInfo item = (HeaderItemInfo)this._ItemsSelectControl.GetSelectedHeaderItem();
                item.AssignNewImage(imageAsset);
                this._ItemsSelectControl.UpdateHeaderItem(item);
            }
        }

        private void buttonEditImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.editImage();
        }

        /// <summary>
        /// Replaces the current slide's image with a newly imported one. A null or empty result
        /// leaves everything unchanged.
        /// </summary>
        private void buttonImportImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            WebImageAsset imageAsset = this._size.IsEmpty == true || this._size.Width <= 0 || this._size.Height <= 0
                    ? AssetManagementImagesUIHelper.QuickImportImageNew(true)
                    : AssetManagementImagesUIHelper.QuickImportImageSized(this._size, true);

            if (imageAsset != null && imageAsset.IsNullOrEmpty() == false)
            {
                this._ImagePictureBox.Tag = imageAsset.ObjectID;

                this.doUpdateImagePreview(imageAsset.GetImage(ImageFileVersion1.Normal));

                HeaderItemInfo item = (HeaderItemInfo)this._ItemsSelectControl.GetSelectedHeaderItem();
                item.AssignNewImage(imageAsset);
                this._ItemsSelectControl.UpdateHeaderItem(item);
            }
        }

        /// <summary>
        /// Clears the image from the Tag, the preview and the selected slide, so the headline
        /// handler may again copy titles into the strip.
        /// </summary>
        private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            this._ImagePictureBox.Tag = null;

            this.doUpdateImagePreview(null);

            HeaderItemInfo item = (HeaderItemInfo)this._ItemsSelectControl.GetSelectedHeaderItem();
            item.AssignNewImage(null);
            this._ItemsSelectControl.UpdateHeaderItem(item);
        }

        /// <summary>
        /// Import stays visible in all cases, so a slide without an image can still get one.
        /// </summary>
        private void imagePopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // Es darf keine Aktionen ausem Bildermenü geben, wenn es kein Bild für dieses Item gibt.
            bool hasImage = this._ImagePictureBox.Tag != null;
            this.buttonEditImage.SetVisible(hasImage);
            this.buttonImageManagement.SetVisible(hasImage);
            this.buttonNoImage.SetVisible(hasImage);
        }

        /// <summary>
        /// Connects the advanced-settings controller only now, when the form is loading, then
        /// centres the form and runs a UI update so the Edit button state is set.
        /// </summary>
        private void PageHeaderEditForm_Load(object sender, EventArgs e)
        {
            this._advancedArticleSettingsController.Connect(this);

            this.CenterToParent();

            this.PerformUpdateUI();
        }

        /// <summary>
        /// Writes the new height and the name of every method on the current call stack to the
        /// trace output.
        /// </summary>
        private void PageHeaderEditForm_SizeChanged(object sender, EventArgs e)
        {
            Trace.TraceInformation("Size changed. Height is now {0}px. Stack trace:", this.Height);

            StackTrace stackTrace = new StackTrace();
            StackFrame[] frames = stackTrace.GetFrames();
            if (frames != null)
            {
                foreach (StackFrame frame in frames)
                    Trace.TraceInformation("    {0}", frame.GetMethod().Name);
            }
        }

        /// <summary>
        /// The MouseEnter and MouseLeave handlers swap between the two previews built by
        /// doUpdateImagePreview.
        /// </summary>
        private void imagePictureBox_MouseEnter(object sender, EventArgs e)
        {
            this._ImagePictureBox.Image = this._hoverImage;
        }

        private void imagePictureBox_MouseLeave(object sender, EventArgs e)
        {
            this._ImagePictureBox.Image = this._normalImage;
        }

        /// <summary>
        /// The menu opens only when there are at least two slides. The click args are attached to
        /// its first link, the delete button, for deleteButton_ItemClick.
        /// </summary>
        private void itemsSelectControl_RightClickOnItem(object sender, RightClickOnItemEventArgs e)
        {
            if (this._ItemsSelectControl.ItemCount > 1)
            {
                this.headerItemPopupMenu.ItemLinks[0].Data = e;
                this.headerItemPopupMenu.ShowPopup(e.ScreenPos);
            }
        }

        /// <summary>
        /// Opens the image management dialog with the current slide's asset selected; its result is
        /// not used.
        /// </summary>
        private void buttonImageManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (AssetManagementImagesForm dialog = new AssetManagementImagesForm())
            {
                string objectID = (string)this._ImagePictureBox.Tag;
                dialog.SelectedAsset = objectID == null ? null : MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(objectID);
                dialog.ShowDialog(this);
            }
        }

        private void buttonQuickPreview_Click(object sender, EventArgs e)
        {
            this.DoPreview();
        }

        /// <summary>
        /// Mirrors headline edits into the selected slide's title in the strip. This happens only
        /// after Shown, never during a selection switch, and only when the slide has no image.
        /// </summary>
        private void headlineControl_ContentChanged(object sender, EventArgs e)
        {
            if (this._isInitialized == true)
                // Hier nach Initialisierung & auf keinen Fall wenn der Wechsel vom itemsSelectControl ausgelöst wird!
                if (this._duringItemsSelectControl == false)
                {
                    // Nur wenn kein Bild vorhanden ist, ändern wir das Bild in der Headerliste.
                    // Ansonsten wollen wir die Zurodnung von Bild zu Titel nich durcheinander bringen!
                    string imageObjectID = (string)this._ImagePictureBox.Tag;
                    if (imageObjectID == null)
                    {
                        HeaderItemInfo item = (HeaderItemInfo)this._ItemsSelectControl.GetSelectedHeaderItem();
                        if (item != null)
                        {
                            item.Title = this._HeadlineControl.Text;
                            this._ItemsSelectControl.UpdateHeaderItem(item);
                        }
                    }
                }
        }

        private void PageHeaderEditForm_Shown(object sender, EventArgs e)
        {
            this._isInitialized = true;
        }

        /// <summary>
        /// Disposes the designer components and the base form, then the two preview images this
        /// form owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);

            if (disposing)
            {
                this._normalImage.SafeDispose();
                this._hoverImage.SafeDispose();
            }
        }

        /// <summary>
        /// Builds the layout: an item strip docked at the top (118 px), a content panel with the
        /// picture box, link, headline, description and options, and a footer (44 px). The picture
        /// box is the only content control anchored top and bottom, so it absorbs height changes
        /// while anchors are active. It also sets up the bar manager with the delete and image
        /// popup menus.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(PageHeaderEditForm));
            this._ContentPanel = new MyPanelControl();
            this._ClickThroughUrlControl = new SimpleUrlEnterUserControl();
            this._HeadlineControl = new SingleHeadlineUserControlNew();
            this._DescriptionTextBox = new MinimalMinimalHtmlEditorUserControl();
            this._ImagePictureBox = new MyPictureBox();
            this._OptionsPanel = new MyPanelControl();
            this._OptionsControl = new MoreInformationControl();
            this._ItemsSelectControl = new ItemsSelectControl();
            this._FormBottomPanel1 = new FormBottomPanel();
            this._ButtonQuickPreview = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this._ButtonOptions = new MyFormFooterCheckButton();
            this._ButtonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this._ButtonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.barManager = new MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.deleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditImage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonImportImage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonImageManagement = new DevExpress.XtraBars.BarButtonItem();
            this.buttonNoImage = new DevExpress.XtraBars.BarButtonItem();
            this.headerItemPopupMenu = new MyPopupMenu(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.imagePopupMenu = new MyPopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ContentPanel)).BeginInit();
            this._ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ImagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._OptionsPanel)).BeginInit();
            this._OptionsPanel.SuspendLayout();
            this._FormBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerItemPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // _ContentPanel
            // 
            this._ContentPanel.Appearance.BackColor = Color.Transparent;
            this._ContentPanel.Appearance.Options.UseBackColor = true;
            this._ContentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._ContentPanel.Controls.Add(this._ClickThroughUrlControl);
            this._ContentPanel.Controls.Add(this._HeadlineControl);
            this._ContentPanel.Controls.Add(this._DescriptionTextBox);
            this._ContentPanel.Controls.Add(this._ImagePictureBox);
            this._ContentPanel.Controls.Add(this._OptionsPanel);
            this._ContentPanel.Dock = DockStyle.Fill;
            this._ContentPanel.Location = new Point(0, 118);
            this._ContentPanel.Name = "contentPanel";
            this._ContentPanel.Padding = new Padding(16);
            this._ContentPanel.Size = new Size(692, 534);
            this._ContentPanel.TabIndex = 1;
            // 
            // _ClickThroughUrlControl
            // 
            this._ClickThroughUrlControl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this._ClickThroughUrlControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this._ClickThroughUrlControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this._ClickThroughUrlControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this._ClickThroughUrlControl.Appearance.Options.UseBackColor = true;
            this._ClickThroughUrlControl.Appearance.Options.UseFont = true;
            this._ClickThroughUrlControl.Appearance.Options.UseForeColor = true;
            this._ClickThroughUrlControl.CueText = "Klick zum Bild-Klick-URL auswählen";
            this._ClickThroughUrlControl.IsModified = false;
            this._ClickThroughUrlControl.Location = new Point(16, 232);
            this._ClickThroughUrlControl.Name = "clickThroughUrlControl";
            this._ClickThroughUrlControl.Size = new Size(660, 30);
            this._ClickThroughUrlControl.TabIndex = 0;
            this._ClickThroughUrlControl.Tag = "";
            // 
            // _HeadlineControl
            // 
            this._HeadlineControl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this._HeadlineControl.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this._HeadlineControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this._HeadlineControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this._HeadlineControl.Appearance.Options.UseBackColor = true;
            this._HeadlineControl.Appearance.Options.UseFont = true;
            this._HeadlineControl.Appearance.Options.UseForeColor = true;
            this._HeadlineControl.CueText = "Überschrift";
            this._HeadlineControl.Location = new Point(16, 272);
            this._HeadlineControl.Name = "headlineControl";
            this._HeadlineControl.Size = new Size(660, 30);
            this._HeadlineControl.TabIndex = 1;
            this._HeadlineControl.ContentChanged += new EventHandler(this.headlineControl_ContentChanged);
            // 
            // _DescriptionTextBox
            // 
            this._DescriptionTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this._DescriptionTextBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this._DescriptionTextBox.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this._DescriptionTextBox.Appearance.Options.UseFont = true;
            this._DescriptionTextBox.Appearance.Options.UseForeColor = true;
            this._DescriptionTextBox.IsModified = false;
            this._DescriptionTextBox.Location = new Point(16, 309);
            this._DescriptionTextBox.Name = "descriptionTextBox";
            this._DescriptionTextBox.Size = new Size(660, 125);
            this._DescriptionTextBox.TabIndex = 2;
            // 
            // _ImagePictureBox
            // 
            this._ImagePictureBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this._ImagePictureBox.BackColor = Color.Transparent;
            this._ImagePictureBox.Cursor = Cursors.Hand;
            this._ImagePictureBox.ImeMode = ImeMode.NoControl;
            this._ImagePictureBox.Location = new Point(16, 16);
            this._ImagePictureBox.Name = "imagePictureBox";
            this._ImagePictureBox.Size = new Size(660, 196);
            this._ImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this._ImagePictureBox.TabIndex = 48;
            this._ImagePictureBox.TabStop = false;
            this._ImagePictureBox.MouseClick += new MouseEventHandler(this.imagePictureBox_Click);
            this._ImagePictureBox.MouseEnter += new EventHandler(this.imagePictureBox_MouseEnter);
            this._ImagePictureBox.MouseLeave += new EventHandler(this.imagePictureBox_MouseLeave);
            // 
            // _OptionsPanel
            // 
            this._OptionsPanel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this._OptionsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._OptionsPanel.Controls.Add(this._OptionsControl);
            this._OptionsPanel.Location = new Point(16, 450);
            this._OptionsPanel.Name = "optionsPanel";
            this._OptionsPanel.Size = new Size(660, 63);
            this._OptionsPanel.TabIndex = 2;
            // 
            // _OptionsControl
            // 
            this._OptionsControl.Appearance.BackColor = Color.Transparent;
            this._OptionsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this._OptionsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this._OptionsControl.Appearance.Options.UseBackColor = true;
            this._OptionsControl.Appearance.Options.UseFont = true;
            this._OptionsControl.Appearance.Options.UseForeColor = true;
            this._OptionsControl.Dock = DockStyle.Fill;
            this._OptionsControl.Location = new Point(0, 0);
            this._OptionsControl.Name = "optionsControl";
            this._OptionsControl.Size = new Size(660, 63);
            this._OptionsControl.TabIndex = 0;
            // 
            // _ItemsSelectControl
            // 
            this._ItemsSelectControl.Appearance.BackColor = Color.FromArgb(233, 233, 233);
            this._ItemsSelectControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this._ItemsSelectControl.Appearance.Options.UseBackColor = true;
            this._ItemsSelectControl.Appearance.Options.UseFont = true;
            this._ItemsSelectControl.AutoScrollPositionX = 0;
            this._ItemsSelectControl.AutoScrollPositionY = 0;
            this._ItemsSelectControl.Dock = DockStyle.Top;
            this._ItemsSelectControl.EmptyText = null;
            this._ItemsSelectControl.Location = new Point(0, 0);
            this._ItemsSelectControl.Name = "itemsSelectControl";
            this._ItemsSelectControl.Size = new Size(692, 118);
            this._ItemsSelectControl.TabIndex = 0;
            this._ItemsSelectControl.PlusClick += new EventHandler(this.itemsSelectControl_WantAddNewItem);
            this._ItemsSelectControl.RightClickOnItem += new EventHandler<RightClickOnItemEventArgs>(this.itemsSelectControl_RightClickOnItem);
            this._ItemsSelectControl.SelectedHeaderItemChanged += new EventHandler<SelectedHeaderItemChangedEventArgs>(this.itemsSelectControl_ItemSelected);
            // 
            // _FormBottomPanel1
            // 
            this._FormBottomPanel1.Controls.Add(this._ButtonQuickPreview);
            this._FormBottomPanel1.Controls.Add(this._ButtonOptions);
            this._FormBottomPanel1.Controls.Add(this._ButtonCancel);
            this._FormBottomPanel1.Controls.Add(this._ButtonOK);
            this._FormBottomPanel1.Dock = DockStyle.Bottom;
            this._FormBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this._FormBottomPanel1.Location = new Point(0, 652);
            this._FormBottomPanel1.Name = "formBottomPanel1";
            this._FormBottomPanel1.Size = new Size(692, 44);
            this._FormBottomPanel1.TabIndex = 2;
            // 
            // _ButtonQuickPreview
            // 
            this._ButtonQuickPreview.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this._ButtonQuickPreview.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this._ButtonQuickPreview.Appearance.Options.UseFont = true;
            this._ButtonQuickPreview.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._ButtonQuickPreview.ImageOptions.Image = ((Image)(resources.GetObject("buttonQuickPreview.ImageOptions.Image")));
            this._ButtonQuickPreview.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._ButtonQuickPreview.InternalCaptionOffset = new Point(0, 0);
            this._ButtonQuickPreview.InternalImageOffset = new Point(0, 0);
            this._ButtonQuickPreview.Location = new Point(45, 8);
            this._ButtonQuickPreview.Name = "buttonQuickPreview";
            this._ButtonQuickPreview.Size = new Size(28, 28);
            this._ButtonQuickPreview.TabIndex = 8;
            this._ButtonQuickPreview.ToolTip = "Vorschau (F5)";
            this._ButtonQuickPreview.Click += new EventHandler(this.buttonQuickPreview_Click);
            // 
            // _ButtonOptions
            // 
            this._ButtonOptions.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this._ButtonOptions.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this._ButtonOptions.Appearance.Options.UseFont = true;
            this._ButtonOptions.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._ButtonOptions.ImageOptions.Image = ((Image)(resources.GetObject("buttonOptions.ImageOptions.Image")));
            this._ButtonOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._ButtonOptions.InternalCaptionOffset = new Point(0, 0);
            this._ButtonOptions.InternalImageOffset = new Point(0, 0);
            this._ButtonOptions.Location = new Point(12, 8);
            this._ButtonOptions.Name = "buttonOptions";
            this._ButtonOptions.Size = new Size(28, 28);
            this._ButtonOptions.TabIndex = 3;
            this._ButtonOptions.ToolTip = "Weitere Einstellungen";
            this._ButtonOptions.Click += new EventHandler(this.buttonOptions_Click);
            // 
            // _ButtonCancel
            // 
            this._ButtonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this._ButtonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this._ButtonCancel.Appearance.Options.UseFont = true;
            this._ButtonCancel.DialogResult = DialogResult.Cancel;
            this._ButtonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._ButtonCancel.ImeMode = ImeMode.NoControl;
            this._ButtonCancel.InternalCaptionOffset = new Point(0, 0);
            this._ButtonCancel.InternalImageOffset = new Point(0, 0);
            this._ButtonCancel.Location = new Point(585, 8);
            this._ButtonCancel.Name = "buttonCancel";
            this._ButtonCancel.Size = new Size(93, 28);
            this._ButtonCancel.TabIndex = 1;
            this._ButtonCancel.Text = "Abbrechen";
            this._ButtonCancel.WantDrawFocusRectangle = false;
            // 
            // _ButtonOK
            // 
            this._ButtonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this._ButtonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this._ButtonOK.Appearance.Options.UseFont = true;
            this._ButtonOK.DialogResult = DialogResult.OK;
            this._ButtonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._ButtonOK.ImeMode = ImeMode.NoControl;
            this._ButtonOK.InternalCaptionOffset = new Point(0, 0);
            this._ButtonOK.InternalImageOffset = new Point(0, 0);
            this._ButtonOK.Location = new Point(487, 8);
            this._ButtonOK.Name = "buttonOK";
            this._ButtonOK.Size = new Size(93, 28);
            this._ButtonOK.TabIndex = 0;
            this._ButtonOK.Text = "OK";
            this._ButtonOK.WantDrawFocusRectangle = false;
            this._ButtonOK.Click += new EventHandler(this.CmdOK_Click);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.deleteButton,
            this.buttonEditImage,
            this.buttonImportImage,
            this.buttonImageManagement,
            this.buttonNoImage});
            this.barManager.MaxItemId = 6;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(692, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 696);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(692, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 696);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(692, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 696);
            // 
            // deleteButton
            // 
            this.deleteButton.Caption = "Löschen";
            this.deleteButton.Id = 0;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteButton_ItemClick);
            // 
            // buttonEditImage
            // 
            this.buttonEditImage.Caption = "Bearbeiten";
            this.buttonEditImage.Id = 1;
            this.buttonEditImage.Name = "buttonEditImage";
            this.buttonEditImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEditImage_ItemClick);
            // 
            // buttonImportImage
            // 
            this.buttonImportImage.Caption = "Bild auswählen";
            this.buttonImportImage.Id = 2;
            this.buttonImportImage.Name = "buttonImportImage";
            this.buttonImportImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonImportImage_ItemClick);
            // 
            // buttonImageManagement
            // 
            this.buttonImageManagement.Caption = "In Bilderverwaltung anzeigen";
            this.buttonImageManagement.Id = 4;
            this.buttonImageManagement.Name = "buttonImageManagement";
            this.buttonImageManagement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonImageManagement_ItemClick);
            // 
            // buttonNoImage
            // 
            this.buttonNoImage.Caption = "Kein Bild";
            this.buttonNoImage.Id = 5;
            this.buttonNoImage.Name = "buttonNoImage";
            this.buttonNoImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonNoImage_ItemClick);
            // 
            // headerItemPopupMenu
            // 
            this.headerItemPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteButton)});
            this.headerItemPopupMenu.Manager = this.barManager;
            this.headerItemPopupMenu.Name = "headerItemPopupMenu";
            this.headerItemPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.headerItemPopupMenu_BeforePopup);
            // 
            // imagePopupMenu
            // 
            this.imagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImportImage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonNoImage),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonImageManagement, true)});
            this.imagePopupMenu.Manager = this.barManager;
            this.imagePopupMenu.Name = "imagePopupMenu";
            this.imagePopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.imagePopupMenu_BeforePopup);
            // 
            // PageHeaderEditForm
            // 
            this.AcceptButton = this._ButtonOK;
            this.Appearance.BackColor = Color.FromArgb(247, 247, 247);
            this.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this._ButtonCancel;
            this.ClientSize = new Size(692, 696);
            this.Controls.Add(this._ContentPanel);
            this.Controls.Add(this._FormBottomPanel1);
            this.Controls.Add(this._ItemsSelectControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageHeaderEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Header";
            this.Load += new EventHandler(this.PageHeaderEditForm_Load);
            this.Shown += new EventHandler(this.PageHeaderEditForm_Shown);
            this.SizeChanged += new EventHandler(this.PageHeaderEditForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this._ContentPanel)).EndInit();
            this._ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ImagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._OptionsPanel)).EndInit();
            this._OptionsPanel.ResumeLayout(false);
            this._FormBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerItemPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created by InitializeComponent. The names with an underscore are the ones the
        /// logic above reads and writes.
        /// </summary>
        private MyPanelControl _ContentPanel;
        private FormBottomPanel _FormBottomPanel1;
        private MyPanelControl _OptionsPanel;
        private MyFormFooterCheckButton _ButtonOptions;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton _ButtonCancel;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton _ButtonOK;
        private MyPictureBox _ImagePictureBox;
        private MinimalMinimalHtmlEditorUserControl _DescriptionTextBox;
        private ItemsSelectControl _ItemsSelectControl;
        private MoreInformationControl _OptionsControl;
        private MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem deleteButton;
        private MyPopupMenu headerItemPopupMenu;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.BarButtonItem buttonEditImage;
        private DevExpress.XtraBars.BarButtonItem buttonImportImage;
        private MyPopupMenu imagePopupMenu;
        private SingleHeadlineUserControlNew _HeadlineControl;
        private DevExpress.XtraBars.BarButtonItem buttonImageManagement;
        private SimpleUrlEnterUserControl _ClickThroughUrlControl;
        private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton _ButtonQuickPreview;
        private DevExpress.XtraBars.BarButtonItem buttonNoImage;
    }
}
