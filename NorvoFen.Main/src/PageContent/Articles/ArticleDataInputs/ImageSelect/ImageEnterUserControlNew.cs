/*
 * A WinForms control for picking one image asset, showing it as a clickable preview with a menu to
 * choose, edit or clear the image, and accepting image files dropped onto it. The value is held as
 * a bare asset ID; ControlValue reads and writes it in prefixed object-ID form. Each change of ID,
 * size or image rebuilds three cached bitmaps (normal, hover, drop target) through
 * refreshGuiFields and updatePreview. Mouse and drag handlers then only swap which cached bitmap
 * the picture box shows. DoUpdateUI sets which menu items are shown and enabled from the current
 * ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ZetaLongPaths;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.ImagesListViewingForShop;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeGui.MiscControls;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using EltaTor.Tools.Imaging;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect
{
    public class ImageEnterUserControlNew : DevExpressXtraUserControlBase, IGetSetValue, IModifyAware, IImageEnterUserControl
    {
        #region Fields

        /// <summary>
        /// Area the preview bitmaps are sized to, taken from Bounds through limit so neither side
        /// drops below 1; it is refreshed before every rebuild of the preview.
        /// </summary>
        private Rectangle _maxImageDimensions;
        /// <summary>
        /// Cached bitmaps built by updatePreview and shown by the mouse and drag handlers; each is
        /// disposed before being replaced and again in Dispose.
        /// </summary>
        private Image _dragImage;
        private Image _normalImage;
        private Image _hoverImage;
        /// <summary>
        /// Bare asset ID with no type prefix; null or empty means no image is chosen.
        /// </summary>
        private string _imageObjectID;
        /// <summary>
        /// Lets the first assignment through the ImageObjectID setter apply and trigger a UI update
        /// even when the ID equals the current field value.
        /// </summary>
        private bool _imageObjectIDSet;
        private bool _isModified;
        /// <summary>
        /// True while a valid drag hovers over the picture box, so MouseEnter shows the drop-target
        /// bitmap instead of the hover bitmap.
        /// </summary>
        private bool _dragInside;        

        private MyPictureBox pictureBox1;
        private MyPopupMenu imagePopupMenu;
        private BarButtonItem buttonImportImage;
        private BarButtonItem buttonNoImage;
        private MyBarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem buttonEditImage;
        private IContainer components = null;

        #endregion

        public ImageEnterUserControlNew()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                // Cached sizes and paint styles are skipped in the designer; double buffering
                // avoids flicker when the preview bitmap is swapped.
                _maxImageDimensions = limit(Bounds);
                pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                UpdateStyles();
            }
        }

        #region Public Management

        /// <summary>
        /// When true, choosing another image or clearing it deletes the model of the previous image
        /// through ImageSelectController before the ID changes.
        /// </summary>
        public bool OwnsImage { get; set; } = true;

        private string ImageObjectID
        {
            // Returns the prefixed asset form so the value matches what the setter accepts and
            // strips.
            get { return GetImageObjectID(true); }
            set
            {
                // A value with an asset prefix yields its bare ID; a value of another object type
                // with a non-empty ID throws, and a value with no recognized ID is stored as
                // given.
                var objectType = WebHelper.DetectObjectType(value, out var objectID);
                if (objectType != ObjectType.Asset)
                {
                    if (!String.IsNullOrEmpty(objectID))
                        throw new ZpMainException();
                    objectID = value;                    
                }
                // The UI update runs only when the ID changes or on the first assignment, but the
                // preview rebuild and the modified flag below run on every assignment.
                if (_imageObjectID != objectID || !_imageObjectIDSet)
                {
                    _imageObjectIDSet = true;
                    _imageObjectID = objectID;
                    PerformUpdateUI();
                }                

                _maxImageDimensions = limit(Bounds);
                refreshGuiFields();
                IsModified = true;                
            }
        }        

        private WebImageAsset SelectedImage
        {
            // Looks up the asset by the bare ID on each read, and returns null in the designer.
            get { return DesignModeHelper.IsDesignMode ? null : MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(_imageObjectID); }
        }        

        #endregion

        #region Events

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        private void notifyEditControlLiveValueChanged()
        {
            // Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
            // between the check and the call.
            EventHandler<EditControlValueChangedEventArgs> handler = EditControlLiveValueChanged;
            if (handler != null)
                handler(this, new EditControlValueChangedEventArgs());
        }

        private void notifyEditControlValueChanged()
        {
            EventHandler<EditControlValueChangedEventArgs> handler = EditControlValueChanged;
            if (handler != null)
                handler(this, new EditControlValueChangedEventArgs());
        }

        #endregion

        #region IGetSetValue interface

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ControlValue
        {
            get
            {
                return ImageObjectID;
            }
            set
            {
                // ConvertHelper turns the incoming object into a string, which the ImageObjectID
                // setter then parses and stores.
                ImageObjectID = ConvertHelper.ToString(value);
            }
        }

        #endregion

        #region IModifyAware interface

        public bool IsModified
        {
            get
            {
                return _isModified;
            }
            set
            {
                // ModifyChanged fires on every assignment, including one that leaves the value
                // unchanged.
                _isModified = value;
                ModifyChanged?.Invoke(this, EventArgs.Empty);                
            }
        }

        public event EventHandler ModifyChanged;        

        #endregion

        #region UI update handling

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Nothing is updated in the designer, while the app exits, or when the UI update
            // controller filters this request out.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !UuiController.ShouldProcess(information))
                return;
            base.DoUpdateUI(information);            

            buttonNoImage.SetVisible(!String.IsNullOrEmpty(_imageObjectID));
            buttonEditImage.SetVisible(!String.IsNullOrEmpty(_imageObjectID));
            // The import item's caption differs depending on whether an image is already chosen.
            buttonImportImage.Caption = string.IsNullOrEmpty(_imageObjectID) ? "Auswählen" : "Anderes Bild";
            var currentImage = MainHost.Instance.Project.AssetManager.GetImageAssetByObjectID(_imageObjectID);            
            // Editing is offered only for an existing asset that is not SVG.
            buttonEditImage.Enabled = currentImage != null && !currentImage.IsSvgImage;            
        }

        #endregion

        #region Logic

        private void refreshGuiFields()
        {
            if (DesignModeHelper.IsDesignMode)
                return;
            // Rebuilds the preview bitmaps for the current asset and then tells listeners that the
            // value changed, so it must follow every change of _imageObjectID or size.
            _maxImageDimensions = limit(Bounds);
            var selAsset = SelectedImage;
            updatePreview(selAsset);            
            notifyEditControlValueChanged();            
        }

        private string GetImageObjectID(bool full)
        {
            if (string.IsNullOrEmpty(_imageObjectID))
                return null;
            // With full set, the ID gets the asset type prefix; with full unset, the bare ID is
            // returned.
            return full ? WebHelper.BuildObjectIDString(_imageObjectID, ObjectType.Asset) : _imageObjectID;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Refreshing first makes the menu items match the current ID before the popup shows.
            PerformUpdateUI();

            // With no image, a click goes straight to import; otherwise the menu opens at the
            // cursor.
            if (string.IsNullOrEmpty(_imageObjectID))
                buttonImportImage_ItemClick(null, null);
            else
                imagePopupMenu.ShowPopup(MousePosition);
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Image = _dragInside ? _dragImage : _hoverImage;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Image = _normalImage;
        }

        private void ImageEnterUserControlNew_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                _maxImageDimensions = limit(Bounds);
                refreshGuiFields();
                PerformUpdateUI();
                // Drops are enabled only at run time, once the first preview exists.
                pictureBox1.AllowDrop = true;
            }
        }        

        private void buttonImportImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The result is null when the user cancels; the image is then kept.
            var asset = AssetManagementImagesUIHelper.QuickImportImageNew();
            if (asset == null)
                return;

            assignAsset(asset);            
        }

        private void assignAsset(WebImageAsset asset)
        {
            // The previous model is deleted before _imageObjectID is overwritten, since afterwards
            // its ID is no longer known.
            if (OwnsImage)
            {
                ImageSelectController.DeleteModel(_imageObjectID, MainHost.Instance.Project);
            }
            // A null asset clears the selection; the no-image menu item uses this path.
            _imageObjectID = asset?.ObjectID;
            IsModified = true;
            _maxImageDimensions = limit(Bounds);            
            refreshGuiFields();
            PerformUpdateUI();  
        }

        private void updatePreview(WebImageAssetBase asset)
        {
            Image previewImage;
            // The drop-target bitmap is rebuilt here too, since its size follows
            // _maxImageDimensions.
            var dragImage = createDragImage();
            var useColorProfile = asset?.WebProject?.SettingsImages?.LoadImagesWithColorProfile ?? false;
            // Three cases: no asset gives a placeholder text image, an asset whose preview file is
            // missing gives a not-found text image, and otherwise the preview file is loaded, with
            // the color profile if the project settings ask for it.
            if (asset == null)
                previewImage = createNoImageImage();
            else if (!asset.DoesFileExist(ImageFileVersion1.PreviewImage))
                previewImage = createImageNotFoundImage();
            else
                previewImage = new ZetaImagingLoaderSaver().LoadImage(
                    new ZlpFileInfo(asset.GetFilePath(ImageFileVersion1.PreviewImage)), 
                    useColorProfile,
                    null);

            _dragImage.SafeDispose();
            // Each replaced bitmap is disposed first; the hover bitmap is drawn from the new
            // normal bitmap, so it must be built after it.
            _dragImage = ImageDrawer.AddBorderWithExactImageDimensions(dragImage, _maxImageDimensions.Size, useColorProfile);
            _normalImage.SafeDispose();
            _normalImage = ImageDrawer.AddBorderWithExactImageDimensions(previewImage, _maxImageDimensions.Size, useColorProfile);
            _hoverImage.SafeDispose();
            _hoverImage = LogoCanvasImageDrawingController.DrawLogoImageHover(_normalImage, _normalImage.Size, Resources.ClickToChange, 0);

            pictureBox1.Image = _normalImage;
            pictureBox1.Visible = true;
            pictureBox1.Top = _maxImageDimensions.Top;
            // Centers the picture box horizontally; for example a 278-wide area and a 200-wide
            // image give Left = 0 + (278 - 200) / 2 = 39.
            pictureBox1.Left = _maxImageDimensions.Left + (_maxImageDimensions.Width - pictureBox1.Width) / 2;
            pictureBox1.Invalidate();
        }        

        private Image createImageNotFoundImage()
        {
            // The text image is 8 pixels smaller on each axis than the area, for example 270 x 129
            // for a 278 x 137 control.
            return LogoCanvasImageDrawingController.DrawTextImage(
                ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos
                    .TextEditBackgroundColor, 
                ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor,
                ProducerSkinManager.Instance.Common.DialogNormalControlFont.Size, 
                new Size(_maxImageDimensions.Width - 8, _maxImageDimensions.Height - 8), 
                "Bild nicht gefunden", false);

        }

        private Image createNoImageImage()
        {
            return LogoCanvasImageDrawingController.DrawTextImage(
                ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos
                    .TextEditBackgroundColor, 
                ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor,
                ProducerSkinManager.Instance.Common.DialogNormalControlFont.Size, 
                new Size(_maxImageDimensions.Width - 8, _maxImageDimensions.Height - 8), "Kein Bild", false);

        }

        private Image createDragImage()
        {
            // Uses the selection color and link color of the current skin, and passes true for the
            // last flag, unlike the two placeholder images.
            return LogoCanvasImageDrawingController.DrawTextImage(
                ProducerSkinManager.Instance.CurrentSkin.AssetManagementImagesAppearanceInfos
                    .MassiveSelectionRectangleBackgroundColor, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos
                    .LinkColor, 
                ProducerSkinManager.Instance.Common.DialogNormalControlFont.Size, 
                new Size(_maxImageDimensions.Width - 8, _maxImageDimensions.Height - 8), 
                "Bild hier ablegen", true);
        }       

        private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            assignAsset(null);
        }

        private void ImageEnterUserControlNew_SizeChanged(object sender, EventArgs e)
        {
            _maxImageDimensions = limit(Bounds);
            // A new size changes every cached bitmap, so all of them are rebuilt and listeners are
            // notified.
            refreshGuiFields();
        }

        private static Rectangle limit(Rectangle bounds)
        {
            // Clamps width and height to at least 1 and keeps the position; for example bounds (0,
            // 0, 0, 137) become (0, 0, 1, 137).
            var w = Math.Max(1, bounds.Width);
            var h = Math.Max(1, bounds.Height);
            var result = bounds;
            result.Width = w;
            result.Height = h;
            return result;
        }

        private void buttonEditImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            var image = SelectedImage;
            // The asset is edited in place with its ID unchanged, so only the preview is rebuilt
            // and IsModified is left as it is.
            if (AssetManagementImagesUIEditingController.EditImage(image))
            {
                updatePreview(image);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Fills the whole background with the skin color after the base painting.
            e.Graphics.Clear(ProducerSkinManager.Instance.CurrentSkin.AssetManagementImagesAppearanceInfos.ImageEditorContentHeaderBackgroundColor);
        }

        #endregion

        #region Popup menu events

        private void imagePopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // Refreshes item visibility and the import caption each time the menu is about to
            // open.
            PerformUpdateUI();
        }

        #endregion

        private void pictureBox1_DragDrop(object sender, DragEventArgs e)
        {               
            // Only the first dropped file is imported; the drag state is reset whether or not a
            // file was found.
            var images = ImageDragDropHelper.GetFiles(e);
            var image = images?.FirstOrDefault();
            if (image != null)
            {
                var asset = AssetManagementImagesUIHelper.QuickImportImageNew(new ZlpFileInfo(image));
                assignAsset(asset);
            }
            handleEndDragOver();
        }

        private void pictureBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Only valid image drops get the copy effect and the drop-target bitmap; others show
            // no effect.
            if (ImageDragDropHelper.IsValidForDrop(e))
            {
                _dragInside = true;
                pictureBox1.Image = _dragImage;
                Invalidate();
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void pictureBox1_DragLeave(object sender, EventArgs e)
        {            
            handleEndDragOver();
            pictureBox1.Image = _normalImage;
        }

        private void handleEndDragOver()
        {
            // Repaints only if a drag was actually marked as inside, avoiding needless
            // invalidation.
            var di = _dragInside;
            _dragInside = false;
            if (di)
                Invalidate();
        }

        private void pictureBox1_DragOver(object sender, DragEventArgs e)
        {
            // DragOver repeats the validity check on each move and keeps the drag flag set while
            // the drop stays valid.
            if (ImageDragDropHelper.IsValidForDrop(e))
            {
                _dragInside = true;
                Invalidate();
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void pictureBox1_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
        }

        private void pictureBox1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The cached bitmaps are created here, not by the designer container, so they are
                // disposed by hand.
                _dragImage.SafeDispose();
                _normalImage.SafeDispose();
                _hoverImage.SafeDispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bar manager holds the three menu items; their Ids stay below MaxItemId, and the
        /// popup lists edit first, then import with a separator before it, then clear.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            pictureBox1 = new MyPictureBox();
            imagePopupMenu = new MyPopupMenu(components);
            buttonEditImage = new BarButtonItem();
            buttonImportImage = new BarButtonItem();
            buttonNoImage = new BarButtonItem();
            barManager1 = new MyBarManager(components);
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)imagePopupMenu).BeginInit();
            ((ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.Cursor = Cursors.Hand;
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(278, 137);
            pictureBox1.TabIndex = 48;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            pictureBox1.DragDrop += pictureBox1_DragDrop;
            pictureBox1.DragEnter += pictureBox1_DragEnter;
            pictureBox1.DragOver += pictureBox1_DragOver;
            pictureBox1.DragLeave += pictureBox1_DragLeave;
            pictureBox1.GiveFeedback += pictureBox1_GiveFeedback;
            pictureBox1.QueryContinueDrag += pictureBox1_QueryContinueDrag;
            pictureBox1.MouseEnter += pictureBox1_MouseEnter;
            pictureBox1.MouseLeave += pictureBox1_MouseLeave;
            // 
            // imagePopupMenu
            // 
            imagePopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(buttonEditImage),
                new LinkPersistInfo(buttonImportImage, true),
                new LinkPersistInfo(buttonNoImage)
            });
            imagePopupMenu.Manager = barManager1;
            imagePopupMenu.Name = "imagePopupMenu";
            imagePopupMenu.BeforePopup += imagePopupMenu_BeforePopup;
            // 
            // buttonEditImage
            // 
            buttonEditImage.Caption = "Bearbeiten";
            buttonEditImage.Id = 5;
            buttonEditImage.Name = "buttonEditImage";
            buttonEditImage.ItemClick += buttonEditImage_ItemClick;
            // 
            // buttonImportImage
            // 
            buttonImportImage.Caption = "Auswählen";
            buttonImportImage.Id = 0;
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.ItemClick += buttonImportImage_ItemClick;
            // 
            // buttonNoImage
            // 
            buttonNoImage.Caption = "Kein Bild";
            buttonNoImage.Id = 4;
            buttonNoImage.Name = "buttonNoImage";
            buttonNoImage.ItemClick += buttonNoImage_ItemClick;
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { buttonImportImage, buttonNoImage, buttonEditImage });
            barManager1.MaxItemId = 6;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new Size(278, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 137);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new Size(278, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new Size(0, 137);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(278, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new Size(0, 137);
            // 
            // ImageEnterUserControlNew
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(pictureBox1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ImageEnterUserControlNew";
            Size = new Size(278, 137);
            Load += ImageEnterUserControlNew_Load;
            SizeChanged += ImageEnterUserControlNew_SizeChanged;
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)imagePopupMenu).EndInit();
            ((ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
