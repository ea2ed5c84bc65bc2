/*
 * Edits a page article that shows one image: the image's object ID, a lightbox flag, alt text and
 * click-through URL, target and nofollow settings go into Article.Values under string keys, while
 * the output file name and description are written onto the image asset itself. DoShowDialog first
 * makes sure an image exists, importing one if none is stored. FillItemToControls then resolves
 * the asset, draws the preview and copies stored values into the controls, and FillControlsToItem
 * writes them back and stores the asset. The form owns two preview bitmaps, a normal one and a
 * hover one. An expand/collapse engine shows or hides the panels tagged "g1" (click address) and
 * "g2" (file name, alt text, advanced settings).
 */
#region Using directives

using System;
using System.ComponentModel;
using EltaTor.Common;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.ImageEditing.UI.ImageSelect;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Html.Minimal;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.PageItems.Articles;
using NorvoFen.Main.PageItems.Articles.Inheritance;
using NorvoFen.Main.PageItems.Helper;
using NorvoFen.Main.PageItems.PageItemDataInputs.Link;
using NorvoFen.Main.Project.Configuration;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomButton.FooterCheck;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomCheckEdit;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Skinning.CustomHyperLinkEdit;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomPanel;
using SolsaRel.Skinning.CustomPictureBox;
using SolsaRel.Skinning.CustomTextEdit.Normal;

#endregion

namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.SingleImage
{
    /// <summary>
    /// This is a single image item which can be clicked for a bigger version to be shown
    /// </summary>
    public class PageItemSingleImageEditForm : PageItemArticleEditFormBase, IAdvancedArticleSettingsHolder
    {
        /// <summary>
        /// Keys into Article.Values; KeyImageOid is internal so other code in the assembly can read
        /// the stored image ID.
        /// </summary>
        internal const string KeyImageOid = "image";
        private const string KeyLightBox = "lightbox";
        private const string KeyAlt = "alt";

        /// <summary>
        /// The three click-through keys are always read together into a UrlEnterInformation and
        /// written back together from the URL control's result.
        /// </summary>
        private const string KeyClickUrl = "clickurl";
        private const string KeyClickTarget = "clicktarget";
        private const string KeyClickNoFollow = "clicknofollow";
        private readonly PageItemSingleImageEditSimpleExpandCollapseEngine _expandCollapseEngine;
        private readonly InlineAdvancedArticleSettingsController _advancedArticleSettingsController;
        private readonly GhostIndicatorController _ghostIndicatorController;
        /// <summary>
        /// Bounds of pictureBox1 as laid out by the designer, captured before AutoSize lets the box
        /// follow its image; every preview is bordered to this size and centred inside it.
        /// </summary>
        private readonly Rectangle _maxImageDimensions;

        /// <summary>
        /// True only while doFillItemToControls assigns the lightbox check and click URL, so that
        /// lightBoxCheckEdit_CheckedChanged does not animate g1 for a programmatic change.
        /// </summary>
        private bool _duringFill;

        /// <summary>
        /// Object ID of an image imported by DoShowDialog before the form was shown;
        /// checkShowSelectFullControl writes it into the article during filling.
        /// </summary>
        private string _assetObjectIDToSet;
        /// <summary>
        /// Preview bitmaps created by doUpdateImagePreview; each is disposed when replaced and
        /// again in Dispose.
        /// </summary>
        private Image _normalImage;
        private Image _hoverImage;
        /// <summary>
        /// Designer height of the picture box, used as the ghost indicator's minimum content
        /// height.
        /// </summary>
        private readonly int _initialPictureBoxHeight;

        private IContainer components;
        private FormBottomPanel formBottomPanel1;
        private MySimpleButton buttonOK;
        private MySimpleButton buttonCancel;
        private MyBarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private MyPanelControl contentPanel;
        private MinimalMinimalHtmlEditorUserControl descriptionTextBox;
        private MyTextEdit outputFileNameTextBox;
        private MyCheckEdit lightBoxCheckEdit;
        private MyLabelControl outputFileNameLabel;
        private MyPopupMenu imagePopupMenu;
        private SimpleUrlEnterUserControl clickThroughUrlControl;
        private MyLabelControl clickThroughLabel;
        private MyPictureBox pictureBox1;
        private BarButtonItem buttonImportImage;
        private AdvancedArticleSettingsUserControl advancedArticleSettingsControl;
        private MyFormFooterCheckButton buttonOptions;
        private BarButtonItem buttonEditImage;
        private MyTextEdit altTextTextBox;
        private MyLabelControl myLabelControl1;
        private MyLabelControl altTextLabel;
        private MyPureBorderlessPanelControl g2Panel;
        private MyPureBorderlessPanelControl g1Panel;

        #region Constructor / Destructor / Dispose

        public PageItemSingleImageEditForm()
        {
            InitializeComponent();
            
            // Runtime setup only; in the designer these readonly fields stay null or empty.
            if (!DesignMode)
            {
                // Captured before AutoSize is switched on, because after that the box's size
                // tracks the image it shows.
                _maxImageDimensions = new Rectangle(pictureBox1.Location, pictureBox1.Size);
                pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
                _ghostIndicatorController = new GhostIndicatorController();

                _advancedArticleSettingsController = new InlineAdvancedArticleSettingsController();

                _expandCollapseEngine = new PageItemSingleImageEditSimpleExpandCollapseEngine(this);
                _initialPictureBoxHeight = pictureBox1.Height;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The bitmaps are not designer components, so they are released here separately from
            // components.
            if (disposing)
            {
                _normalImage.SafeDispose();
                _hoverImage.SafeDispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// If the stored image ID is empty or no longer resolves to an asset, the user is asked to
        /// import an image before the form opens. A null or empty import returns Cancel without
        /// showing the form. Otherwise the new asset's object ID is remembered so that filling
        /// writes it into the article.
        /// </summary>
        public override DialogResult DoShowDialog(IWin32Window owner)
        {
            var oid = (string) Article.Values.GetValue(KeyImageOid);
            
            var image = string.IsNullOrEmpty(oid) ? null : Article.WebProject.AssetManager.GetImageAssetByObjectID(oid);

            if (string.IsNullOrEmpty(oid) || image == null)
            {
                var imageAsset = AssetManagementImagesUIHelper.QuickImportImageNew();
                if (EmptyHelper.IsNullOrEmpty(imageAsset))
                {
                    return DialogResult.Cancel;
                }
                if (imageAsset != null)
                {
                    _assetObjectIDToSet = WebHelper.BuildObjectIDString(imageAsset.ObjectID, ObjectType.Image);
                }
            }

            return base.DoShowDialog(owner);
        }

        protected internal override bool CanChangeDialogSizeByCode
        {
            get { return false; }
        }

        protected internal override bool CanSaveRestoreWindowInformation
        {
            get { return false; }
        }

        protected override bool WantZoom
        {
            get { return false; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override WebArticle Article
        {
            get { return base.Article; }
            // Each assignment connects the ghost indicator to the article, the content panel, the
            // OK/Cancel buttons and the options button. Unghost is forwarded to the advanced
            // settings control, EditOriginal cancels this form and opens the original, and
            // CheckAdd(false) evaluates the initial state.
            set
            {
                base.Article = value;

                _ghostIndicatorController.Connect(calculateMinContentHeight, Article, this, contentPanel, buttonOK, buttonCancel, new Control[] { buttonOptions});

                _ghostIndicatorController.Unghost += (param0, param1) => advancedArticleSettingsControl.NotifyUnghost();
                _ghostIndicatorController.EditOriginal += (param0, param1) => CancelAndEditOriginal();

                _ghostIndicatorController.CheckAdd(false);
            }
        }

        /// <summary>
        /// Returns the picture box's designer height (190 pixels as laid out), so the content area
        /// is never shorter than the preview area.
        /// </summary>
        private int calculateMinContentHeight()
        {
            return _initialPictureBoxHeight;
        }

        #region Implementing IAdvancedArticleSettingsHolder

        WebArticle IAdvancedArticleSettingsHolder.Article
        {
            get { return Article; }
        }

        MyFormFooterCheckButton IAdvancedArticleSettingsHolder.ButtonShowHideMore
        {
            get { return buttonOptions; }
        }

        PageItemArticleEditFormBase IAdvancedArticleSettingsHolder.Form
        {
            get { return this; }
        }

        WebPageAreaInfo IAdvancedArticleSettingsHolder.AreaInfo
        {
            get { return AreaInfo; }
        }

        MyCheckEdit IAdvancedArticleSettingsHolder.InheritCheckEdit
        {
            get { return advancedArticleSettingsControl.InheritCheckEdit; }
        }

        MyCheckEdit IAdvancedArticleSettingsHolder.RssCheckEdit
        {
            get { return advancedArticleSettingsControl.RssCheckEdit; }
        }

        MyHyperLinkEdit IAdvancedArticleSettingsHolder.MoreLinkEdit
        {
            get { return advancedArticleSettingsControl.MoreLinkEdit; }
        }

        /// <summary>
        /// Without an RSS option, the RSS check is hidden, and g2Panel and the form shrink by
        /// exactly the height the settings control lost. For example, if it goes from 51 to 30
        /// pixels, both shrink by 21. The group names match the Tag values of g1Panel and g2Panel.
        /// g1 follows the negated lightbox check and g2 starts collapsed, both without animation.
        /// </summary>
        void IAdvancedArticleSettingsHolder.InitiallyCollapse(bool hasRssCheckEdit)
        {
            if (!hasRssCheckEdit)
            {
                int g2PanelBeforeHideRssCheckEditHeight = advancedArticleSettingsControl.Height;
                advancedArticleSettingsControl.HideRssCheckEdit();
                int g2PanelAfterHideRssCheckEditHeight = advancedArticleSettingsControl.Height;
                int difference = g2PanelBeforeHideRssCheckEditHeight - g2PanelAfterHideRssCheckEditHeight;
                g2Panel.Height -= difference;
                Height -= difference;
            }

            _expandCollapseEngine.InitializeGroups(new[] { "g1", "g2" });
            _expandCollapseEngine.ExpandOrCollapseGroup("g1", !lightBoxCheckEdit.Checked, Animate.No);
            _expandCollapseEngine.CollapseGroup("g2", Animate.No);
        }

        /// <summary>
        /// Animated counterpart to InitiallyCollapse for the g2 group, driven through the options
        /// button.
        /// </summary>
        void IAdvancedArticleSettingsHolder.Expand()
        {
            _expandCollapseEngine.ExpandGroup("g2", Animate.Yes);
        }

        void IAdvancedArticleSettingsHolder.Collapse()
        {
            _expandCollapseEngine.CollapseGroup("g2", Animate.Yes);
        }

        /// <summary>
        /// Opens the full advanced article dialog on the same article; only on OK is the UI
        /// refreshed and the ghost state rechecked with true.
        /// </summary>
        void IAdvancedArticleSettingsHolder.ShowMoreDialog()
        {
            using (var form = new ArticleEditFormAdvanced())
            {
                form.Initialize(Article, null, AreaInfo, false);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    PerformUpdateUI(null);
                    _ghostIndicatorController.CheckAdd(true);
                }
            }
        }

        #endregion

        /// <summary>
        /// Wired to buttonOK.Click in InitializeComponent; all work is done by the base handler.
        /// </summary>
        protected override void buttonOK_Click(object sender, EventArgs e)
        {
            base.buttonOK_Click(sender, e);
        }

        #region Filling

        /// <summary>
        /// Base fill runs first, then the image-specific fill.
        /// </summary>
        protected override void FillItemToControls()
        {
            base.FillItemToControls();

            checkShowSelectFullControl();
        }

        /// <summary>
        /// With no pending import, the stored ID is used as is. With a pending import, the ID is
        /// first written into Article.Values, because updateImagePreview reads the ID from there
        /// rather than from the field.
        /// </summary>
        private void checkShowSelectFullControl()
        {
            string selectedImageOid;
            if (string.IsNullOrEmpty(_assetObjectIDToSet))
            {
                selectedImageOid = (string)Article.Values.GetValue(KeyImageOid);
                updateImagePreview();
                doFillItemToControls(selectedImageOid);
                return;
            }
            Article.Values[KeyImageOid] = WebHelper.IntelligentBuildObjectIDString(_assetObjectIDToSet, ObjectType.Image);
            selectedImageOid = _assetObjectIDToSet;
            updateImagePreview();
            doFillItemToControls(selectedImageOid);
        }

        /// <summary>
        /// File name and description are filled only when the asset resolves; alt text is always
        /// filled. A missing lightbox or nofollow value defaults to true.
        /// </summary>
        private void doFillItemToControls(string imageOid)
        {
            var image = Article.WebProject.AssetManager.GetImageAssetByObjectID(imageOid);
            if (image != null)
            {
                outputFileNameTextBox.Text = image.GetVisualOutputFileNameWithoutPrefix(ImageFileVersion3.Content);
                descriptionTextBox.Text = image.GetDynamicDescription(null);
            }
            altTextTextBox.Text = ConvertHelper.ToString(Article.Values.GetValue(KeyAlt));

            // Guards the lightbox assignment; the initial g1 state is set instead by
            // InitiallyCollapse.
            _duringFill = true;
            lightBoxCheckEdit.Checked = ConvertHelper.ToBoolean(Article.Values.GetValue(KeyLightBox), true);

            clickThroughUrlControl.Initialize(new UrlEnterInformation
                                                {
                                                    Url = ConvertHelper.ToString(Article.Values.GetValue(KeyClickUrl)),
                                                    Target = ConvertHelper.ToString(Article.Values.GetValue(KeyClickTarget)),
                                                    NoFollow = ConvertHelper.ToBoolean(Article.Values.GetValue(KeyClickNoFollow), true),
                                                    HasNoLinkButton = true
                                                });
            _duringFill = false;
        }

        /// <summary>
        /// Text inputs are trimmed before saving. The asset's file names and description are set,
        /// and the asset is stored, only if the stored ID resolves to an asset. The article values
        /// are written in either case.
        /// </summary>
        protected override void FillControlsToItem()
        {
            base.FillControlsToItem();

            var oid = (string)Article.Values.GetValue(KeyImageOid);
            var image = Article.WebProject.AssetManager.GetImageAssetByObjectID(oid);
            if (image != null)
            {
                WebImageAssetFileNameController.SetContentCopyAndWorkingCopyOutputFileNames(image, outputFileNameTextBox.Text.Trim(), false);
                image.SetDynamicDescription(null, descriptionTextBox.Text.Trim());
            }
            Article.Values[KeyAlt] = altTextTextBox.Text.Trim();

            Article.Values[KeyLightBox] = lightBoxCheckEdit.Checked;

            var result = clickThroughUrlControl.GetResult();
            Article.Values[KeyClickUrl] = result.Url;
            Article.Values[KeyClickTarget] = result.Target;
            Article.Values[KeyClickNoFollow] = result.NoFollow;

            if (image != null)
            {
                image.Store();
            }
            // The article's summary field, whose name comes from the Image metadata, receives
            // either the no-image text or the resource string formatted with the image's visual
            // output file name.
            var formatStringFieldName = PageItemMetaInfoDetailsAttribute.Get(PageItemMetaInfo.Image).FormatStringFieldName;
            Article.Values[formatStringFieldName] = image == null
                                                        ? Properties.Resources.SR_NoImage
                                                        : string.Format(Properties.Resources.SR_ImageWithName, image.GetVisualOutputFileName(ImageFileVersion3.Content));
        }

        /// <summary>
        /// The preview is hidden when the ID is empty, the asset is missing, or the asset returns
        /// no medium image.
        /// </summary>
        private void updateImagePreview()
        {
            var oid = (string)Article.Values.GetValue(KeyImageOid);
            if (string.IsNullOrEmpty(oid))
            {
                hidePictureBox();
                return;
            }
            var asset = Article.WebProject.AssetManager.GetImageAssetByObjectID(oid);
            var image = asset == null ? null : asset.GetImage(ImageFileVersion1.Medium);
            doUpdateImagePreview(image);
        }

        /// <summary>
        /// Old bitmaps are disposed before being replaced. The hover image is drawn from the
        /// bordered normal image with the click-to-change caption. Because the box auto-sizes, only
        /// Left needs computing: with a left of 16, a width of 193 and a 150-pixel-wide image, Left
        /// = 16 + (193 - 150) / 2 = 37.
        /// </summary>
        private void doUpdateImagePreview(Image image)
        {
            if (image == null)
            {
                hidePictureBox();
                return;
            }

            _normalImage.SafeDispose();
            _normalImage = ImageDrawer.AddBorder(image, _maxImageDimensions.Size);

            _hoverImage.SafeDispose();
            _hoverImage = LogoCanvasImageDrawingController.DrawLogoImageHover(_normalImage, _normalImage.Size, Properties.Resources.ClickToChange);

            pictureBox1.Image = _normalImage;
            pictureBox1.Visible = true;
            pictureBox1.Top = _maxImageDimensions.Top;
            pictureBox1.Left = _maxImageDimensions.Left + (_maxImageDimensions.Width - pictureBox1.Width)/2;
        }

        /// <summary>
        /// Only the reference is cleared; the bitmaps remain until replaced or disposed with the
        /// form.
        /// </summary>
        private void hidePictureBox()
        {
            pictureBox1.Image = null;
            pictureBox1.Visible = false;
        }

        #endregion

        /// <summary>
        /// Advanced settings are connected once the form loads, after which the whole UI is
        /// refreshed.
        /// </summary>
        private void PageItemSingleImageEditForm_Load(object sender, EventArgs e)
        {
            _advancedArticleSettingsController.Connect(this);
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Only user changes animate the click-address group.
        /// </summary>
        private void lightBoxCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (_duringFill)
            {
                return;
            }
            _expandCollapseEngine.ExpandOrCollapseGroup("g1", !lightBoxCheckEdit.Checked, Animate.Yes);
        }

        /// <summary>
        /// Choosing another image from the popup menu stores its ID and refreshes the preview and
        /// the fields. doFillItemToControls also re-reads alt text, lightbox and click settings
        /// from Article.Values, so unsaved edits in those controls are replaced by the stored
        /// values.
        /// </summary>
        private void buttonImportImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var imageAsset = AssetManagementImagesUIHelper.QuickImportImageNew();
            if (imageAsset == null)
            {
                return;
            }
            if (EmptyHelper.IsNullOrEmpty(imageAsset))
            {
                return;
            }
            Article.Values[KeyImageOid] = WebHelper.IntelligentBuildObjectIDString(imageAsset.ObjectID, ObjectType.Image);
            updateImagePreview();
            doFillItemToControls(imageAsset.ObjectID);
        }

        /// <summary>
        /// Clicking the preview opens the edit/replace menu at the mouse position.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            imagePopupMenu.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// The preview is rebuilt only when the image editor reports a change.
        /// </summary>
        private void buttonEditImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var oid = (string)Article.Values.GetValue(KeyImageOid);
            var image = Article.WebProject.AssetManager.GetImageAssetByObjectID(oid);

            if (AssetManagementImagesUIEditingController.EditImage(image, null))
            {
                updateImagePreview();
            }
        }

        /// <summary>
        /// Swaps between the two prebuilt bitmaps, so hovering draws nothing new.
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Image = _hoverImage;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Image = _normalImage;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The Tag values "g1" and "g2" on the two grey panels are the group names used by the
        /// expand/collapse engine, and the picture box's location and size here become
        /// _maxImageDimensions.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(PageItemSingleImageEditForm));
            formBottomPanel1 = new FormBottomPanel();
            buttonOptions = new MyFormFooterCheckButton();
            buttonCancel = new MySimpleButton();
            buttonOK = new MySimpleButton();
            imagePopupMenu = new MyPopupMenu(components);
            buttonEditImage = new BarButtonItem();
            buttonImportImage = new BarButtonItem();
            barManager = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            contentPanel = new MyPanelControl();
            g2Panel = new MyPureBorderlessPanelControl();
            advancedArticleSettingsControl = new AdvancedArticleSettingsUserControl();
            outputFileNameLabel = new MyLabelControl();
            altTextLabel = new MyLabelControl();
            outputFileNameTextBox = new MyTextEdit();
            altTextTextBox = new MyTextEdit();
            g1Panel = new MyPureBorderlessPanelControl();
            clickThroughLabel = new MyLabelControl();
            clickThroughUrlControl = new SimpleUrlEnterUserControl();
            pictureBox1 = new MyPictureBox();
            descriptionTextBox = new MinimalMinimalHtmlEditorUserControl();
            lightBoxCheckEdit = new MyCheckEdit();
            myLabelControl1 = new MyLabelControl();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)imagePopupMenu).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)contentPanel).BeginInit();
            contentPanel.SuspendLayout();
            ((ISupportInitialize)g2Panel).BeginInit();
            g2Panel.SuspendLayout();
            ((ISupportInitialize)outputFileNameTextBox).BeginInit();
            ((ISupportInitialize)outputFileNameTextBox.Properties).BeginInit();
            ((ISupportInitialize)altTextTextBox).BeginInit();
            ((ISupportInitialize)altTextTextBox.Properties).BeginInit();
            ((ISupportInitialize)g1Panel).BeginInit();
            g1Panel.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)lightBoxCheckEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOptions);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 475);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(534, 44);
            formBottomPanel1.TabIndex = 1;
            // 
            // buttonOptions
            // 
            buttonOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOptions.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonOptions.Appearance.Options.UseFont = true;
            buttonOptions.Image = (Image)resources.GetObject("buttonOptions.Image");
            buttonOptions.ImageLocation = ImageLocation.MiddleCenter;
            buttonOptions.InternalCaptionOffset = new Point(0, 0);
            buttonOptions.InternalImageOffset = new Point(0, 0);
            buttonOptions.Location = new Point(12, 8);
            buttonOptions.Name = "buttonOptions";
            buttonOptions.Size = new Size(28, 28);
            buttonOptions.TabIndex = 7;
            // 
            // buttonCancel
            // 
            buttonCancel.AllowGlyphSkinning = DefaultBoolean.True;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.InternalCaptionOffset = new Point(0, 0);
            buttonCancel.InternalImageOffset = new Point(0, 0);
            buttonCancel.Location = new Point(427, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(93, 28);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Abbrechen";
            buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            buttonOK.AllowGlyphSkinning = DefaultBoolean.True;
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(329, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(93, 28);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // imagePopupMenu
            // 
            imagePopupMenu.LinksPersistInfo.AddRange(new[]
                                                         {
                                                             new LinkPersistInfo(buttonEditImage),
                                                             new LinkPersistInfo(buttonImportImage, true)
                                                         });
            imagePopupMenu.Manager = barManager;
            imagePopupMenu.Name = "imagePopupMenu";
            // 
            // buttonEditImage
            // 
            buttonEditImage.Caption = "Bearbeiten";
            buttonEditImage.Id = 7;
            buttonEditImage.Name = "buttonEditImage";
            buttonEditImage.ItemClick += buttonEditImage_ItemClick;
            // 
            // buttonImportImage
            // 
            buttonImportImage.Caption = "Anderes Bild";
            buttonImportImage.Id = 5;
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.ItemClick += buttonImportImage_ItemClick;
            // 
            // barManager
            // 
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[]
                                          {
                                              buttonImportImage,
                                              buttonEditImage
                                          });
            barManager.MaxItemId = 8;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(534, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 519);
            barDockControlBottom.Size = new Size(534, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 519);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(534, 0);
            barDockControlRight.Size = new Size(0, 519);
            // 
            // contentPanel
            // 
            contentPanel.Appearance.BackColor = Color.Transparent;
            contentPanel.Appearance.Options.UseBackColor = true;
            contentPanel.BorderStyle = BorderStyles.NoBorder;
            contentPanel.Controls.Add(g2Panel);
            contentPanel.Controls.Add(g1Panel);
            contentPanel.Controls.Add(pictureBox1);
            contentPanel.Controls.Add(descriptionTextBox);
            contentPanel.Controls.Add(lightBoxCheckEdit);
            contentPanel.Controls.Add(myLabelControl1);
            contentPanel.Dock = DockStyle.Fill;
            contentPanel.Location = new Point(0, 0);
            contentPanel.Name = "contentPanel";
            contentPanel.Padding = new Padding(16);
            contentPanel.Size = new Size(534, 475);
            contentPanel.TabIndex = 0;
            // 
            // g2Panel
            // 
            g2Panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            g2Panel.BackColor = Color.FromArgb(247, 247, 247);
            g2Panel.Controls.Add(advancedArticleSettingsControl);
            g2Panel.Controls.Add(outputFileNameLabel);
            g2Panel.Controls.Add(altTextLabel);
            g2Panel.Controls.Add(outputFileNameTextBox);
            g2Panel.Controls.Add(altTextTextBox);
            g2Panel.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            g2Panel.Location = new Point(9, 281);
            g2Panel.Name = "g2Panel";
            g2Panel.Size = new Size(509, 178);
            g2Panel.TabIndex = 4;
            g2Panel.Tag = "g2";
            // 
            // advancedArticleSettingsControl
            // 
            advancedArticleSettingsControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            advancedArticleSettingsControl.Appearance.BackColor = Color.Transparent;
            advancedArticleSettingsControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            advancedArticleSettingsControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            advancedArticleSettingsControl.Appearance.Options.UseBackColor = true;
            advancedArticleSettingsControl.Appearance.Options.UseFont = true;
            advancedArticleSettingsControl.Appearance.Options.UseForeColor = true;
            advancedArticleSettingsControl.Location = new Point(0, 127);
            advancedArticleSettingsControl.Name = "advancedArticleSettingsControl";
            advancedArticleSettingsControl.Size = new Size(509, 51);
            advancedArticleSettingsControl.TabIndex = 4;
            advancedArticleSettingsControl.Tag = "";
            // 
            // outputFileNameLabel
            // 
            outputFileNameLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            outputFileNameLabel.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            outputFileNameLabel.IsGrayed = false;
            outputFileNameLabel.Location = new Point(214, 0);
            outputFileNameLabel.Name = "outputFileNameLabel";
            outputFileNameLabel.Size = new Size(69, 19);
            outputFileNameLabel.TabIndex = 0;
            outputFileNameLabel.Tag = "";
            outputFileNameLabel.Text = "Dateiname:";
            // 
            // altTextLabel
            // 
            altTextLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            altTextLabel.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            altTextLabel.IsGrayed = false;
            altTextLabel.Location = new Point(214, 62);
            altTextLabel.Name = "altTextLabel";
            altTextLabel.Size = new Size(51, 19);
            altTextLabel.TabIndex = 2;
            altTextLabel.Tag = "";
            altTextLabel.Text = "Alt-Text:";
            // 
            // outputFileNameTextBox
            // 
            outputFileNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            outputFileNameTextBox.CueText = null;
            outputFileNameTextBox.EditValue = "";
            outputFileNameTextBox.Location = new Point(214, 22);
            outputFileNameTextBox.Name = "outputFileNameTextBox";
            outputFileNameTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            outputFileNameTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            outputFileNameTextBox.Properties.Appearance.Options.UseFont = true;
            outputFileNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            outputFileNameTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            outputFileNameTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            outputFileNameTextBox.Properties.AutoHeight = false;
            outputFileNameTextBox.Properties.NullValuePrompt = null;
            outputFileNameTextBox.Size = new Size(295, 30);
            outputFileNameTextBox.TabIndex = 1;
            outputFileNameTextBox.Tag = "";
            // 
            // altTextTextBox
            // 
            altTextTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            altTextTextBox.CueText = null;
            altTextTextBox.EditValue = "";
            altTextTextBox.Location = new Point(214, 84);
            altTextTextBox.Name = "altTextTextBox";
            altTextTextBox.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            altTextTextBox.Properties.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            altTextTextBox.Properties.Appearance.Options.UseFont = true;
            altTextTextBox.Properties.Appearance.Options.UseForeColor = true;
            altTextTextBox.Properties.AppearanceDisabled.ForeColor = Color.FromArgb(189, 191, 193);
            altTextTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            altTextTextBox.Properties.AutoHeight = false;
            altTextTextBox.Properties.NullValuePrompt = null;
            altTextTextBox.Size = new Size(295, 30);
            altTextTextBox.TabIndex = 3;
            altTextTextBox.Tag = "";
            // 
            // g1Panel
            // 
            g1Panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            g1Panel.BackColor = Color.FromArgb(247, 247, 247);
            g1Panel.Controls.Add(clickThroughLabel);
            g1Panel.Controls.Add(clickThroughUrlControl);
            g1Panel.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            g1Panel.Location = new Point(223, 216);
            g1Panel.Name = "g1Panel";
            g1Panel.Size = new Size(295, 52);
            g1Panel.TabIndex = 3;
            g1Panel.Tag = "g1";
            // 
            // clickThroughLabel
            // 
            clickThroughLabel.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            clickThroughLabel.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            clickThroughLabel.IsGrayed = false;
            clickThroughLabel.Location = new Point(0, 0);
            clickThroughLabel.Name = "clickThroughLabel";
            clickThroughLabel.Size = new Size(84, 19);
            clickThroughLabel.TabIndex = 0;
            clickThroughLabel.Tag = "";
            clickThroughLabel.Text = "Klick-Adresse:";
            // 
            // clickThroughUrlControl
            // 
            clickThroughUrlControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            clickThroughUrlControl.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            clickThroughUrlControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            clickThroughUrlControl.Appearance.Options.UseBackColor = true;
            clickThroughUrlControl.Appearance.Options.UseFont = true;
            clickThroughUrlControl.Appearance.Options.UseForeColor = true;
            clickThroughUrlControl.IsModified = false;
            clickThroughUrlControl.Location = new Point(0, 22);
            clickThroughUrlControl.Name = "clickThroughUrlControl";
            clickThroughUrlControl.Size = new Size(295, 30);
            clickThroughUrlControl.TabIndex = 1;
            clickThroughUrlControl.Tag = "";
            // 
            // pictureBox1
            // 
            pictureBox1.Cursor = Cursors.Hand;
            pictureBox1.Location = new Point(16, 16);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(193, 190);
            pictureBox1.TabIndex = 47;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            pictureBox1.MouseEnter += pictureBox1_MouseEnter;
            pictureBox1.MouseLeave += pictureBox1_MouseLeave;
            // 
            // descriptionTextBox
            // 
            descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descriptionTextBox.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            descriptionTextBox.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            descriptionTextBox.Appearance.Options.UseFont = true;
            descriptionTextBox.Appearance.Options.UseForeColor = true;
            descriptionTextBox.IsModified = false;
            descriptionTextBox.Location = new Point(223, 38);
            descriptionTextBox.Name = "descriptionTextBox";
            descriptionTextBox.Size = new Size(295, 132);
            descriptionTextBox.TabIndex = 1;
            // 
            // lightBoxCheckEdit
            // 
            lightBoxCheckEdit.Location = new Point(223, 187);
            lightBoxCheckEdit.Name = "lightBoxCheckEdit";
            lightBoxCheckEdit.Properties.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lightBoxCheckEdit.Properties.Appearance.Options.UseFont = true;
            lightBoxCheckEdit.Properties.AutoWidth = true;
            lightBoxCheckEdit.Properties.Caption = "Bild beim Klick vergrößern";
            lightBoxCheckEdit.Size = new Size(182, 19);
            lightBoxCheckEdit.TabIndex = 2;
            lightBoxCheckEdit.CheckedChanged += lightBoxCheckEdit_CheckedChanged;
            // 
            // myLabelControl1
            // 
            myLabelControl1.Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            myLabelControl1.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            myLabelControl1.IsGrayed = false;
            myLabelControl1.Location = new Point(223, 16);
            myLabelControl1.Name = "myLabelControl1";
            myLabelControl1.Size = new Size(107, 19);
            myLabelControl1.TabIndex = 0;
            myLabelControl1.Text = "Bildbeschreibung:";
            // 
            // PageItemSingleImageEditForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new Size(534, 519);
            Controls.Add(contentPanel);
            Controls.Add(formBottomPanel1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PageItemSingleImageEditForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Bild";
            Load += PageItemSingleImageEditForm_Load;
            formBottomPanel1.ResumeLayout(false);
            ((ISupportInitialize)imagePopupMenu).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)contentPanel).EndInit();
            contentPanel.ResumeLayout(false);
            contentPanel.PerformLayout();
            ((ISupportInitialize)g2Panel).EndInit();
            g2Panel.ResumeLayout(false);
            g2Panel.PerformLayout();
            ((ISupportInitialize)outputFileNameTextBox.Properties).EndInit();
            ((ISupportInitialize)outputFileNameTextBox).EndInit();
            ((ISupportInitialize)altTextTextBox.Properties).EndInit();
            ((ISupportInitialize)altTextTextBox).EndInit();
            ((ISupportInitialize)g1Panel).EndInit();
            g1Panel.ResumeLayout(false);
            g1Panel.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)lightBoxCheckEdit.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
