/*
 * Provides a dialog for editing a header article that holds an ordered list of slides, each with a
 * title, description and image, plus playback options for duration, effect and autoplay. The
 * article's Values store the slides as a header-count key and numbered header-title-N,
 * header-description-N and header-image-N keys. FillItemToControls reads these keys into the item
 * selector, and FillControlsToItem clears every such key and writes the current list back,
 * renumbered from 1. While a slide is selected, the name box, description box and picture box show
 * it, and putControlsToItem copies their contents back into the slide before another slide is
 * shown or the dialog is saved. The form starts with the options panel hidden, and the options
 * button animates the height between the collapsed and expanded states while control anchors are
 * temporarily overridden.
 */
namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.PageHeader
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;

    using NorvoFen.ImageEditing.Core.MemoryLeaks;
    using NorvoFen.Main.Assets.Images.Other;
    using NorvoFen.Main.PageItems.Articles;
    using NorvoFen.Main.PageItems.Articles.Inheritance;
    using NorvoFen.Main.PageItems.Helper;
    using NorvoFen.Main.PageItems.PageItemDataInputs.Link;
    using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.PageHeader.SelectionNew;
    using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.SingleImage;
    using NorvoFen.Main.Project.Configuration;

    using NorvoFen.RuntimeBase.Model;
    using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Tools;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;

    using EltaTor.Common;
    using EltaTor.WinForms.Common;

    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Properties;
    using NorvoFen.RuntimeBase;
    using NorvoFen.RuntimeBase.AppHost;
    using NorvoFen.RuntimeBusinessLogic.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using SolsaRel.General.UIUpdating;
    using SolsaRel.Skinning;
    using SolsaRel.Skinning.CustomButton.FooterCheck;
    using SolsaRel.Skinning.CustomCheckEdit;
    using SolsaRel.Skinning.CustomHyperLinkEdit;
    using SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration;
    using SolsaRel.Specialized.HeaderArticle.TopSelection.Frontend;
    using Trace = System.Diagnostics.Trace;
    using StackTrace = System.Diagnostics.StackTrace;
    using StackFrame = System.Diagnostics.StackFrame;

    /// <summary>
    /// Present the user with a control to edit the header information.
    /// </summary>
    // ReSharper disable once InheritdocConsiderUsage
    public partial class PageHeaderEditForm : PageItemArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        #region Constants and Fields
        /// <summary>
        /// The _advanced article settings controller.
        /// </summary>
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;

        /// <summary>
        /// The _expand collapse height.
        /// </summary>
        private readonly int _expandCollapseHeight;

        /// <summary>
        /// The _ghost indicator controller.
        /// </summary>
        private readonly GhostIndicatorController _ghostIndicatorController;

        /// <summary>
        /// The _description text box anchor.
        /// </summary>
        private AnchorStyles _descriptionTextBoxAnchor;

        /// <summary>
        /// The _image picture box anchor.
        /// </summary>
        private AnchorStyles _imagePictureBoxAnchor;

        /// <summary>
        /// The _initial collapsed height.
        /// </summary>
        private int _initialCollapsedHeight;

        /// <summary>
        /// The _name text box anchor.
        /// </summary>
        private AnchorStyles _nameTextBoxAnchor;

        /// <summary>
        /// The _options panel anchor.
        /// </summary>
        private AnchorStyles _optionsPanelAnchor;

        /// <summary>
        /// Whether the anchors are currently overridden.
        /// </summary>
        private bool _anchorsDisabled;

        /// <summary>
        /// The size of the images needed.
        /// </summary>
        private Size _size;

        /// <summary>
        /// The hover image.
        /// </summary>
        private Image _hoverImage;

        /// <summary>
        /// The normal image.
        /// </summary>
        private Image _normalImage;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PageHeaderEditForm"/> class.
        /// </summary>
        public PageHeaderEditForm()
        {
            this.InitializeComponent();

            // In the designer the runtime setup below is skipped, so the full expanded layout
            // stays editable; both readonly controllers then stay null.
            if (this.DesignMode)
            {
                return;
            }

            // The item selector takes the skin's header background colour.
            this.itemsSelectControl.BackColor = SkinHelper.NewWebsiteWizardHeaderBackgroundColor;
            // _expandCollapseHeight is the vertical space the options panel takes below the
            // description box in the designed layout; e.g. a description bottom of 300 and a panel
            // bottom of 420 give 120 pixels to hide or reveal.
            this._expandCollapseHeight = this.optionsPanel.Bottom - this.descriptionTextBox.Bottom;

            // Anchors are frozen to top, left and right while the form shrinks, so no control is
            // stretched or moved by the height change; enableAnchors restores the designed anchors
            // afterwards.
            this.disableAnchors();
            this.Height -= this._expandCollapseHeight;
            // _initialCollapsedHeight is the height the options button returns to when collapsing;
            // adjustFormSize later replaces it after fitting the image.
            this._initialCollapsedHeight = this.Height;
            this.optionsPanel.Visible = false;
            this.enableAnchors();

            // Both controllers are created only outside design mode; the Article setter and the
            // Load handler depend on them.
            this._ghostIndicatorController = new GhostIndicatorController();
            this._advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();
        } 
        #endregion

        #region Public Properties

        /// <summary>
        /// The article.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override WebArticle Article
        {
            get
            {
                return base.Article;
            }

            set
            {
                // The base stores the article first, so the ghost controller below receives the
                // new value through this.Article.
                base.Article = value;

                // The options panel is tagged with the controller's DoNotRestoreVisibility marker
                // before it is passed to Connect below.
                this.optionsPanel.Tag = GhostIndicatorController.DoNotRestoreVisibility;

                // Hands the controller the article, the form and the controls it works on; the
                // first argument is a callback that always returns -1.
                this._ghostIndicatorController.Connect(
                    () => (-1),
                    this.Article,
                    this,
                    this.contentPanel,
                    this.buttonOK,
                    this.buttonCancel,
                    this.buttonOptions,
                    this.itemsSelectControl,
                    this.nameTextBox,
                    this.descriptionTextBox,
                    this.optionsPanel,
                    this.imagePictureBox);

                // Unghosting is forwarded to the options control, and a request to edit the
                // original goes to CancelAndEditOriginal. These handlers are added each time
                // Article is assigned.
                this._ghostIndicatorController.Unghost += (_, __) =>
                {
                    this.optionsControl.NotifyUnghost();
                };
                this._ghostIndicatorController.EditOriginal += (_, __) =>
                {
                    this.CancelAndEditOriginal();
                };
                // The check runs with false here; ShowMoreDialog calls it with true after the
                // advanced dialog is confirmed.
                this._ghostIndicatorController.CheckAdd(false);
            }
        }

        #endregion

        #region Properties
        /// <summary>
        ///     Gets Style.
        /// </summary>
        protected override WebStyleBase Style
        {
            get
            {
                // Null until an article has been assigned.
                return this.Article != null ? this.Article.ElementStyle : null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether can change dialog size by code.
        /// </summary>
        protected internal override bool CanChangeDialogSizeByCode
        {
            get
            {
                // Always false for this dialog; its height is set only by the constructor,
                // adjustFormSize and the options animation.
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether want zoom.
        /// </summary>
        protected override bool WantZoom
        {
            get
            {
                // Zoom is off, matching the empty ApplyZoomAndResizeStuff override.
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether we want the ability to save restore boundaries we remember the window position.
        /// </summary>
        protected internal override bool CanSaveRestoreWindowInformation
        {
            get
            {
                // Always false for this dialog.
                return false;
            }
        }
        #endregion // Properties

        #region Langauge independent

        /// <summary>
        /// Gets IAdvancedArticleSettingsHolder.Article.
        /// </summary>
        WebArticle IAdvancedArticleSettingsHolder.Article
        {
            get
            {
                // Exposes the same article the form edits.
                return this.Article;
            }
        }

        /// <summary>
        /// Gets ButtonShowHideMore.
        /// </summary>
        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
        {
            get
            {
                // The options toggle button doubles as the holder's show/hide-more button.
                return this.buttonOptions;
            }
        }

        /// <summary>
        /// Gets Form.
        /// </summary>
        PageItemArticleEditFormBase IAdvancedArticleSettingsHolder.Form
        {
            get
            {
                // The holder's Form is this dialog itself.
                return this;
            }
        }

        /// <summary>
        /// Gets AreaInfo.
        /// </summary>
        WebPageAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
        {
            get
            {
                // Passes through the form's own AreaInfo.
                return this.AreaInfo;
            }
        }
        #endregion
        #region Implemented from interface

        /// <summary>
        /// Gets InheritCheckEdit.
        /// </summary>
        MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit
        {
            get
            {
                // The inherit checkbox is the one inside the options control.
                return this.optionsControl.InheritCheckEdit;
            }
        }

        /// <summary>
        /// Gets RssCheckEdit.
        /// </summary>
        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
        {
            get
            {
                // This form has no RSS checkbox, so the holder member returns null.
                return null;
            }
        }

        /// <summary>
        /// Gets the more link edit.
        /// </summary>
        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
        {
            get
            {
                // The more-link editor is the one inside the options control.
                return this.optionsControl.MoreLinkEdit;
            }
        }

        /// <summary>
        /// Handles IAdvancedArticleSettingsHolder.InitiallyCollapse.
        /// </summary>
        /// <param name="hasRssCheckEdit">
        /// The has Rss Check Edit.
        /// </param>
        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            // already collapsed in constructor
        }

        /// <summary>
        /// Handles IAdvancedArticleSettingsHolder.Expand.
        /// </summary>
        void IAdvancedArticleSettingsHolder.Expand()
        {
            // not needed
        }

        /// <summary>
        /// Handles IAdvancedArticleSettingsHolder.Collapse.
        /// </summary>
        void IAdvancedArticleSettingsHolder.Collapse()
        {
            // not needed
        }

        /// <summary>
        /// Handles IAdvancedArticleSettingsHolder.ShowMoreDialog.
        /// </summary>
        void IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            // The advanced form is disposed when the using block ends, whatever the dialog result.
            using (var moreForm = new ArticleEditFormAdvanced())
            {
                // Initialized with the current article and area info; the second argument is null
                // and the last is false.
                moreForm.Initialize(this.Article, null, this.AreaInfo, false);

                // Only on OK does the form refresh its UI and rerun the ghost check with true; a
                // cancelled dialog changes nothing here.
                if (moreForm.ShowDialog(this) == DialogResult.OK)
                {
                    base.PerformUpdateUI(null);
                    this._ghostIndicatorController.CheckAdd(true);
                }
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// The apply zoom and resize stuff.
        /// </summary>
        protected override void ApplyZoomAndResizeStuff()
        {
            // we do not want any zooming.
        }

        /// <summary>
        /// The do show dialog.
        /// </summary>
        /// <param name="owner">
        /// The owner.
        /// </param>
        /// <returns>
        /// The <see cref="DialogResult"/>.
        /// </returns>
        public override DialogResult DoShowDialog(IWin32Window owner)
        {
            // The target image size comes from two lookup IDs stored in the article's values,
            // falling back to the article's element style. The result in _size drives the import
            // size, the crop-zoom size and the fitted picture box height.
            this._size = LayoutReadWriteImageHelper.LookupImageDimensions(
                                                            MainHost.Current,
                                                            this.Article.WebProject,
                                                            this.Article.Values.GetValueOrDefault("_widthLookupUniqueID", this.Article.ElementStyle),
                                                            this.Article.Values.GetValueOrDefault("_heightLookupUniqueID", this.Article.ElementStyle));
            // A new header article must start with one image before the dialog opens.
            if (this.IsNew)
            {
                // A non-empty size with both sides positive imports at that size; otherwise the
                // import is unsized. The same test is used by every import path in this form.
                WebImageAsset newImage = (this._size.IsEmpty || this._size.Width <= 0 || this._size.Height <= 0)
                                             ? AssetManagementImagesUIHelper.QuickImportImageNew()
                                             : AssetManagementImagesUIHelper.QuickImportImageSized(this._size);
                // If the user cancels the import, the dialog is never shown and Cancel is
                // returned.
                if (newImage == null)
                {
                    return DialogResult.Cancel;
                }

                // Seeds a one-slide list: header-count 1 and header-image-1 holding the image's
                // object ID string, which FillItemToControls then reads back.
                this.Article.Values["header-count"] = 1;
                this.Article.Values[string.Format("header-image-{0}", 1)] =
                    WebHelper.IntelligentBuildObjectIDString(newImage.ObjectID, ObjectType.Image);
            }

            // Existing articles skip the import and go straight to the base dialog.
            return base.DoShowDialog(owner);
        }

        /// <summary>
        /// The do update u i.
        /// </summary>
        /// <param name="information">
        /// The information.
        /// </param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Updates are skipped in the designer, while the application is exiting, or when the
            // UUI controller rejects this update information.
            if (this.DesignMode || MainHost.Current.IsExiting
                || (this.UuiController.ShouldProcess(information) == false))
            {
                return;
            }

            base.DoUpdateUI(information);
        }

        /// <summary>
        /// The adjust form size.
        /// </summary>
        private void adjustFormSize()
        {
            // Without a usable target size, the designed picture box height is kept and the form
            // is not resized.
            if (this._size.IsEmpty || this._size.Width <= 0 || this._size.Height <= 0)
            {
                return;
            }
            
            // Both branches compute the same result: the picture box width times Height/Width
            // capped at 1, then limited to 80% of the primary screen's working area and to the
            // target height itself.
            if (this._size.Width > this._size.Height)
            {
                // E.g. a 1200×400 target with a 600-pixel-wide box gives a ratio of 0.333 and a
                // 200-pixel preview; if the box is now 350 high, the form shrinks by 150.
                var aspectRatio = Math.Min(1.0f, (float)this._size.Height / (float)this._size.Width);
                var newPictureBoxHeight = this.imagePictureBox.Width * aspectRatio;
                const float maxScreenPortion = 0.8f;
                // On a 1000-pixel-high working area the preview can be at most 800 pixels high.
                newPictureBoxHeight = Math.Min(newPictureBoxHeight, Screen.PrimaryScreen.WorkingArea.Height * maxScreenPortion);
                // The preview is never taller than the real image height.
                if (newPictureBoxHeight > this._size.Height)
                {
                    newPictureBoxHeight = this._size.Height;
                }

                var diffPictureBoxHeight = this.imagePictureBox.Height - newPictureBoxHeight;
                // The form height changes by the rounded difference; a taller target makes the
                // difference negative and grows the form instead.
                this.Height -= (int)Math.Round(diffPictureBoxHeight);

                // The collapse target follows the fitted height, so the options toggle returns to
                // this height.
                this._initialCollapsedHeight = this.Height;
            }
            else
            {   // height > width
                // For a portrait target Height/Width exceeds 1, so Math.Min caps the ratio at 1;
                // e.g. 400×800 with a 600-wide box gives 600, which then passes the screen and
                // 800-pixel limits unchanged.
                var aspectRatio = Math.Min(1.0f, (float)this._size.Height / (float)this._size.Width);
                var newPictureBoxHeight = this.imagePictureBox.Width * aspectRatio;
                const float maxScreenPortion = 0.8f;
                newPictureBoxHeight = Math.Min(newPictureBoxHeight, Screen.PrimaryScreen.WorkingArea.Height * maxScreenPortion);
                if (newPictureBoxHeight > this._size.Height)
                {
                    newPictureBoxHeight = this._size.Height;
                }

                var diffPictureBoxHeight = this.imagePictureBox.Height - newPictureBoxHeight;
                this.Height -= (int)Math.Round(diffPictureBoxHeight);

                // Same as the landscape branch: the fitted height becomes the new collapse target.
                this._initialCollapsedHeight = this.Height;
            }
        }

        /// <summary>
        /// The initially fill lists.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // adjustFormSize reads _size, which DoShowDialog sets; if this runs while _size is
            // still empty, no resize happens.
            this.adjustFormSize();
        }
        
        /// <summary>
        /// The fill item to controls.
        /// </summary>
        protected override void FillItemToControls()
        {
            // The base fill runs first, then the options and slides are loaded from the article's
            // values.
            base.FillItemToControls();

            //
            // Options
            //
            this.optionsControl.DurationInSeconds = ConvertHelper.ToInt32(this.Article.Values.GetValue("duration"), 7000) / 1000;
            // Missing values default to the slide effect and autoplay on; the duration defaults to
            // 7000 ms and is shown in whole seconds by integer division, e.g. 7500 becomes 7.
            this.optionsControl.Effect = ConvertHelper.ToString(this.Article.Values.GetValue("effect"), "slide");
            this.optionsControl.AutoPlay = ConvertHelper.ToBoolean(this.Article.Values.GetValue("autoplay"), true);

            //
            // Images and texts
            //
            int headerCount = ConvertHelper.ToInt32(this.Article.Values.GetValue("header-count"));
            // Slides are read for indexes 1 through header-count; a count of 0 or less yields an
            // empty list.
            var headerItems = new List<HeaderItemInfo>();
            for (var i = 1; i <= headerCount; i++)
            {
                // Each slide's title, description and image ID are read from its numbered keys and
                // converted to strings.
                var title = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-title-{0}", i)));
                var description = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-description-{0}", i)));
                var imageOid = ConvertHelper.ToString(this.Article.Values.GetValue(string.Format("header-image-{0}", i)));

                var headerItem = new HeaderItemInfo { Title = title, Description = description, ImageOid = imageOid };
                headerItems.Add(headerItem);

                var imageObjectId = headerItem.ImageOid;
                // The image is resolved through MainHost.Current's project asset manager, and the
                // result, which may be null for an unknown ID, is attached to the slide.
                var imageAsset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(imageObjectId);
                headerItem.AssignNewImage(imageAsset);
            }

            // All slides are added to the selector at once, as base-typed items.
            this.itemsSelectControl.AddItems(headerItems.Cast<BaseHeaderItemInfo>().ToArray());
        }
        
        /// <summary>
        /// The fill controls to item.
        /// </summary>
        protected override void FillControlsToItem()
        {
            // The base writes its fields first, then the options and slides are written below.
            base.FillControlsToItem();

            // The slide shown in the editors is saved first, so its latest title, description and
            // image are part of the list written below.
            this.putControlsToItem(this.itemsSelectControl.GetSelectedHeaderItem());

            //
            // Options
            //
            this.Article.Values["duration"] = this.optionsControl.DurationInSeconds * 1000;
            // Effect and autoplay are stored as is; the duration above goes back to milliseconds,
            // e.g. 7 seconds is stored as 7000.
            this.Article.Values["effect"] = this.optionsControl.Effect;
            this.Article.Values["autoplay"] = this.optionsControl.AutoPlay;

            //
            // images and texts
            //
            string[] toRemove = new[]
                {
                    "header-title-{0}".Replace("{0}", string.Empty), 
                    "header-description-{0}".Replace("{0}", string.Empty), 
                    "header-image-{0}".Replace("{0}", string.Empty)
                };
            // The prefixes are the key templates with the placeholder removed: header-title-,
            // header-description- and header-image-. The keys are copied to an array first because
            // the loop assigns into Values while going through them.
            var propertyNames = this.Article.Values.Keys.Cast<string>().ToArray();
            for (var i = 0; i < propertyNames.Length; i++)
            {
                var objectKey = propertyNames[i];
                // Empty or null keys are skipped before the prefix test.
                if (string.IsNullOrEmpty(objectKey))
                {
                    continue;
                }

                // ReSharper disable once ImplicitlyCapturedClosure
                if (!toRemove.Any(s => objectKey.StartsWith(s, StringComparison.InvariantCultureIgnoreCase)))
                {
                    continue;
                }
                
                // Matching keys are set to null, case-insensitively, so slides beyond the new
                // count keep no old values.
                this.Article.Values[objectKey] = null;
            }

            // The list is rewritten densely from 1 in the selector's order, so after deleting
            // slide 2 of 3 the old slide 3 is stored as slide 2.
            var selectedHeaderItems = this.itemsSelectControl.GetItems();
            this.Article.Values["header-count"] = selectedHeaderItems.Length;
            for (var i = 0; i < selectedHeaderItems.Length; i++)
            {
                // Stored indexes are 1-based while the array is 0-based.
                var itemNumber = i + 1;
                
                // ReSharper disable once RedundantTypeArgumentsOfMethod
                var selectedHeaderItem = (HeaderItemInfo)selectedHeaderItems[i];
                this.Article.Values[string.Format("header-title-{0}", itemNumber)] = selectedHeaderItem.Title;
                this.Article.Values[string.Format("header-description-{0}", itemNumber)] =
                    selectedHeaderItem.Description;
                // Image IDs go through IntelligentBuildObjectIDString with the image type, the
                // same form DoShowDialog writes.
                this.Article.Values[string.Format("header-image-{0}", itemNumber)] =
                    WebHelper.IntelligentBuildObjectIDString(selectedHeaderItem.ImageOid, ObjectType.Image);
            }

            //
            // The excerpt
            //
            var formatStringFieldName =
                PageItemMetaInfoDetailsAttribute.Get(PageItemMetaInfo.HeaderArticle).FormatStringFieldName;
            // The excerpt field, named by the header article's meta info, summarises the list: the
            // first slide's TitleOrDescription if it is not empty, otherwise a one-element or
            // counted text; with no slides a separate no-items text is used.
            if (selectedHeaderItems.Length > 0)
            {
                // ReSharper disable once RedundantTypeArgumentsOfMethod
                var item = (HeaderItemInfo)selectedHeaderItems[0];
                var text = item.TitleOrDescription;
                if (string.IsNullOrEmpty(text))
                {
                    this.Article.Values[formatStringFieldName] = selectedHeaderItems.Length == 1 ? 
                        Resources.SR_OneHeaderElement : 
                        string.Format(Resources.SR_MultipleHeaderElements, selectedHeaderItems.Length);
                    // Nothing follows the excerpt, so this return only skips the assignment of the
                    // first slide's text.
                    return;
                }

                this.Article.Values[formatStringFieldName] = text;
            }
            else
            {
                this.Article.Values[formatStringFieldName] = Resources.SR_NoHeaderItemsExcerpt;
            }
        }

        /// <summary>
        /// The button options_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void buttonOptions_Click(object sender, EventArgs e)
        {
            // A visible options panel means the form is expanded, so it animates down to the
            // collapsed height and hides the panel only when the animation ends.
            if (this.optionsPanel.Visible)
            {
                // Anchors are frozen before the animation so only the form height changes during
                // it.
                this.disableAnchors();

                var transition = TransitionHelper.CreateDefaultTransition();
                transition.add(this, "Height", this._initialCollapsedHeight);
                // The completion work runs through FormHelper.SyncInvoke on this form, then
                // restores the anchors, hides the panel and unchecks the button.
                transition.TransitionCompletedEvent += (s, args) => FormHelper.SyncInvoke(
                    this,
                    new MethodInvoker(
                        () =>
                            {
                                this.enableAnchors();
                                this.optionsPanel.Visible = false;
                                this.buttonOptions.Checked = false;
                            }));
                transition.run();
            }
            else
            {
                // Expanding shows the panel first, so it is revealed as the form grows to the
                // collapsed height plus _expandCollapseHeight.
                this.disableAnchors();
                this.optionsPanel.Visible = true;

                var transition = TransitionHelper.CreateDefaultTransition();

                transition.add(this, "Height", this._initialCollapsedHeight + this._expandCollapseHeight);
                transition.TransitionCompletedEvent +=
                    (s, args) => FormHelper.SyncInvoke(
                        this,
                        new MethodInvoker(
                            () => 
                                {
                                    this.enableAnchors();
                                    // The button is checked only once the expand animation has
                                    // finished.
                                    this.buttonOptions.Checked = true;
                                }));
                transition.run();
            }
        }
        
        /// <summary>
        /// The disable anchors.
        /// </summary>
        private void disableAnchors()
        {
            // The originals are saved only on the first call, so a second call while anchors are
            // already frozen, e.g. a click during a running animation, does not overwrite them
            // with the temporary values.
            if (!this._anchorsDisabled)
            {
                this._imagePictureBoxAnchor = this.imagePictureBox.Anchor;
                this._nameTextBoxAnchor = this.nameTextBox.Anchor;
                this._descriptionTextBoxAnchor = this.descriptionTextBox.Anchor;
                this._optionsPanelAnchor = this.optionsPanel.Anchor;
                this._anchorsDisabled = true;
            }

            // Dropping the Bottom anchor lets the form height change without stretching or moving
            // these controls.
            this.imagePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.optionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// The enable anchors.
        /// </summary>
        private void enableAnchors()
        {
            // Restores the saved anchors; without an earlier disableAnchors the fields still hold
            // their default of None.
            this.imagePictureBox.Anchor = this._imagePictureBoxAnchor;
            this.nameTextBox.Anchor = this._nameTextBoxAnchor;
            this.descriptionTextBox.Anchor = this._descriptionTextBoxAnchor;
            this.optionsPanel.Anchor = this._optionsPanelAnchor;
            this._anchorsDisabled = false;
        }

        /// <summary>
        /// The items select control_ item selected.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void itemsSelectControl_ItemSelected(object sender, SelectedHeaderItemChangedEventArgs e)
        {
            // The editors still hold the previously selected slide, so they are saved into it
            // before the new one is loaded.
            this.putControlsToItem(e.PreviouslySelectedItem);

            // With no new selection, the editors keep their previous contents.
            if (e.SelectedItem != null)
            {
                // ReSharper disable once RedundantTypeArgumentsOfMethod
                var item = (HeaderItemInfo)e.SelectedItem;
                this.nameTextBox.Text = item.Title;
                this.descriptionTextBox.Text = item.Description;

                var imageObjectId = item.ImageOid;
                var imageAsset = MainHost.Current.WebProject.AssetManager.GetImageAssetByObjectID(imageObjectId);
                // If the asset is not found, the previous preview stays visible while Tag below
                // still takes the new ID.
                if (imageAsset != null)
                {
                    this.doUpdateImagePreview(imageAsset.GetImage(ImageFileVersion1.Modified));
                }

                // Tag is the picture box's record of the slide's image ID, read back by
                // putControlsToItem and editImage.
                this.imagePictureBox.Tag = imageObjectId;
            }

            // Focus moves to the name box with the caret at the end of its text rather than the
            // text selected.
            this.Focus();
            this.Select();
            this.nameTextBox.Select();
            this.nameTextBox.Focus();
            if (this.nameTextBox.Text.Length > 0)
            {
                this.nameTextBox.Select(this.nameTextBox.Text.Length, 0);
            }
        }

        /// <summary>
        /// The put controls to item.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        private void putControlsToItem(BaseHeaderItemInfo item)
        {
            // A null item does nothing.
            if (item != null)
            {
                // ReSharper disable once RedundantTypeArgumentsOfMethod
                var headeritem = (HeaderItemInfo)item;
                // The title is trimmed, the description is stored as typed, and the image ID comes
                // from the picture box Tag, so a hidden preview gives a null ID.
                headeritem.Title = this.nameTextBox.Text.Trim();
                headeritem.ImageOid = this.imagePictureBox.Tag as string;
                headeritem.Description = this.descriptionTextBox.Text;
            }
        }

        /// <summary>
        /// The do update image preview.
        /// </summary>
        /// <param name="image">
        /// The image.
        /// </param>
        private void doUpdateImagePreview(Image image)
        {
            // A null image hides the picture box and clears its Tag, so the slide's image ID
            // becomes null on the next putControlsToItem.
            if (image == null)
            {
                this.hidePictureBox();
                return;
            }
            
            // Previews are built at the box's current size, so they follow the height set by
            // adjustFormSize.
            var size = this.imagePictureBox.Size;
            
            // dispose old image
            this._normalImage.SafeDispose();
            // The previous images are disposed before each replacement; the normal image gets a
            // border, and the hover image draws the click-to-change text over it.
            this._normalImage = ImageDrawer.AddBorder(image, size);

            this._hoverImage.SafeDispose();
            this._hoverImage = LogoCanvasImageDrawingController.DrawLogoImageHover(
                this._normalImage,
                this._normalImage.Size,
                Resources.ClickToChange);
            
            // The normal image is shown until the mouse enters the box.
            this.imagePictureBox.Image = this._normalImage;
            this.imagePictureBox.Visible = true;
        }

        /// <summary>
        /// The hide picture box.
        /// </summary>
        private void hidePictureBox()
        {
            // Clears the image, the visibility and the stored ID together.
            this.imagePictureBox.Image = null;
            this.imagePictureBox.Visible = false;
            this.imagePictureBox.Tag = null;
        }

        /// <summary>
        /// The items select control_ want add new item.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void itemsSelectControl_WantAddNewItem(object sender, EventArgs e)
        {
            // Adding a slide starts with an image import; cancelling adds nothing, and a new slide
            // has an image but no title or description.
            WebImageAsset newImage = (this._size.IsEmpty || this._size.Width <= 0 || this._size.Height <= 0)
                                         ? AssetManagementImagesUIHelper.QuickImportImageNew()
                                         : AssetManagementImagesUIHelper.QuickImportImageSized(this._size);

            if (newImage != null)
            {
                // ReSharper disable once RedundantTypeArgumentsOfMethod
                var item = new HeaderItemInfo { ImageOid = newImage.ObjectID };
                var hItem = item;
                hItem.AssignNewImage(newImage);

                // The selector receives the slide with its image already attached.
                this.itemsSelectControl.AddItem(item);
            }
        }
        #endregion

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Delegates to the base OK handler.
            base.buttonOK_Click(sender, e);
        }

        private void deleteButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu's first link carries the right-click event args set in
            // itemsSelectControl_RightClickOnItem, which give the index to remove.
            var data = (RightClickOnItemEventArgs)e.Link.Data;
            this.itemsSelectControl.RemoveItemAt(data.Index);
        }

        private void headerItemPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // The menu is cancelled when one slide or none is left, so the last slide cannot be
            // deleted this way.
            e.Cancel = this.itemsSelectControl.ItemCount <= 1;
        }

        private void imagePictureBox_Click(object sender, MouseEventArgs e)
        {
            // Opens the image menu at the click point converted to screen coordinates.
            this.imagePopupMenu.ShowPopup(this.imagePictureBox.PointToScreen(e.Location));
        }

        #region Edit image
        /// <summary>
        /// The edit image.
        /// </summary>
        private void editImage()
        {
            // The picture box Tag holds the selected slide's image ID, and the asset is looked up
            // in the article's own project.
            var objectID = (string)this.imagePictureBox.Tag;
            var asset = this.Article.WebProject.AssetManager.GetImageAssetByObjectID(objectID);

            // Only framing and crop-zoom are allowed, with crop-zoom forced to _size so an edited
            // image keeps the target dimensions.
            var editParameters = new ImageAssetEditParameters
                                     {
                                         AllowFrames = true,
                                         AllowResize = false,
                                         AllowRotate = false,
                                         AllowCrop = false,
                                         AllowCropZoom = true,
                                         ForceCropZoomSize = this._size
                                     };

            // A missing asset shows a warning and nothing is edited.
            if (asset == null)
            {
                MainHost.Current.MessageBoxShow(
                    this,
                    "Das Bild kann nicht bearbeiten werden, weil es nicht vorhanden ist.",
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // After a confirmed edit, the preview and the selected slide are both refreshed from
            // the same asset.
            if (AssetManagementImagesUIEditingController.EditImage(asset, editParameters))
            {
                this.doUpdateImagePreview(asset.GetImage(ImageFileVersion1.Modified));

                // ReSharper disable once RedundantTypeArgumentsOfMethod
                var item = (HeaderItemInfo)this.itemsSelectControl.GetSelectedHeaderItem();
                var hItem = item;
                hItem.AssignNewImage(asset);
                // The changed slide is passed back to the selector.
                this.itemsSelectControl.UpdateHeaderItem(item);
            }
        }

        /// <summary>
        /// The button edit image_ item click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void buttonEditImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs the image edit for the selected slide.
            this.editImage();
        }
        #endregion

        private void buttonImportImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Replaces the selected slide's image with a newly imported one, sized like the others
            // when _size is usable.
            WebImageAsset newImage = (this._size.IsEmpty || this._size.Width <= 0 || this._size.Height <= 0)
                                         ? AssetManagementImagesUIHelper.QuickImportImageNew()
                                         : AssetManagementImagesUIHelper.QuickImportImageSized(this._size);
            
            // A null or empty asset ends the import with no change.
            if (newImage == null || EmptyHelper.IsNullOrEmpty(newImage))
            {
                return;
            }

            // Tag is set first so putControlsToItem later stores the new ID for this slide.
            this.imagePictureBox.Tag = newImage.ObjectID;
            this.doUpdateImagePreview(newImage.GetImage(ImageFileVersion1.Modified));

            // ReSharper disable once RedundantTypeArgumentsOfMethod
            var item = (HeaderItemInfo)this.itemsSelectControl.GetSelectedHeaderItem();
            var hItem = item;
            // The new image is attached to the selected slide, which then goes back to the
            // selector.
            hItem.AssignNewImage(newImage);
            this.itemsSelectControl.UpdateHeaderItem(item);            
        }

        /// <summary>
        /// The image popup menu_ before popup.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void imagePopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
        }

        private void PageHeaderEditForm_Load(object sender, EventArgs e)
        {
            // The advanced settings controller is connected on load with this form as the holder,
            // so it reaches the options button and option controls through the interface members.
            this._advancedArticleSettingsController.Connect(this);

            // The dialog is centred on its parent before the first UI refresh.
            this.CenterToParent();

            // Runs a full UI update with no specific update information.
            base.PerformUpdateUI(null);
        }

        private void PageHeaderEditForm_SizeChanged(object sender, EventArgs e)
        {
            // Each size change writes the new height and the method names of the current call
            // stack to the trace listeners.
            Trace.TraceInformation("Size changed. Height is now {0}px. Stack trace:", this.Height);
            var stackTrace = new StackTrace();
            var frames = stackTrace.GetFrames();
            // GetFrames can return null, so the loop is guarded.
            if (frames != null)
            {
                foreach (var stackFrame in frames)
                {
                    Trace.TraceInformation("    {0}", stackFrame.GetMethod().Name);
                }
            }
        }
        private void imagePictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Swaps in the hover image built by doUpdateImagePreview while the mouse is over the
            // box.
            this.imagePictureBox.Image = this._hoverImage;
        }

        private void imagePictureBox_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image when the mouse leaves.
            this.imagePictureBox.Image = this._normalImage;
        }

        private void itemsSelectControl_RightClickOnItem(object sender, RightClickOnItemEventArgs e)
        {
            // The menu opens only when more than one slide exists, and the event args are stored
            // on its first link for deleteButton_ItemClick.
            if (this.itemsSelectControl.ItemCount > 1)
            {
                this.headerItemPopupMenu.ItemLinks[0].Data = e;
                this.headerItemPopupMenu.ShowPopup(e.ScreenPos);
            }
        }
    }
}
