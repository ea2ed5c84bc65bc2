/*
 * Edits an image-album article in a dialog. DoShowDialog first settles which asset category the
 * album uses: for a new article it imports a new album, otherwise it looks up the stored "album"
 * value. Load then builds the three option drop-down controls, fills all controls from the
 * article's values and restores the list's view mode. FillControlsToItem writes the headline,
 * album, prefix, slideshow flag and an image-count text back into Article.Values, and
 * DecideAndStore then deletes stale thumbnails if the preview size changed. If a new article is
 * closed without OK, its imported album is deleted again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using ZetaAsync;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link;
using NorvoFen.Main.PageContent.Articles.Core;
using NorvoFen.Main.PageContent.Articles.Helper;
using NorvoFen.Main.Tools.ImagesListViewing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.CommonInterfaces;
using System.Diagnostics.CodeAnalysis;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using Transitions;
using EltaTor.Tools;
using EltaTor.WinForms;
using EltaTor.WinForms.Persistance;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum
{
    public partial class ImageAlbumEditForm : ArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        /// <summary>
        /// These initial sizes are read once, before the constructor collapses the options panel
        /// and before Load zooms the form. The expand and collapse animation adds the form's later
        /// growth to them to find its targets.
        /// </summary>
        private readonly int _initialHeight;
        private readonly int _initialListViewBottom;
        private readonly int _initialListViewHeight;
        private readonly int _initialOptionsPanelBottom;
        private readonly int _initialOptionsPanelHeight;
        private readonly int _initialOptionsPanelTop;
        private readonly ImageListViewViewInfoController _viewInfoController;
        private string _initialPrefix;
        private readonly string _initialPreviewImagesDropDownText;
        /// <summary>
        /// Starts true so that setting Checked while filling from the article does not run
        /// adjustButtonUI early. Load clears it and then calls adjustButtonUI once itself.
        /// </summary>
        private bool _ignoreSlideShowCheckChange = true;



        public ImageAlbumEditForm()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                // These are captured before any resizing below, so they hold the designer layout,
                // not the collapsed one.
                this._initialHeight = this.Height;
                this._initialOptionsPanelHeight = this.optionsPanel.Height;
                this._initialOptionsPanelBottom = this.optionsPanel.Bottom;
                this._initialOptionsPanelTop = this.optionsPanel.Top;
                this._initialListViewHeight = this.listViewPanel.Height;

                this._initialListViewBottom = this.listViewPanel.Bottom;

                // Stretches the list down to where the options panel ends. With the designer
                // values the list bottom is 53+479=532 and the panel bottom is 540+32=572, so the
                // list height becomes 479+40=519.
                this.listViewPanel.Height = this.listViewPanel.Height + (this.optionsPanel.Bottom - this.listViewPanel.Bottom);

                this.optionsPanel.Visible = false;
                // Moving Top to the old bottom and setting height 0 leaves the panel as a
                // zero-height strip at 572. The expand animation grows it upward from there.
                this.optionsPanel.Top = this.optionsPanel.Bottom;
                this.optionsPanel.Height = 0;

                this._viewInfoController = new ImageListViewViewInfoController(this.thumbnailListView, this);

                this._advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();

                // Kept so adjustButtonUI can restore the designer caption when the slideshow is
                // switched off.
                this._initialPreviewImagesDropDownText = this.previewImagesDropDown.Text;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override WebArticle Article
        {
            // Only derived forms can read the article through this property; the interface member
            // below exposes it to the settings controller.
            protected get => base.Article;
            set => base.Article = value;
        }

        [SuppressMessage("ReSharper", "ConstantConditionalAccessQualifier")]
        protected override WebArticleStyle Style => this.Article?.ArticleStyle;

        #region IAdvancedArticleSettingsHolder Members

        WebArticle IAdvancedArticleSettingsHolder.Article => Article;

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore => this.buttonOptions;


        ArticleEditFormBase IAdvancedArticleSettingsHolder.Form => this;

        PageTemplateAreaInfo IAdvancedArticleSettingsHolder.AreaInfo => AreaInfo;


        /// <summary>
        /// This form has no inherit or RSS check box, so both members hand the controller null.
        /// </summary>
        NorvoFen.ExtendedControls.Core.Skinning.CustomCheckEdit.MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit => null;

        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit => null;

        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit => this.buttonMoreOptions;

        /// <summary>
        /// Left empty; showing and hiding the options panel is done by buttonOptions_Click.
        /// </summary>
        void IAdvancedArticleSettingsHolder.Expand()
        {
        }

        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
        }

        /// <summary>
        /// Reports OK without showing anything; the "Mehr" link opens the advanced dialog itself in
        /// buttonMoreOptions_OpenLink.
        /// </summary>
        DialogResult IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            return DialogResult.OK;
        }

        public override DialogResult DoShowDialog(IWin32Window owner)
        {
            // The same collection call runs before setup, before showing, and in finally after the
            // dialog closes, even when it throws.
            ZlpSimpleFileAccessProtector.DoGarbageCollect(true);

            if (this.IsNew)
            {
                // A new article needs an album first. If the quick import returns null, the dialog
                // is never shown and Cancel is returned. Otherwise the article is named after the
                // album.
                var optAlbum = AssetManagementImagesUIHelper.QuickImportAlbum(false);
                if (optAlbum == null) return DialogResult.Cancel;

                this.Article.Name = optAlbum.UINameIntelligent;
                this.thumbnailListView.SelectedAssetCategory = optAlbum;
            }
            else
            {
                // The stored value may be an ID or an ObjectID; FillControlsToItem writes the
                // ObjectID, and both forms are resolved here.
                var value = ConvertHelper.ToString(this.Article.Values.GetValue("album"));
                this.thumbnailListView.SelectedAssetCategory =
                    MainHost.Instance.Project.AssetManager.GetAssetCategoryByIDOrObjectID(value);
            }

            ZlpSimpleFileAccessProtector.DoGarbageCollect(true);
            try
            {
                return base.DoShowDialog(owner);
            }
            finally
            {
                ZlpSimpleFileAccessProtector.DoGarbageCollect(true);
            }
        }

        #endregion

        /// <summary>
        /// Each container's Controls[0] is cast to its configuration control. InitiallyFillLists
        /// must therefore have added them first; an empty container would make the index throw.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            ((ConfigureSlideShowControl)this.slideShowDropDownContainer.Controls[0]).FillItemToControls();
            ((ConfigurePreviewControl)this.previewImagesDropDownContainer.Controls[0]).FillItemToControls();
            ((ConfigureLargeImagesControl)this.largeImagesDropDownContainer.Controls[0]).FillItemToControls();

            this.thumbnailListView.Reload(this.thumbnailListView.SelectedAssetCategory);

            this.prefixTextBox.Text = Article.Values.GetValueOrDefault("prefix");
            this.diaShowCheckEdit.Checked = ConvertHelper.ToBoolean(Article.Values.GetValueOrDefault("slideshow"));

            // Saved trimmed, so FillControlsToItem can tell whether an existing album's prefix
            // changed.
            this._initialPrefix = this.prefixTextBox.Text.Trim();

            // Style is passed with each headline key so the lookup can use the article style when
            // no value is stored.
            var ki = new HeadlineInformation
                     {
                         Text = Article.Name,
                         Align = Article.Values.GetValueOrDefault("headline_align", this.Style),
                         Level = Article.Values.GetValueOrDefault("headline_level", this.Style),
                         Color = Article.Values.GetValueOrDefault("headline_color", this.Style),
                     };

            this.headlineControl.SetInformation(ki);
        }

        /// <summary>
        /// The flag is kept by the preview configuration control; DecideAndStore reads it after
        /// saving.
        /// </summary>
        private bool WasThumbnailSizeChanged => ((ConfigurePreviewControl)this.previewImagesDropDownContainer.Controls[0]).WasThumbnailSizeChanged;

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            ((ConfigureSlideShowControl)this.slideShowDropDownContainer.Controls[0]).FillControlsToItem();
            ((ConfigurePreviewControl)this.previewImagesDropDownContainer.Controls[0]).FillControlsToItem();
            ((ConfigureLargeImagesControl)this.largeImagesDropDownContainer.Controls[0]).FillControlsToItem();


            // The prefix is sanitised as a file name, keeping its case. End trimming is off
            // because the text was already trimmed.
            var prefix =
                ProducerStringHelper.MakeValidFileName(this.prefixTextBox.Text.Trim(),
                                                       new ValidFileOrFolderNameParameters
                                                       {
                                                           AllowEndTrim = false,
                                                           ForceLowerCase = false
                                                       });

            var ki = this.headlineControl.GetInformation();

            this.Article.HeadlineInformation = ki;
            this.Article.Values["headline_align"] = ki.Align;
            this.Article.Values["headline_level"] = ki.Level;
            this.Article.Values["headline_color"] = ki.Color;

            // Saving the album needs a selected category; DoShowDialog makes sure one is set
            // before the form is shown.
            this.Article.Values["album"] = this.thumbnailListView.SelectedAssetCategory.ObjectID;
            this.Article.Values["prefix"] = prefix;
            this.Article.Values["slideshow"] = this.diaShowCheckEdit.Checked ? "true" : "false";

            // A new album gets the prefix only if it is not blank. An existing one gets it
            // whenever it differs from the loaded value, including when it was cleared. For
            // example, loading "urlaub" and saving "" still renames the images.
            if ((this.IsNew && !string.IsNullOrWhiteSpace(prefix)) || (!this.IsNew && !string.Equals(this._initialPrefix, prefix)))
            {
                WebImageAssetHelper.ApplyPrefixToImages(this.thumbnailListView.SelectedAssetCategory, prefix);
            }


            // The target field name comes from the AlbumImage editor attribute, so the summary
            // text lands where that editor type expects it.
            var f = ArticleEditorTypeDetailsAttribute.Get(ArticleEditorType.AlbumImage).FormatStringFieldName;

            var count = this.thumbnailListView.SelectedAssetCategory.CountImages();
            // For example, a count of 0 stores NoImages, 1 stores OneImage, and 7 stores
            // MultipleImages formatted with 7.
            this.Article.Values[f] = count switch
            {
                0 => Properties.Resources.NoImages,
                1 => Properties.Resources.OneImage,
                _ => string.Format(Properties.Resources.MultipleImages, count)
            };
        }

        public override void DecideAndStore(WebArticle article)
        {
            base.DecideAndStore(article);

            // When the thumbnail size is changed, delete the invalid thumbnail files.
            if (this.WasThumbnailSizeChanged)
            {
                // The category is copied into a local so the worker lambda does not read the list
                // control while it runs.
                var cat = this.thumbnailListView.SelectedAssetCategory;
                var p = new BackgroundWorkerLongProgressGuiParameters();

                p.Worker = (_, _) => WebImageAssetHelper.DeleteThumbnails(cat);
                p.Text = "Lösche alte Vorschaubilder…";
                // The progress window appears only if deleting takes longer than the default
                // delay. The user can pause it but not abort it.
                p.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                p.CancellationMode = ProgressCancellationMode.YesTogglePause;
                using (new BackgroundWorkerLongProgressGui(p))
                {
                }

            }
        }

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode) return;
            if (MainHost.Instance.IsExiting) return;
            // Skips work in the designer, during application exit, or when the update controller
            // filters this request.
            if (!this.UuiController.ShouldProcess(information)) return;

            base.DoUpdateUI(information);

            // Delete works on any selection. Properties and image management read
            // SelectedItems[0], so they are enabled only for exactly one item.
            this.buttonDelete2.Enabled = this.thumbnailListView.SelectedItems.Count > 0;
            this.buttonProperties.Enabled = this.thumbnailListView.SelectedItems.Count == 1;
            this.buttonImageManagement.Enabled = this.thumbnailListView.SelectedItems.Count == 1;
        }


        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            if (this.optionsPanel.Visible)
            {
                var t = TransitionHelper.CreateDefaultTransition();

                // formDiff is how much taller the form is than when it was built, for example
                // after Load's zoom. If it grew 100 px, the list target becomes 579+(672-632)=619.
                var formDiff = this.Height - this._initialHeight;

                var tgtListViewHeight = this._initialListViewHeight + formDiff;
                var tgtListViewBottom = this._initialListViewBottom + formDiff;
                var tgtOptionsPanelBottom = this._initialOptionsPanelBottom + formDiff;

                t.add(this.optionsPanel, nameof(this.optionsPanel.Height), 0);
                // The panel shrinks toward its current bottom edge while the list grows to cover
                // the space it frees.
                t.add(this.optionsPanel, nameof(this.optionsPanel.Top), this.optionsPanel.Bottom);

                t.add(this.listViewPanel, nameof(this.listViewPanel.Height),
                      tgtListViewHeight + (tgtOptionsPanelBottom - tgtListViewBottom));


                // The completion callback goes through SyncOrAsyncInvoke to run on the form. The
                // panel is hidden only then, so it stays drawn while it shrinks.
                t.TransitionCompletedEvent += (a, b) =>
                                              {
                                                  FormHelper.SyncOrAsyncInvoke(this, default(AsyncMode), new Action(() =>
                                                                         {
                                                                             this.optionsPanel.Visible = false;
                                                                             this.buttonOptions.Checked = false;
                                                                         }));
                                              };

                t.run();
            }
            else
            {
                // The panel is made visible before the animation so its growth can be seen. It
                // returns to its designer height and to its designer top shifted by formDiff.
                this.optionsPanel.Visible = true;

                var formDiff = this.Height - this._initialHeight;

                var tgtOptionsPanelHeight = this._initialOptionsPanelHeight;
                var tgtOptionsPanelTop = this._initialOptionsPanelTop + formDiff;
                var tgtListViewHeight = this._initialListViewHeight + formDiff;

                var t = TransitionHelper.CreateDefaultTransition();
                t.add(this.optionsPanel, nameof(this.optionsPanel.Height), tgtOptionsPanelHeight);
                t.add(this.optionsPanel, nameof(this.optionsPanel.Top), tgtOptionsPanelTop);

                t.add(this.listViewPanel, nameof(this.listViewPanel.Height), tgtListViewHeight);

                t.TransitionCompletedEvent += (a, b) =>
                                              {
                                                  FormHelper.SyncOrAsyncInvoke(this, default(AsyncMode), new Action(() => { this.buttonOptions.Checked = true; }));
                                              };

                t.run();
            }
        }


        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens at the cursor; BeforePopup refreshes its items' state before it
                // appears.
                this.contextPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Import starts on the computer tab and also offers already imported images. The list
            // is reloaded only if something was added.
            var added =
                AssetManagementImagesUIHelper.QuickImportImagesIntoAlbum(this.thumbnailListView.SelectedAssetCategory,
                                                                         GenericImageSelectionTab.Computer,
                                                                         GenericImageSelectionTab.Computer |
                                                                         GenericImageSelectionTab.Imported, false);

            if (added.Length > 0)
            {
                this.thumbnailListView.Reload(this.thumbnailListView.SelectedAssetCategory);
            }
        }

        private void thumbnailListView_DragDrop(object sender, DragEventArgs e)
        {
            // After a drag reorder, the new item positions are stored at once and synchronously,
            // so saving the article afterwards sees the new order.
            this.thumbnailListView.EnsureItemsOrderPositionsSet(new OrderPositionStoreInformation
                                                                {
                                                                    AsynchronousMode = AsynchronousMode.Synchronous,
                                                                    StoreInformation = StoreInformation.All
                                                                });
        }

        private void thumbnailListView_SelectionChanged(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Each configuration control is bound to the article, and its container is sized to it
        /// before it is docked inside. The adjustButtonUI drop-down then opens at the control's
        /// size.
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();


            ConfigurePreviewControl a = new ConfigurePreviewControl {Dock = DockStyle.Fill};
            a.Initialize(this.Article);

            this.previewImagesDropDownContainer.Size = a.Size;
            this.previewImagesDropDownContainer.Controls.Add(a);

            ConfigureLargeImagesControl b = new ConfigureLargeImagesControl {Dock = DockStyle.Fill};
            b.Initialize(this.Article);

            this.largeImagesDropDownContainer.Size = b.Size;
            this.largeImagesDropDownContainer.Controls.Add(b);

            ConfigureSlideShowControl c = new ConfigureSlideShowControl {Dock = DockStyle.Fill};
            c.Initialize(this.Article);

            this.slideShowDropDownContainer.Size = c.Size;
            this.slideShowDropDownContainer.Controls.Add(c);
        }


        private void ImageAlbumEditForm_Load(object sender, EventArgs e)
        {
            _advancedArticleSettingsController.Connect(this);

            // The form is zoomed to a suggested 70 percent, but no wider than 95 percent of the
            // main window; a 1600 px main window caps it at 1520 px.
            var ri = new RestoreInformation
                     {
                         RespectWindowRatio = false,
                         SuggestZoomPercent = 70,
                         MaxZoomPixelHorizontal = (int)(MainHost.Instance.ApplicationContext.MainForm.Width * 0.95F)
                     };
            WinFormsPersistanceHelper.ZoomForm(this, ri);

            // Centring comes after zooming because zooming changes the form's size.
            this.CenterToParent();

            // Lists must be filled before controls, since FillItemToControls reads the
            // configuration controls created here.
            this.InitiallyFillLists();
            this.FillItemToControls();

            // View settings are restored under the "imageAlbum." key, with plain thumbnails passed
            // as the mode.
            this._viewInfoController.RestoreViewInfo("imageAlbum.",
                                                     ViewInfoMode.Thumbnails);

            this._ignoreSlideShowCheckChange = false; // after load, no more ignore any check change

            this.adjustButtonUI();
        }

        /// <summary>
        /// One drop-down button serves two roles: while the slideshow is on it shows the slideshow
        /// caption and opens the slideshow options, otherwise it shows the preview caption and
        /// options.
        /// </summary>
        private void adjustButtonUI()
        {
            if (this.diaShowCheckEdit.Checked)
            {
                this.previewImagesDropDown.Text = Properties.Resources.SR_SlideShow;
                this.previewImagesDropDown.DropDownControl = this.slideShowDropDownContainer;
            }
            else
            {
                this.previewImagesDropDown.Text = this._initialPreviewImagesDropDownText;
                this.previewImagesDropDown.DropDownControl = this.previewImagesDropDownContainer;
            }
        }

        private void buttonMoreOptions_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marked handled so the link is not opened the usual way and only the advanced dialog
            // is shown.
            e.Handled = true;

            var dropDownBag = (ConfigurePreviewControl)this.previewImagesDropDownContainer.Controls[0];
            // The preview control is told before the dialog opens and again only if it closes with
            // OK.
            dropDownBag.HandleBeforeMoreDialog();

            using (var f = new ArticleEditFormAdvanced())
            {
                var ki = this.headlineControl.GetInformation();
                // The headline text currently typed is passed, not the saved article name.
                f.Initialize(this.Article, ki.Text, null);
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    dropDownBag.HandleAfterMoreDialog(DialogResult.OK);

                    this.PerformUpdateUI();
                }
            }
        }

        private void ImageAlbumEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new article gets its album in DoShowDialog. Closing without OK deletes that album
            // recursively, including its images.
            if (this.IsNew && this.DialogResult != DialogResult.OK)
            {
                // clean up
                this.thumbnailListView.SelectedAssetCategory.DeleteRecursive(StoreInformation.All);
            }
        }

        private void contextPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // The check item is synced to the list's current mode, and enabled states are
            // refreshed for the current selection.
            this.buttonShowDetails.Checked = this._viewInfoController.IsMode(ViewInfoMode.ThumbnailsDetails);

            this.PerformUpdateUI();
        }

        private void buttonProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var spf = new SimpleImagePropertiesForm())
            {
                // Only the first selected item is used; the menu item is enabled only when exactly
                // one is selected.
                var item = this.thumbnailListView.SelectedItems[0];

                var asset = (WebImageAsset)item.Tag;

                spf.Initialize((WebImageAsset)item.Tag, this.Article);

                if (spf.ShowDialog(this) == DialogResult.OK)
                {
                    // After OK the asset is stored, and only this list item is refreshed in place
                    // rather than reloading the whole list.
                    asset.Store(null);
                    // many objects may use this asset, however indeed the image changes, so we want to store and update the ImgInfo

                    CoreImageAssetListControl.UpdateImageAssetToListViewSimple(item, asset);
                }
            }
        }

        private WebImageAssetCollection getSelectedImageAssets()
        {
            // Each selected item's Tag is expected to hold a WebImageAsset; the cast throws for
            // anything else.
            var coll = new WebImageAssetCollection();
            coll.AddRange(
                          this.thumbnailListView.SelectedItems.Select(item => (WebImageAsset)item.Tag)
               );
            return coll;
        }

        private void buttonDelete2_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.thumbnailListView.SelectedItems.Count > 0)
            {
                var items = this.getSelectedImageAssets();

                // References from this article are ignored, so the album's own article does not
                // block deleting its images.
                var result = ImageAssetDeleteController.Delete(this, items, new DeleteIgnoreInformation {IgnoredRefererArticleIDs = new[] {this.Article.ID}}, out var protectedCount, out var deletedCount);

                // The list is reloaded only when the result is the enum's default value and at
                // least one image was actually deleted.
                if (result == default(ImageAssetDeleteController.DeleteResult) && deletedCount > 0)
                {
                    this.thumbnailListView.Reload(this.thumbnailListView.SelectedAssetCategory);
                    this.PerformUpdateUI();
                }

                if (result == ImageAssetDeleteController.DeleteResult.Success) CheckNotifyProtectedUndeletable(this, protectedCount, deletedCount);
            }
        }

        /// <summary>
        /// Shows nothing when protectedCount is 0. With one protected image the wording depends on
        /// whether others were deleted; with three it reads "3 Bilder …".
        /// </summary>
        public static void CheckNotifyProtectedUndeletable(IWin32Window owner, int protectedCount, int deletedCount)
        {
            if (protectedCount > 0)
            {
                MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = owner,
                    Text =
                        protectedCount == 1
                            ? deletedCount > 0
                                ? "Ein Bild konnte nicht gelöscht werden, weil es geschützt ist."
                                : "Das Bild konnte nicht gelöscht werden, weil es geschützt ist."
                            : $"{protectedCount} Bilder konnten nicht gelöscht werden, weil sie geschützt sind.",
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Information
                });

            }
        }

        private void buttonShowDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Switches between plain thumbnails and thumbnails with details.
            var m = this._viewInfoController.IsMode(ViewInfoMode.ThumbnailsDetails)
                ? ViewInfoMode.Thumbnails
                : ViewInfoMode.ThumbnailsDetails;
            this._viewInfoController.ApplyViewInfo(m);
        }

        private void thumbnailListView_ItemDoubleClick(object sender, Manina.Windows.Forms.ItemClickEventArgs e)
        {
            // The UI is refreshed first so the Enabled check reflects the current selection; the
            // properties dialog opens only for exactly one item.
            this.PerformUpdateUI();
            if (this.buttonProperties.Enabled) this.buttonProperties.PerformClick();
        }

        private void diaShowCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void diaShowCheckEdit_Click(object sender, EventArgs e)
        {
        }

        private void diaShowCheckEdit_Properties_EditValueChanged(object sender, EventArgs e)
        {
            // Ignored until Load finishes, so filling the check box from the article does not
            // switch the drop-down early.
            if (!this._ignoreSlideShowCheckChange)
            {
                this.adjustButtonUI();
            }
        }

        private void buttonImageManagement_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var f = new AssetManagementImagesForm())
            {
                var item = this.thumbnailListView.SelectedItems[0];

                var asset = (WebImageAsset)item.Tag;


                // The management form opens with the clicked image preselected; its dialog result
                // is not used.
                f.SelectedAsset = asset;

                f.ShowDialog(this);
            }
        }
    }
}
