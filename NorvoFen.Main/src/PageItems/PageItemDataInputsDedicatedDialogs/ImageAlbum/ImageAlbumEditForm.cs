/*
 * Edits an image-album article. The article is bound to an asset category (the album), and the
 * user can add, reorder, delete and edit that album's images in a thumbnail list. DoShowDialog
 * picks the album before the form shows: it imports a new one or looks up the stored id. Load then
 * zooms and centres the form, builds the three configuration drop-down controls, fills the
 * controls from the article and restores the view mode, and only after that reacts to slideshow
 * toggles. On OK, FillControlsToItem writes the album id, prefix, slideshow flag, headline
 * settings and an image-count summary into Article.Values and renames images when the prefix
 * changed. Closing a new dialog without OK deletes the album imported for it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using Manina.Windows.Forms;
using Transitions;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.PageItems.Articles;
using NorvoFen.Main.PageItems.Articles.Inheritance;
using NorvoFen.Main.PageItems.Helper;
using NorvoFen.Main.PageItems.PageItemDataInputs;
using NorvoFen.Main.PageItems.PageItemDataInputs.Link;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools.ImagesListViewing;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomUserControl;
using EltaTor.Common;
using ItemClickEventArgs = DevExpress.XtraBars.ItemClickEventArgs;

namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.ImageAlbum
{
    public class ImageAlbumEditForm : PageItemArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        /// <summary>
        /// Keys into Article.Values; FillItemToControls reads the same keys that FillControlsToItem
        /// writes, so changing one makes values already stored under the old key invisible to this
        /// form.
        /// </summary>
        private const string KeyAlbumOid = "album";
        private const string KeySlideShow = "slideshow";
        private const string KeyPrefix = "prefix";
        private const string KeyHeadlineAlign = "headline_align";
        private const string KeyHeadlineLevel = "headline_level";

        /// <summary>
        /// While true, diaShowCheckEdit_Properties_EditValueChanged does nothing. It stays true
        /// from construction until the end of Load, so setting the check box from the article does
        /// not call adjustButtonUI before the drop-down controls exist.
        /// </summary>
        private bool _ignoreSlideShowCheckChange;

        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        private readonly GhostIndicatorController _ghostIndicatorController;

        /// <summary>
        /// Layout sizes recorded in the constructor before the options panel is collapsed.
        /// buttonOptions_Click adds the later height change of the form (Height - _initialHeight),
        /// for example from zooming in Load, to compute its animation targets.
        /// </summary>
        private readonly int _initialHeight;
        private readonly int _initialListViewBottom;
        private readonly int _initialListViewHeight;
        private readonly int _initialOptionsPanelBottom;
        private readonly int _initialOptionsPanelHeight;
        private readonly int _initialOptionsPanelTop;
        private readonly ImageListViewViewInfoController _viewInfoController;
        /// <summary>
        /// Trimmed prefix as it was when the controls were filled; it is the baseline that decides
        /// whether images of an existing album get renamed.
        /// </summary>
        private string _initialPrefix;
        /// <summary>
        /// Designer caption of previewImagesDropDown, put back by adjustButtonUI when the slideshow
        /// is switched off.
        /// </summary>
        private readonly string _initialPreviewImagesDropDownText;

        public ImageAlbumEditForm()
        {
            _ignoreSlideShowCheckChange = true;

            InitializeComponent();
            // In the designer none of the runtime layout or controllers are set up, so the
            // readonly fields keep their defaults.
            if (DesignMode) return;

            _initialHeight = Height;

            _initialOptionsPanelHeight = optionsPanel.Height;
            _initialOptionsPanelBottom = optionsPanel.Bottom;
            _initialOptionsPanelTop = optionsPanel.Top;

            _initialListViewHeight = listViewPanel.Height;
            _initialListViewBottom = listViewPanel.Bottom;

            // Collapses the options panel. The list panel grows down to the options panel's
            // bottom, and the options panel is hidden with zero height at its former bottom. With
            // the designer values (list 53..565, options 573..605) the list height becomes 512 +
            // 40 = 552.
            listViewPanel.Height += (optionsPanel.Bottom - listViewPanel.Bottom);
            optionsPanel.Visible = false;
            optionsPanel.Top = optionsPanel.Bottom;
            optionsPanel.Height = 0;

            // Controller that restores and switches the thumbnail or detail view mode of
            // thumbnailListView.
            _viewInfoController = new ImageListViewViewInfoController(thumbnailListView, this);
            _ghostIndicatorController = new GhostIndicatorController();

            _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();

            _initialPreviewImagesDropDownText = previewImagesDropDown.Text;
        }

        /// <summary>
        /// After the base stores the article, the setter connects the ghost indicator to this form,
        /// its content panel, OK and Cancel, and the New and Options buttons. EditOriginal cancels
        /// this dialog and opens the original article instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override WebArticle Article
        {
            get
            {
                return base.Article;
            }

            set
            {
                base.Article = value;

                _ghostIndicatorController.Connect(
                    () => -1,
                    Article,
                    this,
                    contentPanel,
                    buttonOK,
                    buttonCancel,
                    new Control[] { buttonNew, buttonOptions });
                _ghostIndicatorController.Unghost += delegate { };
                _ghostIndicatorController.EditOriginal += delegate { CancelAndEditOriginal(); };
                // Initial check with false; buttonMoreOptions_OpenLink repeats it with true after
                // the advanced settings were accepted.
                _ghostIndicatorController.CheckAdd(false);
            }
        }

        /// <summary>
        /// Element style of the article, or null without one. FillItemToControls uses it as the
        /// fallback for headline alignment and level.
        /// </summary>
        protected override WebStyleBase Style
        {
            get
            {
                if (Article != null)
                {
                    return Article.ElementStyle;
                }
                return null;
            }
        }


        #region IAdvancedArticleSettingsHolder Members

        /// <summary>
        /// These members hand this form's article, options button, area info and "More" link to the
        /// InlineAdvancedArticleSettingsController connected in Load. The inherit and RSS check
        /// edits return null, so the controller gets neither check box from this form.
        /// </summary>
        WebArticle IAdvancedArticleSettingsHolder.Article
        {
            get
            {
                return Article;
            }
        }

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
        {
            get
            {
                return buttonOptions;
            }
        }

        PageItemArticleEditFormBase IAdvancedArticleSettingsHolder.Form
        {
            get
            {
                return this;
            }
        }

        WebPageAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
        {
            get
            {
                return AreaInfo;
            }
        }

        MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit
        {
            get
            {
                return null;
            }
        }

        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
        {
            get
            {
                return null;
            }
        }

        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
        {
            get
            {
                return buttonMoreOptions;
            }
        }

        void IAdvancedArticleSettingsHolder.Expand()
        {
        }

        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
        }

        void IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
        }

        #endregion

        /// <summary>
        /// A new article first gets a freshly imported album and is named after it. If the import
        /// yields no album, the dialog returns Cancel without showing. SelectedAssetCategory must
        /// be set before base.DoShowDialog, because Load reloads the list from it and
        /// FillControlsToItem saves its ObjectID.
        /// </summary>
        public override DialogResult DoShowDialog(IWin32Window owner)
        {
            if (IsNew)
            {
                var album = AssetManagementImagesUIHelper.QuickImportAlbum(false);
                if (album == null)
                    return DialogResult.Cancel;
                
                Article.Name = album.UINameIntelligent;
                thumbnailListView.SelectedAssetCategory = album;
            }
            else
            {
                // The stored value is looked up as either an ID or an ObjectID; this form itself
                // always writes the ObjectID.
                string albumoid = ConvertHelper.ToString(Article.Values.GetValue(KeyAlbumOid));
                thumbnailListView.SelectedAssetCategory = MainHost.Current.WebProject.AssetManager.GetAssetCategoryByIDOrObjectID(albumoid);
            }
            return base.DoShowDialog(owner);
        }

        protected override void FillItemToControls()
        {
            // The three Controls[0] casts depend on InitiallyFillLists having added the
            // configuration controls first; Load calls it right before this method.
            base.FillItemToControls();

            ((MyUserControl)slideShowDropDownContainer.Controls[0]).FillItemToControls();
            ((MyUserControl)previewImagesDropDownContainer.Controls[0]).FillItemToControls();
            ((MyUserControl)largeImagesDropDownContainer.Controls[0]).FillItemToControls();
            
            thumbnailListView.Reload(thumbnailListView.SelectedAssetCategory);
            prefixTextBox.Text = Article.Values.GetValueOrDefault(KeyPrefix);
            
            // The slideshow flag is read back from the "true"/"false" text written by
            // FillControlsToItem. Any EditValueChanged this assignment raises during Load is
            // ignored because of _ignoreSlideShowCheckChange.
            diaShowCheckEdit.Checked = ConvertHelper.ToBoolean(Article.Values.GetValueOrDefault(KeySlideShow));

            _initialPrefix = prefixTextBox.Text.Trim();

            // Alignment and level fall back to Style when the article has no value of its own.
            headlineControl.SetInformation(Article.Name,
                Article.Values.GetValueOrDefault(KeyHeadlineAlign, Style),
                Article.Values.GetValueOrDefault(KeyHeadlineLevel, Style));
        }

        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            ((MyUserControl)slideShowDropDownContainer.Controls[0]).FillControlsToItem();
            ((MyUserControl)previewImagesDropDownContainer.Controls[0]).FillControlsToItem();
            ((MyUserControl)largeImagesDropDownContainer.Controls[0]).FillControlsToItem();

            // The trimmed text is made a valid file-name fragment; trailing characters are not
            // trimmed further and the case is kept.
            string prefix = ProducerStringHelper.MakeValidFileName(prefixTextBox.Text.Trim(), new ValidFileOrFolderNameParameters()
            {
                AllowEndTrim = false,
                ForceLowerCase = false
            });

            string headline, align, level;
            headlineControl.GetInformation(out headline, out align, out level);
            Article.Name = headline;
            Article.Values[KeyHeadlineAlign] = align;
            Article.Values[KeyHeadlineLevel] = level;


            Article.Values[KeyAlbumOid] = thumbnailListView.SelectedAssetCategory.ObjectID;
            Article.Values[KeyPrefix] = prefix;
            Article.Values[KeySlideShow] = (diaShowCheckEdit.Checked ? "true" : "false");

            // A new album is renamed only for a non-blank prefix. An existing album is renamed
            // whenever the prefix differs from _initialPrefix under a case-sensitive comparison.
            // For example, "Trip" changed to "trip" renames, and clearing the prefix applies the
            // empty prefix.
            if ((IsNew && !string.IsNullOrWhiteSpace(prefix)) ||
                (!IsNew && !string.Equals(_initialPrefix, prefix)))
            {
                WebImageAssetHelper.ApplyPrefixToImages(thumbnailListView.SelectedAssetCategory, prefix);
            }
            // Stores a summary under the field name from the TotalSize meta info: 0 images gives
            // NoImages, 1 gives OneImage, and for example 7 gives MultipleImages formatted with 7.
            var metaInfo = PageItemMetaInfoDetailsAttribute.Get(PageItemMetaInfo.TotalSize);
            string metaInfoThumbSizeFormat = metaInfo.FormatStringFieldName;
            var countImages = thumbnailListView.SelectedAssetCategory.CountImages();
            switch (countImages)
            {
                case 0:
                    Article.Values[metaInfoThumbSizeFormat] = Resources.NoImages;
                    break;
                case 1:
                    Article.Values[metaInfoThumbSizeFormat] = Resources.OneImage;
                    break;
                default:
                    Article.Values[metaInfoThumbSizeFormat] = string.Format(Resources.MultipleImages, countImages);
                    break;
            }
        }

        /// <summary>
        /// Delete needs at least one selected thumbnail. Properties needs exactly one, because
        /// buttonProperties_ItemClick edits SelectedItems[0].
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode && !MainHost.Current.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                buttonDelete2.Enabled = thumbnailListView.SelectedItems.Count > 0;
                buttonProperties.Enabled = thumbnailListView.SelectedItems.Count == 1;
            }
        }

        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        /// <summary>
        /// Collapse case: the options panel animates to height 0 at its bottom edge, and the list
        /// grows to h1 + (oph1 - oph2). With the designer values and no height change this is 512 +
        /// (605 - 565) = 552, the same as in the constructor. The panel is hidden and the button
        /// unchecked only when the transition completes, through SyncInvoke.
        /// </summary>
        private void buttonOptions_Click(object sender, EventArgs e)
        {
            if (optionsPanel.Visible)
            {
                Transition t = TransitionHelper.CreateDefaultTransition();
                int deltaH = Height - _initialHeight;
                int h1 = _initialListViewHeight + deltaH;
                int oph1 = _initialOptionsPanelBottom + deltaH;
                int oph2 = _initialListViewBottom + deltaH;
                t.add(optionsPanel, "Height", 0);
                t.add(optionsPanel, "Top", optionsPanel.Bottom);
                t.add(listViewPanel, "Height", h1 + (oph1 - oph2));
                t.TransitionCompletedEvent += delegate
                    {
                        this.SyncInvoke(delegate
                            {
                                optionsPanel.Visible = false;
                                buttonOptions.Checked = false;
                            });
                    };
                t.run();
            }
            else
            {
                // Expand case: the panel is made visible first so its growth is seen. It animates
                // back to its original height and top (573 plus the height change), and the list
                // returns to 512 plus the height change.
                int deltaH = Height - _initialHeight;
                int h1 = _initialOptionsPanelHeight;
                int oph1 = _initialOptionsPanelTop + deltaH;
                int h2 = _initialListViewHeight + deltaH;


                optionsPanel.Visible = true;

                var t = TransitionHelper.CreateDefaultTransition();
                t.add(optionsPanel, "Height", h1);
                t.add(optionsPanel, "Top", oph1);
                t.add(listViewPanel, "Height", h2);
                t.TransitionCompletedEvent += delegate
                    {
                        this.SyncInvoke(delegate
                            {
                                buttonOptions.Checked = true;
                            });
                    };
                t.run();
            }
        }

        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click opens the context menu, at the cursor position.
            if (e.Button == MouseButtons.Right)
            {
                contextPopupMenu.ShowPopup(Control.MousePosition);
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Imports images into the current album with the Computer tab opened first and
            // Computer or Imported allowed. The list is reloaded only when at least one image was
            // imported.
            int importedCount = AssetManagementImagesUIHelper.QuickImportImagesIntoAlbum(thumbnailListView.SelectedAssetCategory,
                GenericImageSelectionTab.Computer,
                GenericImageSelectionTab.Computer | GenericImageSelectionTab.Imported);
            if (importedCount > 0)
            {
                thumbnailListView.Reload(thumbnailListView.SelectedAssetCategory);
            }
        }

        private void thumbnailListView_DragDrop(object sender, DragEventArgs e)
        {
            // After a drag-and-drop reorder, the new order positions are stored immediately with
            // StoreInformation.All.
            thumbnailListView.EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null, ZetaAsync.AsynchronousMode.Immediately, StoreInformation.All);
        }

        private void thumbnailListView_SelectionChanged(object sender, EventArgs e)
        {
            // Refreshes the enabled state of Delete and Properties for the new selection.
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Each configuration control is initialized with the article, sizes its popup container
        /// and becomes that container's only child. FillItemToControls and FillControlsToItem reach
        /// these controls as Controls[0].
        /// </summary>
        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            var ctrl2 = new ConfigurePreviewControl
            {
                Dock = DockStyle.Fill
            };
            ctrl2.Initialize(Article);
            previewImagesDropDownContainer.Size = ctrl2.Size;
            previewImagesDropDownContainer.Controls.Add(ctrl2);

            var ctrl3 = new ConfigureLargeImagesControl
            {
                Dock = DockStyle.Fill
            };
            ctrl3.Initialize(Article);
            largeImagesDropDownContainer.Size = ctrl3.Size;
            largeImagesDropDownContainer.Controls.Add(ctrl3);

            var ctrl4 = new ConfigureSlideShowControl
            {
                Dock = DockStyle.Fill
            };
            ctrl4.Initialize(Article);
            slideShowDropDownContainer.Size = ctrl4.Size;
            slideShowDropDownContainer.Controls.Add(ctrl4);
        }

        /// <summary>
        /// The order matters. The settings controller is connected first, and the form is zoomed to
        /// 70 % with its width capped at 95 % of the main form (1600 px gives 1520). Then the form
        /// is centred, the lists are built and filled, and the view mode is restored under the
        /// "imageAlbum." key. Only then are slideshow toggles handled, and the drop-down is set
        /// once for the loaded flag.
        /// </summary>
        private void ImageAlbumEditForm_Load(object sender, EventArgs e)
        {
            _advancedArticleSettingsController.Connect(this);

            var ri = new RestoreInformation()
            {
                RespectWindowRatio = false,
                SuggestZoomPercent = 70,
                MaxZoomPixelHorizontal = (int)(MainHost.Current.ApplicationContext.MainForm.Width * 0.95f),
            };
            this.ZoomForm(ri);
            CenterToParent();

            InitiallyFillLists();
            FillItemToControls();

            _viewInfoController.RestoreViewInfo("imageAlbum.", ViewInfoMode.Thumbnails);

            _ignoreSlideShowCheckChange = false;
            adjustButtonUI();
        }

        /// <summary>
        /// When the slideshow is checked, the preview drop-down shows the slideshow caption and
        /// opens the slideshow settings. Otherwise it shows its designer caption and opens the
        /// preview settings. The large-images drop-down is not affected.
        /// </summary>
        private void adjustButtonUI()
        {
            if (diaShowCheckEdit.Checked)
            {
                previewImagesDropDown.Text = Resources.SR_SlideShow;
                previewImagesDropDown.DropDownControl = slideShowDropDownContainer;
            }
            else
            {
                previewImagesDropDown.Text = _initialPreviewImagesDropDownText;
                previewImagesDropDown.DropDownControl = previewImagesDropDownContainer;
            }
        }

        private void buttonMoreOptions_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled keeps the hyperlink from running its default open action.
            // The advanced form gets the headline currently typed in the control, which is not yet
            // saved to the article.
            e.Handled = true;
            using (var form = new ArticleEditFormAdvanced())
            {
                string headline, align, level;
                headlineControl.GetInformation(out headline, out align, out level);
                form.Initialize(Article, headline, AreaInfo, false);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    PerformUpdateUI(null);
                    _ghostIndicatorController.CheckAdd(true);
                }
            }
        }

        private void ImageAlbumEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new album imported in DoShowDialog is deleted with all its contents unless the
            // dialog closes with OK, so cancelling a new album does not leave it in the asset
            // manager.
            if (IsNew && DialogResult != DialogResult.OK)
            {
                thumbnailListView.SelectedAssetCategory.DeleteRecursive(StoreInformation.All);
            }
        }

        private void contextPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // The Details check mark follows the current view mode, and the item states are
            // refreshed before the menu appears.
            buttonShowDetails.Checked = _viewInfoController.IsMode(ViewInfoMode.ThumbnailsDetails);
            PerformUpdateUI(null);
        }

        private void buttonProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new SimpleImagePropertiesForm())
            {
                // Runs only with exactly one selection, because DoUpdateUI enables the item only
                // then. The asset is stored and its list item refreshed only on OK.
                var item = thumbnailListView.SelectedItems[0];
                var asset = (WebImageAsset)(item.Tag);

                form.Initialize(asset);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    asset.Store();
                    CoreImageAssetListControl.UpdateImageAssetToListViewSimple(item, asset);
                }
            }
        }

        private WebImageAssetCollection getSelectedImageAssets()
        {
            var assets = new WebImageAssetCollection();
            // Each list item's Tag holds its WebImageAsset.
            assets.AddRange(thumbnailListView.SelectedItems.Select(item => ((WebImageAsset)item.Tag)));
            return assets;
        }

        private void buttonDelete2_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (thumbnailListView.SelectedItems.Count > 0)
            {
                var assets = getSelectedImageAssets();
                // The selected assets are passed to ImageAssetDeleteController together with this
                // article's ID. The list is reloaded only when the controller reports Ok.
                var result = ImageAssetDeleteController.Delete(this, assets, new[] { Article.ID });
                if (result == ImageAssetDeleteController.DeleteResult.Ok)
                {
                    thumbnailListView.Reload(thumbnailListView.SelectedAssetCategory);
                    PerformUpdateUI(null);
                }
            }
        }

        private void buttonShowDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Toggles between plain thumbnails and thumbnails with details.
            _viewInfoController.ApplyViewInfo(_viewInfoController.IsMode(ViewInfoMode.ThumbnailsDetails) ? ViewInfoMode.Thumbnails : ViewInfoMode.ThumbnailsDetails);
        }

        private void thumbnailListView_ItemDoubleClick(object sender, Manina.Windows.Forms.ItemClickEventArgs e)
        {
            // The UI is updated first so that buttonProperties.Enabled matches the current
            // selection; properties open only for a single selected image.
            PerformUpdateUI(null);

            if (buttonProperties.Enabled)
            {
                buttonProperties.PerformClick();
            }
        }

        private void diaShowCheckEdit_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void diaShowCheckEdit_Click(object sender, EventArgs e)
        {
           
        }

        private void diaShowCheckEdit_Properties_EditValueChanged(object sender, EventArgs e)
        {
            // Reacts only to user toggles after Load finished, switching the preview drop-down
            // between slideshow and preview settings.
            if (_ignoreSlideShowCheckChange) return;
            adjustButtonUI();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private SolsaRel.Skinning.CustomForm.FormBottomPanel formBottomPanel1;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonCancel;
        private SolsaRel.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl contentPanel;
        private SolsaRel.Skinning.CustomPanel.MyThinBorderPanel listViewPanel;
        private SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton buttonNew;
        private SolsaRel.Skinning.CustomBar.MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private SolsaRel.Skinning.CustomBar.MyPopupMenu contextPopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonDelete2;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl optionsPanel;
        private NorvoFen.Main.Tools.ImagesListViewing.CoreImageAssetListControl thumbnailListView;
        private SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit prefixTextBox;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl labelControl1;
        private NorvoFen.Main.PageItems.PageItemDataInputs.SingleHeadlineUserControl headlineControl;
        private SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit buttonMoreOptions;
        private SolsaRel.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton buttonOptions;
        private DevExpress.XtraBars.BarSubItem buttonView;
        private SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer largeImagesDropDownContainer;
        private SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer previewImagesDropDownContainer;
        private SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton largeImagesDropDown;
        private SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton previewImagesDropDown;
        private DevExpress.XtraBars.BarButtonItem buttonProperties;
        private DevExpress.XtraBars.BarCheckItem buttonShowDetails;
        private SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit diaShowCheckEdit;
        private SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer slideShowDropDownContainer;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns barManager and
            // contextPopupMenu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and designer layout. The constructor later reads the positions
        /// and heights of optionsPanel and listViewPanel from this layout to collapse the options
        /// panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageAlbumEditForm));
            this.formBottomPanel1 = new SolsaRel.Skinning.CustomForm.FormBottomPanel();
            this.buttonOptions = new SolsaRel.Skinning.CustomButton.FooterCheck.MyFormFooterCheckButton();
            this.buttonNew = new SolsaRel.Skinning.CustomButton.Footer.MyFormFooterSimpleButton();
            this.buttonCancel = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.buttonOK = new SolsaRel.Skinning.CustomButton.Normal.MySimpleButton();
            this.contentPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.headlineControl = new NorvoFen.Main.PageItems.PageItemDataInputs.SingleHeadlineUserControl();
            this.optionsPanel = new SolsaRel.Skinning.CustomPanel.MyPanelControl();
            this.previewImagesDropDownContainer = new SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer();
            this.barManager = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonDelete2 = new DevExpress.XtraBars.BarButtonItem();
            this.buttonView = new DevExpress.XtraBars.BarSubItem();
            this.buttonProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonShowDetails = new DevExpress.XtraBars.BarCheckItem();
            this.previewImagesDropDown = new SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            this.slideShowDropDownContainer = new SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer();
            this.diaShowCheckEdit = new SolsaRel.Skinning.CustomCheckEdit.MyCheckEdit();
            this.largeImagesDropDownContainer = new SolsaRel.Skinning.CustomPopupContainer.MyPopupControlContainer();
            this.largeImagesDropDown = new SolsaRel.Skinning.CustomDropDownButton.Normal.MyDropDownButton();
            this.buttonMoreOptions = new SolsaRel.Skinning.CustomHyperLinkEdit.MyHyperLinkEdit();
            this.prefixTextBox = new SolsaRel.Skinning.CustomTextEdit.Normal.MyTextEdit();
            this.labelControl1 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
            this.listViewPanel = new SolsaRel.Skinning.CustomPanel.MyThinBorderPanel();
            this.thumbnailListView = new NorvoFen.Main.Tools.ImagesListViewing.CoreImageAssetListControl();
            this.contextPopupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPanel)).BeginInit();
            this.optionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewImagesDropDownContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideShowDropDownContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diaShowCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImagesDropDownContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonMoreOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listViewPanel)).BeginInit();
            this.listViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonOptions);
            this.formBottomPanel1.Controls.Add(this.buttonNew);
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 621);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(709, 44);
            this.formBottomPanel1.TabIndex = 1;
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOptions.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOptions.Appearance.Options.UseFont = true;
            this.buttonOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Image")));
            this.buttonOptions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonOptions.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOptions.Location = new System.Drawing.Point(12, 8);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new System.Drawing.Size(28, 28);
            this.buttonOptions.TabIndex = 2;
            this.buttonOptions.ToolTip = "Weitere Einstellungen";
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Image")));
            this.buttonNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.buttonNew.InternalCaptionOffset = new System.Drawing.Point(-2, 0);
            this.buttonNew.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.Location = new System.Drawing.Point(45, 8);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(143, 28);
            this.buttonNew.TabIndex = 3;
            this.buttonNew.Text = "Bilder hinzufügen";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(602, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.WantDrawFocusRectangle = false;
            // 
            // buttonOK
            // 
            this.buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(504, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // contentPanel
            // 
            this.contentPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Appearance.Options.UseBackColor = true;
            this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contentPanel.Controls.Add(this.headlineControl);
            this.contentPanel.Controls.Add(this.optionsPanel);
            this.contentPanel.Controls.Add(this.listViewPanel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(16);
            this.contentPanel.Size = new System.Drawing.Size(709, 621);
            this.contentPanel.TabIndex = 0;
            // 
            // headlineControl
            // 
            this.headlineControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headlineControl.Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
            this.headlineControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headlineControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.headlineControl.Appearance.Options.UseBackColor = true;
            this.headlineControl.Appearance.Options.UseFont = true;
            this.headlineControl.Appearance.Options.UseForeColor = true;
            this.headlineControl.Location = new System.Drawing.Point(16, 16);
            this.headlineControl.Name = "headlineControl";
            this.headlineControl.Padding = new System.Windows.Forms.Padding(1);
            this.headlineControl.Size = new System.Drawing.Size(677, 30);
            this.headlineControl.TabIndex = 0;
            // 
            // optionsPanel
            // 
            this.optionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.optionsPanel.Controls.Add(this.previewImagesDropDownContainer);
            this.optionsPanel.Controls.Add(this.previewImagesDropDown);
            this.optionsPanel.Controls.Add(this.slideShowDropDownContainer);
            this.optionsPanel.Controls.Add(this.diaShowCheckEdit);
            this.optionsPanel.Controls.Add(this.largeImagesDropDownContainer);
            this.optionsPanel.Controls.Add(this.largeImagesDropDown);
            this.optionsPanel.Controls.Add(this.buttonMoreOptions);
            this.optionsPanel.Controls.Add(this.prefixTextBox);
            this.optionsPanel.Controls.Add(this.labelControl1);
            this.optionsPanel.Location = new System.Drawing.Point(16, 573);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(677, 32);
            this.optionsPanel.TabIndex = 2;
            // 
            // previewImagesDropDownContainer
            // 
            this.previewImagesDropDownContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.previewImagesDropDownContainer.Location = new System.Drawing.Point(195, 4);
            this.previewImagesDropDownContainer.Manager = this.barManager;
            this.previewImagesDropDownContainer.Name = "previewImagesDropDownContainer";
            this.previewImagesDropDownContainer.Size = new System.Drawing.Size(26, 25);
            this.previewImagesDropDownContainer.TabIndex = 3;
            this.previewImagesDropDownContainer.Visible = false;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonDelete2,
            this.buttonView,
            this.buttonProperties,
            this.buttonShowDetails});
            this.barManager.MaxItemId = 13;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(709, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 665);
            this.barDockControlBottom.Size = new System.Drawing.Size(709, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 665);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(709, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 665);
            // 
            // buttonDelete2
            // 
            this.buttonDelete2.Caption = "Löschen";
            this.buttonDelete2.Id = 1;
            this.buttonDelete2.Name = "buttonDelete2";
            this.buttonDelete2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonDelete2_ItemClick);
            // 
            // buttonView
            // 
            this.buttonView.Caption = "Ansicht";
            this.buttonView.Id = 4;
            this.buttonView.Name = "buttonView";
            // 
            // buttonProperties
            // 
            this.buttonProperties.Caption = "Eigenschaften";
            this.buttonProperties.Id = 11;
            this.buttonProperties.Name = "buttonProperties";
            this.buttonProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonProperties_ItemClick);
            // 
            // buttonShowDetails
            // 
            this.buttonShowDetails.Caption = "Details";
            this.buttonShowDetails.Id = 12;
            this.buttonShowDetails.Name = "buttonShowDetails";
            this.buttonShowDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonShowDetails_ItemClick);
            // 
            // previewImagesDropDown
            // 
            this.previewImagesDropDown.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.previewImagesDropDown.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.previewImagesDropDown.Appearance.Options.UseFont = true;
            this.previewImagesDropDown.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.previewImagesDropDown.DropDownControl = this.previewImagesDropDownContainer;
            this.previewImagesDropDown.Location = new System.Drawing.Point(91, 1);
            this.previewImagesDropDown.Name = "previewImagesDropDown";
            this.previewImagesDropDown.Size = new System.Drawing.Size(135, 28);
            this.previewImagesDropDown.TabIndex = 1;
            this.previewImagesDropDown.Text = "Vorschaubilder";
            // 
            // slideShowDropDownContainer
            // 
            this.slideShowDropDownContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.slideShowDropDownContainer.Location = new System.Drawing.Point(96, 3);
            this.slideShowDropDownContainer.Manager = this.barManager;
            this.slideShowDropDownContainer.Name = "slideShowDropDownContainer";
            this.slideShowDropDownContainer.Size = new System.Drawing.Size(26, 25);
            this.slideShowDropDownContainer.TabIndex = 8;
            this.slideShowDropDownContainer.Visible = false;
            // 
            // diaShowCheckEdit
            // 
            this.diaShowCheckEdit.Location = new System.Drawing.Point(0, 6);
            this.diaShowCheckEdit.Name = "diaShowCheckEdit";
            this.diaShowCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.diaShowCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.diaShowCheckEdit.Properties.AutoWidth = true;
            this.diaShowCheckEdit.Properties.Caption = "Slideshow";
            this.diaShowCheckEdit.Properties.EditValueChanged += new System.EventHandler(this.diaShowCheckEdit_Properties_EditValueChanged);
            this.diaShowCheckEdit.Size = new System.Drawing.Size(83, 19);
            this.diaShowCheckEdit.TabIndex = 0;
            this.diaShowCheckEdit.CheckedChanged += new System.EventHandler(this.diaShowCheckEdit_CheckedChanged);
            this.diaShowCheckEdit.Click += new System.EventHandler(this.diaShowCheckEdit_Click);
            // 
            // largeImagesDropDownContainer
            // 
            this.largeImagesDropDownContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.largeImagesDropDownContainer.Location = new System.Drawing.Point(336, 4);
            this.largeImagesDropDownContainer.Manager = this.barManager;
            this.largeImagesDropDownContainer.Name = "largeImagesDropDownContainer";
            this.largeImagesDropDownContainer.Size = new System.Drawing.Size(26, 25);
            this.largeImagesDropDownContainer.TabIndex = 5;
            this.largeImagesDropDownContainer.Visible = false;
            // 
            // largeImagesDropDown
            // 
            this.largeImagesDropDown.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.largeImagesDropDown.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.largeImagesDropDown.Appearance.Options.UseFont = true;
            this.largeImagesDropDown.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.largeImagesDropDown.DropDownControl = this.largeImagesDropDownContainer;
            this.largeImagesDropDown.Location = new System.Drawing.Point(233, 1);
            this.largeImagesDropDown.Name = "largeImagesDropDown";
            this.largeImagesDropDown.Size = new System.Drawing.Size(135, 28);
            this.largeImagesDropDown.TabIndex = 2;
            this.largeImagesDropDown.Text = "Große Bilder";
            // 
            // buttonMoreOptions
            // 
            this.buttonMoreOptions.AllowAutoWidth = true;
            this.buttonMoreOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoreOptions.CausesValidation = false;
            this.buttonMoreOptions.EditValue = "Mehr";
            this.buttonMoreOptions.Location = new System.Drawing.Point(637, 5);
            this.buttonMoreOptions.Name = "buttonMoreOptions";
            this.buttonMoreOptions.Properties.AllowFocused = false;
            this.buttonMoreOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.buttonMoreOptions.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoreOptions.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(110)))), ((int)(((byte)(195)))));
            this.buttonMoreOptions.Properties.Appearance.Options.UseBackColor = true;
            this.buttonMoreOptions.Properties.Appearance.Options.UseFont = true;
            this.buttonMoreOptions.Properties.Appearance.Options.UseForeColor = true;
            this.buttonMoreOptions.Properties.Appearance.Options.UseTextOptions = true;
            this.buttonMoreOptions.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonMoreOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonMoreOptions.Properties.ReadOnly = true;
            this.buttonMoreOptions.Size = new System.Drawing.Size(40, 24);
            this.buttonMoreOptions.TabIndex = 6;
            this.buttonMoreOptions.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.buttonMoreOptions_OpenLink);
            // 
            // prefixTextBox
            // 
            this.prefixTextBox.CueText = null;
            this.prefixTextBox.Location = new System.Drawing.Point(502, 1);
            this.prefixTextBox.Name = "prefixTextBox";
            this.prefixTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.prefixTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.prefixTextBox.Properties.Appearance.Options.UseFont = true;
            this.prefixTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.prefixTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(191)))), ((int)(((byte)(193)))));
            this.prefixTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.prefixTextBox.Properties.AutoHeight = false;
            this.prefixTextBox.Properties.NullValuePrompt = null;
            this.prefixTextBox.Size = new System.Drawing.Size(121, 30);
            this.prefixTextBox.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.labelControl1.IsGrayed = false;
            this.labelControl1.Location = new System.Drawing.Point(378, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(116, 19);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Dateinamen-Präfix:";
            // 
            // listViewPanel
            // 
            this.listViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPanel.Controls.Add(this.thumbnailListView);
            this.listViewPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.listViewPanel.Location = new System.Drawing.Point(16, 53);
            this.listViewPanel.Name = "listViewPanel";
            this.listViewPanel.Padding = new System.Windows.Forms.Padding(1);
            this.listViewPanel.Size = new System.Drawing.Size(677, 512);
            this.listViewPanel.TabIndex = 1;
            // 
            // thumbnailListView
            // 
            this.thumbnailListView.AllowColumnClick = false;
            this.thumbnailListView.AllowDrag = true;
            this.thumbnailListView.AllowDrop = true;
            this.thumbnailListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.thumbnailListView.Colors = new Manina.Windows.Forms.ImageListViewColor(resources.GetString("thumbnailListView.Colors"));
            this.thumbnailListView.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.thumbnailListView.DefaultImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.DefaultImage")));
            this.thumbnailListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumbnailListView.EmptyRatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.EmptyRatingImage")));
            this.thumbnailListView.ErrorImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.ErrorImage")));
            this.thumbnailListView.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.thumbnailListView.GroupHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.thumbnailListView.Location = new System.Drawing.Point(1, 1);
            this.thumbnailListView.Name = "thumbnailListView";
            this.thumbnailListView.PersistentCacheDirectory = "";
            this.thumbnailListView.PersistentCacheSize = ((long)(100));
            this.thumbnailListView.RatingImage = ((System.Drawing.Image)(resources.GetObject("thumbnailListView.RatingImage")));
            this.thumbnailListView.SelectedAssetCategory = null;
            this.thumbnailListView.Size = new System.Drawing.Size(675, 510);
            this.thumbnailListView.TabIndex = 0;
            this.thumbnailListView.ThumbnailSize = new System.Drawing.Size(200, 150);
            this.thumbnailListView.ItemDoubleClick += new Manina.Windows.Forms.ItemDoubleClickEventHandler(this.thumbnailListView_ItemDoubleClick);
            this.thumbnailListView.SelectionChanged += new System.EventHandler(this.thumbnailListView_SelectionChanged);
            this.thumbnailListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.thumbnailListView_DragDrop);
            this.thumbnailListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
            // 
            // contextPopupMenu
            // 
            this.contextPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonDelete2),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonShowDetails, true)});
            this.contextPopupMenu.Manager = this.barManager;
            this.contextPopupMenu.Name = "contextPopupMenu";
            this.contextPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.contextPopupMenu_BeforePopup);
            // 
            // ImageAlbumEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(709, 665);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageAlbumEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bilderalbum";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageAlbumEditForm_FormClosing);
            this.Load += new System.EventHandler(this.ImageAlbumEditForm_Load);
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsPanel)).EndInit();
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewImagesDropDownContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideShowDropDownContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diaShowCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImagesDropDownContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonMoreOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listViewPanel)).EndInit();
            this.listViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
