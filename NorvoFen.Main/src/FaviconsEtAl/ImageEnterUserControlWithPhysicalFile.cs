/*
 * A WinForms user control lets the user pick, drop, edit or clear one image file and shows a
 * bordered preview of it. The path lives in _imageFilePath and arrives through ControlValue, the
 * import dialog, drag and drop, the edit command or the "no image" command. Each path change or
 * resize runs refreshGuiFields, which calls updatePreview and raises EditControlValueChanged.
 * updatePreview rebuilds three cached bitmaps (normal, hover and drop target), and the mouse and
 * drag handlers switch among them. DoUpdateUI sets which popup menu commands are visible and
 * enabled, based on the current path.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.Assets.Images.GenericSelection;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.ImagesListViewingForShop;
using NorvoFen.RuntimeGui.MiscControls;

namespace NorvoFen.Main.FaviconsEtAl
{
    /// <summary>
    /// Keeps the current image path plus three pre-rendered preview bitmaps, which it owns and
    /// disposes. Before the import command runs, an optional configuration can be supplied through
    /// Initialize.
    /// </summary>
    public class ImageEnterUserControlWithPhysicalFile : DevExpressXtraUserControlBase, EltaTor.WinForms.Common.IGetSetValue, IModifyAware, NorvoFen.Main.PageContent.Articles.ArticleDataInputs.ImageSelect.IImageEnterUserControl
    {
        /// <summary>
        /// The control's bounds, with width and height clamped to at least 1 by limit. They set the
        /// target size of the bordered previews and, less 8 pixels, the size of the placeholder
        /// text images.
        /// </summary>
        Rectangle _maxImageDimensions;
        Image _dragImage;
        Image _normalImage;
        Image _hoverImage;
        string _imageFilePath;
        /// <summary>
        /// Lets the first assignment through the ImageFilePath setter run PerformUpdateUI even when
        /// the new value equals the current one.
        /// </summary>
        bool _imageFilePathSet;
        bool _isModified;
        /// <summary>
        /// Set while a valid drag is over the picture box, so that a MouseEnter during the drag
        /// shows _dragImage instead of _hoverImage.
        /// </summary>
        bool _dragInside;
        ImageEnterConfiguration _configuration;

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
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All runtime setup is skipped in design mode. Outside it, the picture box autosizes to
        /// its image and the control uses double buffering with user painting to avoid flicker when
        /// the preview is swapped.
        /// </summary>
        public ImageEnterUserControlWithPhysicalFile()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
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

        #region public properties...

        /// <summary>
        /// The getter turns an empty path into null. The setter always refreshes the preview,
        /// raises the value-changed event and sets IsModified, even when the value is unchanged.
        /// Only the UI update depends on a real change or a first assignment.
        /// </summary>
        private string ImageFilePath
        {
            get => GetImageFilePath();
            set
            {
                if (_imageFilePath.EqualsNoCase(value) == false || !_imageFilePathSet)
                {
                    _imageFilePathSet = true;
                    _imageFilePath = value;
                    PerformUpdateUI();
                }

                _maxImageDimensions = limit(Bounds);

                refreshGuiFields();
                IsModified = true;
            }
        }

        /// <summary>
        /// Returns null in design mode, so updatePreview then draws the "no image" placeholder and
        /// never touches the file system.
        /// </summary>
        private string SelectedImageFilePath => DesignModeHelper.IsDesignMode ? null : _imageFilePath;

        #endregion

        #region events... / modify notification aids...

        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;

        private void notifyEditControlLiveValueChanged()
        {
            EventHandler<EditControlValueChangedEventArgs> handler = EditControlLiveValueChanged;
            if (handler == null) return;
            handler(this, new EditControlValueChangedEventArgs());
        }

        private void notifyEditControlValueChanged()
        {
            EventHandler<EditControlValueChangedEventArgs> handler = EditControlValueChanged;
            if (handler == null) return;
            handler(this, new EditControlValueChangedEventArgs());
        }

        /// <summary>
        /// The getter returns null for an empty path, by way of ImageFilePath. The setter converts
        /// any incoming object to a string with ConvertHelper before the assignment.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public object ControlValue
        {
            get => ImageFilePath;
            set => ImageFilePath = EltaTor.Common.ConvertHelper.ToString(value);
        }

        /// <summary>
        /// ModifyChanged is raised on every set, even when the flag keeps its value.
        /// </summary>
        public bool IsModified
        {
            get => _isModified;
            set
            {
                _isModified = value;
                ModifyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler ModifyChanged;

        #endregion

        /// <summary>
        /// Runs only at runtime, only while the host is not exiting, and only when the UI-update
        /// controller accepts the request. The edit and clear commands appear only when a path
        /// exists. The import caption changes once an image is set. Editing is disabled for SVG
        /// files.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !AppHost.MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    buttonNoImage.SetVisible(string.IsNullOrEmpty(_imageFilePath) == false);
                    buttonEditImage.SetVisible(string.IsNullOrEmpty(_imageFilePath) == false);
                    buttonImportImage.Caption = string.IsNullOrEmpty(_imageFilePath) == false ? "Anderes Bild" : "Auswählen";

                    buttonEditImage.Enabled = !EltaTor.Tools.Imaging.SvgHelper.IsSvgImage(_imageFilePath);
                }
            }
        }
        
        /// <summary>
        /// Recomputes the size limit from the current bounds before it renders, so previews always
        /// match the control's latest size. It raises EditControlValueChanged on every call, which
        /// includes resizes and the initial load.
        /// </summary>
        private void refreshGuiFields()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            _maxImageDimensions = limit(Bounds);

            string filePath = SelectedImageFilePath;
            updatePreview(filePath);

            notifyEditControlValueChanged();
        }
     
        private string GetImageFilePath()
        {
            return string.IsNullOrEmpty(_imageFilePath) ? null : _imageFilePath;
        }

        #region event handlers (custom)...

        /// <summary>
        /// With no image, a click opens the selection dialog directly. Otherwise it opens the popup
        /// menu at the cursor, where the user can edit, replace or clear the image.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_imageFilePath))
            {
                buttonImportImage_ItemClick(null, null);
            }
            else
            {
                imagePopupMenu.ShowPopup(MousePosition);
            }
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Image = _dragInside ? _dragImage : _hoverImage;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Image = _normalImage;
        }

        #region event handlers (generated)...

        /// <summary>
        /// Drop support is turned on here, at load time, and not in the designer code, so design
        /// mode never accepts drops. The first refresh and UI update also happen here, once the
        /// control's real bounds are known.
        /// </summary>
        private void ImageEnterUserControlWithPhysicalFile_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                _maxImageDimensions = limit(Bounds);
                refreshGuiFields();
                PerformUpdateUI();

                pictureBox1.AllowDrop = true;
            }
        }
        #endregion

        public void Initialize(ImageEnterConfiguration configuration)
        {
            this._configuration = configuration;
        }

        #endregion

        /// <summary>
        /// The configuration picks the dialog parameters. `!_configuration?.Only32x32Pngs ?? true`
        /// is true when there is no configuration or the flag is false, which gives every tab, SVG
        /// allowed and a 512x512 minimum. It is false only when the flag is true, which gives the
        /// computer tab only and PNG only, at exactly 32x32. If the dialog is cancelled, nothing
        /// changes.
        /// </summary>
        private void buttonImportImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (GenericImageSelectionForm form = new GenericImageSelectionForm())
            {
                form.Initialize(NorvoFen.Main.Layout.LayoutDesigner.Main.Editors.SingleEditors.LogoCopyAndSelectionHelper
                    .InitOpenFileDialog(!_configuration?.Only32x32Pngs ?? true ? new GenericImageSelectionParameters()
                        {
                            FirstTab = GenericImageSelectionTab.Computer,
                            VisibleTabs = GenericImageSelectionTab.All,
                            MultiSelect = false,
                            AllowSvg = true,
                            MinSize = new Size(512, 512),
                            AutoImportAsNewAssets = false
                        }
                        : new GenericImageSelectionParameters()
                        {
                            FirstTab = GenericImageSelectionTab.Computer,
                            VisibleTabs = GenericImageSelectionTab.Computer,
                            MultiSelect = false,
                            AllowSvg = false,
                            AllowOnlyPng = true,
                            ExactSize = new Size(32, 32),
                            AutoImportAsNewAssets = false
                        }));

                if (form.ShowDialog(AppHost.MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                {
                    ZlpFileInfo file = form.GetResult().Result.SelectedFilePath;

                    // Raster images wider or taller than 512 must be cropped first. For example,
                    // an 800x400 file fails the width test and opens the crop dialog. A 512x300
                    // file passes through unchanged. SVG files skip this check entirely.
                    if (EltaTor.Tools.Imaging.SvgHelper.IsSvgImage(file) == false)
                    {
                        var maximumSize = new Size(512, 512);
                        var imageDimensions = EltaTor.Tools.Imaging.ImageHelper.GetImageDimensions(file);
                        if (imageDimensions.Width > maximumSize.Width || imageDimensions.Height > maximumSize.Height)
                        {
                            using (ImageEnterZoomCropSelectionForm picSelection = new ImageEnterZoomCropSelectionForm())
                            {
                                picSelection.Initialize(file.FullName, maximumSize.Width, maximumSize.Height, false);
                                if (picSelection.ShowDialog(AppHost.MainHost.GetIntelligentActiveForm()) == DialogResult.OK)
                                {
                                    file = picSelection.TemporaryImageFilePath;
                                }
                                else
                                {
                                    // Cancelling the crop dialog leaves the current image as it
                                    // was. The oversized file is never assigned.
                                    return;
                                }
                            }       
                        }
                    }

                    assignFilePath(file.FullName);
                }
            }
        }

        /// <summary>
        /// Writes the field directly and skips the ImageFilePath setter. Passing null clears the
        /// image. The UI update runs last, so that the menu state matches the new path.
        /// </summary>
        private void assignFilePath(string imageFilePath)
        {
            _imageFilePath = imageFilePath;
            IsModified = true;

            _maxImageDimensions = limit(Bounds);

            refreshGuiFields();
            PerformUpdateUI();
        }

        /// <summary>
        /// Chooses the source bitmap in three cases: a null path gives the "no image" placeholder,
        /// a path with no file gives the "not found" placeholder, and otherwise the file is loaded,
        /// with colour-profile handling if the project enables it. Each cached bitmap is disposed
        /// before it is replaced. The hover image is drawn from the new _normalImage, so the normal
        /// image must be built first.
        /// </summary>
        private void updatePreview(string imageFilePath)
        {
            Image sourceImage;
            var dragSource = createDragImage();


            var isColorProfileProcessingActive = AppHost.MainHost.Instance.Project?.SettingsImages?.LoadImagesWithColorProfile ?? false;

            if (imageFilePath == null)
            {
                sourceImage = createNoImageImage();
            }
            else if ( ! ZlpIOHelper.FileExists(imageFilePath))
            {
                sourceImage = createImageNotFoundImage();
            }
            else
            {
                sourceImage = new NorvoFen.BaseImaging.ZetaImagingLoaderSaver().LoadImage(
                    new ZlpFileInfo(imageFilePath), isColorProfileProcessingActive, null);
            }

            _dragImage.SafeDispose();
            _dragImage = ImageDrawer.AddBorderWithExactImageDimensions(dragSource, _maxImageDimensions.Size,
                isColorProfileProcessingActive);

            _normalImage.SafeDispose();
            _normalImage = ImageDrawer.AddBorderWithExactImageDimensions(sourceImage, _maxImageDimensions.Size,
                isColorProfileProcessingActive);

            _hoverImage.SafeDispose();
            _hoverImage = NorvoFen.Main.Project.Configuration.LogoCanvasImageDrawingController.DrawLogoImageHover(
                _normalImage,
                _normalImage.Size,
                Properties.Resources.ClickToChange,
                0);

            pictureBox1.Image = _normalImage;

            // Centres the picture box horizontally within the limit rectangle. With Left 0, Width
            // 278 and a picture width of 200, Left becomes (278 - 200) / 2 = 39.
            pictureBox1.Visible = true;
            pictureBox1.Top = _maxImageDimensions.Top;
            pictureBox1.Left = _maxImageDimensions.Left + (_maxImageDimensions.Width - pictureBox1.Width) / 2;
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// All three placeholder builders draw text on a canvas 8 pixels smaller than the limit in
        /// each direction, coloured by the current skin. The drop-target variant passes true as the
        /// final argument, where the other two pass false.
        /// </summary>
        private Image createImageNotFoundImage()
        {
            return NorvoFen.Main.Project.Configuration.LogoCanvasImageDrawingController.DrawTextImage(
                ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.TextEditBackgroundColor,
                ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor,
                ProducerSkinManager.Instance.Common.DialogNormalControlFont.Size,
                new Size(_maxImageDimensions.Width - 8, _maxImageDimensions.Height - 8),
                "Bild nicht gefunden",
                false);
        }

        private Image createNoImageImage()
        {
            return NorvoFen.Main.Project.Configuration.LogoCanvasImageDrawingController.DrawTextImage(
                ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.TextEditBackgroundColor,
                ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor,
                ProducerSkinManager.Instance.Common.DialogNormalControlFont.Size,
                new Size(_maxImageDimensions.Width - 8, _maxImageDimensions.Height - 8),
                "Kein Bild",
                false);
        }

        private Image createDragImage()
        {
            return NorvoFen.Main.Project.Configuration.LogoCanvasImageDrawingController.DrawTextImage(
                ProducerSkinManager.Instance.CurrentSkin.AssetManagementImagesAppearanceInfos.MassiveSelectionRectangleBackgroundColor,
                ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.LinkColor,
                ProducerSkinManager.Instance.Common.DialogNormalControlFont.Size,
                new Size(_maxImageDimensions.Width - 8, _maxImageDimensions.Height - 8),
                "Bild hier ablegen",
                true);
        }

        private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            assignFilePath(null);
        }

        /// <summary>
        /// A resize changes the preview size limit, so every cached bitmap is redrawn at the new
        /// size.
        /// </summary>
        private void ImageEnterUserControlWithPhysicalFile_SizeChanged(object sender, EventArgs e)
        {
            _maxImageDimensions = limit(Bounds);
            refreshGuiFields();
        }

        /// <summary>
        /// Keeps the location and only clamps width and height to at least 1. For example, bounds
        /// (10, 5, 0, 0) become (10, 5, 1, 1), so a collapsed control never requests zero-sized
        /// images.
        /// </summary>
        private static Rectangle limit(Rectangle bounds)
        {
            var newWidth = Math.Max(1, bounds.Width);
            var newHeight = Math.Max(1, bounds.Height);

            var rectangle = bounds;
            rectangle.Width = newWidth;
            rectangle.Height = newHeight;
            return rectangle;
        }

        /// <summary>
        /// The editor may rewrite _imageFilePath through the ref argument. The preview is refreshed
        /// only when the editor returns true, and this path does not go through refreshGuiFields or
        /// IsModified.
        /// </summary>
        private void buttonEditImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (NorvoFen.Main.Assets.Images.Other.AssetManagementImagesUIEditingController.EditImage(ref _imageFilePath, null))
            {
                updatePreview(_imageFilePath);
            }
        }

        /// <summary>
        /// The base background is painted first, then the whole surface is cleared to the skin's
        /// header background colour.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            e.Graphics.Clear(ProducerSkinManager.Instance.CurrentSkin.AssetManagementImagesAppearanceInfos.ImageEditorContentHeaderBackgroundColor);
        }


        /// <summary>
        /// Refreshes command visibility, captions and enablement just before the menu opens, so
        /// they always match the current path.
        /// </summary>
        private void imagePopupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PerformUpdateUI();
        }

        #region Drag & Drop

        /// <summary>
        /// Only the first dropped file is used. When the helper finds no file, the current image
        /// stays. The drag visuals are reset in every case.
        /// </summary>
        private void pictureBox1_DragDrop(object sender, DragEventArgs e)
        {
            string imageFilePath = ImageDragDropHelper.GetFiles(e)?.FirstOrDefault();
            if (imageFilePath != null)
            {
                assignFilePath(imageFilePath);
            }

            handleEndDragOver();
        }

        /// <summary>
        /// A valid drag sets the drag flag, shows the drop-target image and offers a copy effect.
        /// An invalid drag refuses the drop and leaves the picture unchanged.
        /// </summary>
        private void pictureBox1_DragEnter(object sender, DragEventArgs e)
        {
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
        }

        private void handleEndDragOver()
        {
            // Repaints only when a drag had actually been inside, so a plain leave or an invalid
            // drop causes no extra paint. The normal picture replaces the drop image DragEnter
            // showed.
            bool hadDropInside = _dragInside;
            _dragInside = false;
            if (hadDropInside)
                Invalidate();
            pictureBox1.Image = _normalImage;
        }

        /// <summary>
        /// Keeps the drag flag and the copy effect current during the drag. Unlike DragEnter, it
        /// does not swap the displayed image.
        /// </summary>
        private void pictureBox1_DragOver(object sender, DragEventArgs e)
        {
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
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Besides the designer components, it disposes the three preview bitmaps built by
        /// updatePreview.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                _normalImage.SafeDispose();
                _hoverImage.SafeDispose();
                _dragImage.SafeDispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the picture box, which fills the control, and wires its click, hover and drag
        /// handlers. It also builds the popup menu, with Edit first and the import command starting
        /// a new group, followed by the clear command. All three commands are registered with the
        /// bar manager that hosts the menu.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imagePopupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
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
            pictureBox1.Click += new EventHandler(pictureBox1_Click);
            pictureBox1.DragDrop += new DragEventHandler(pictureBox1_DragDrop);
            pictureBox1.DragEnter += new DragEventHandler(pictureBox1_DragEnter);
            pictureBox1.DragOver += new DragEventHandler(pictureBox1_DragOver);
            pictureBox1.DragLeave += new EventHandler(pictureBox1_DragLeave);
            pictureBox1.GiveFeedback += new GiveFeedbackEventHandler(pictureBox1_GiveFeedback);
            pictureBox1.QueryContinueDrag += new QueryContinueDragEventHandler(pictureBox1_QueryContinueDrag);
            pictureBox1.MouseEnter += new EventHandler(pictureBox1_MouseEnter);
            pictureBox1.MouseLeave += new EventHandler(pictureBox1_MouseLeave);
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
            imagePopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(imagePopupMenu_BeforePopup);
            // 
            // buttonEditImage
            // 
            buttonEditImage.Caption = "Bearbeiten";
            buttonEditImage.Id = 5;
            buttonEditImage.Name = "buttonEditImage";
            buttonEditImage.ItemClick += new ItemClickEventHandler(buttonEditImage_ItemClick);
            // 
            // buttonImportImage
            // 
            buttonImportImage.Caption = "Auswählen";
            buttonImportImage.Id = 0;
            buttonImportImage.Name = "buttonImportImage";
            buttonImportImage.ItemClick += new ItemClickEventHandler(buttonImportImage_ItemClick);
            // 
            // buttonNoImage
            // 
            buttonNoImage.Caption = "Kein Bild";
            buttonNoImage.Id = 4;
            buttonNoImage.Name = "buttonNoImage";
            buttonNoImage.ItemClick += new ItemClickEventHandler(buttonNoImage_ItemClick);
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
            // ImageEnterUserControlWithPhysicalFile
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            Name = "ImageEnterUserControlWithPhysicalFile";
            Size = new Size(278, 137);
            Load += new EventHandler(ImageEnterUserControlWithPhysicalFile_Load);
            SizeChanged += new EventHandler(ImageEnterUserControlWithPhysicalFile_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)imagePopupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Only32x32Pngs set to true limits the import dialog to exactly 32x32 PNG files from the
        /// computer tab. When it is false, or no configuration was supplied, the broader 512x512
        /// minimum with SVG support applies.
        /// </summary>
        public sealed class ImageEnterConfiguration
        {
            public bool Only32x32Pngs { get; set; }
        }
    }
}
