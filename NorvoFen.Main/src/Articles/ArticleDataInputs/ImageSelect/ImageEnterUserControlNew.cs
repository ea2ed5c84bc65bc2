/*
 * Lets the user pick one image asset for a field, by the import button, by clicking an empty
 * preview, or by dropping a file on the preview, and shows a preview of it. The only value state
 * is _imageObjectID, the bare asset ID. ControlValue wraps it with WebHelper.BuildObjectIDString
 * on read and unwraps it through the ImageObjectID setter on write. Import, drop and clear all go
 * through assignAsset, which deletes the old model, stores the new ID, marks the control modified
 * and redraws. updatePreview renders three cached images, normal, hover and drag, and the picture
 * box swaps among them on mouse and drag events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EltaTor.Common;
using EltaTor.Tools;
using ZetaLongPaths;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Base;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.ImagesListViewingForShop;
using NorvoFen.Main.WebProcessing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Standards.ImageSelect;
using SolsaRel;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeGui.MiscControls;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomUserControl;
using NorvoFen.ImageEditing.Core.MemoryLeaks;

namespace NorvoFen.Main.Articles.ArticleDataInputs.ImageSelect
{
    /// <summary>
    /// This enables selecting an image from the asset manager or a local file
    /// </summary>
    public partial class ImageEnterUserControlNew : DevExpressXtraUserControlBase, EltaTor.WinForms.Common.IGetSetValue, IModifyAware, IImageEnterUserControl
    {
        /// <summary>
        /// In design mode nothing here runs, so no asset lookups or preview images are set up by
        /// the designer.
        /// </summary>
        public ImageEnterUserControlNew()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                _maxImageDimensions = limit(Bounds);
                // AutoSize makes the picture box take the size of each assigned image, and
                // updatePreview relies on that width to centre it.
                pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;

                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                UpdateStyles();
            }
        }

        /// <summary>
        /// Control bounds clamped by limit to at least 1 by 1. The preview images are sized from
        /// it, and the picture box is placed at its top and centred in its width.
        /// </summary>
        private Rectangle _maxImageDimensions;

        /// <summary>
        /// Owned by this control. updatePreview disposes each one with SafeDispose before replacing
        /// it.
        /// </summary>
        private Image _dragImage = null;
        private Image _normalImage = null;
        private Image _hoverImage = null;

        /// <summary>
        /// Holds the ID without the object-type wrapping, and null or empty means no image.
        /// _imageObjectIDSet makes the first assignment count as a change even when the ID is
        /// unchanged.
        /// </summary>
        private string _imageObjectID = null;
        private bool _imageObjectIDSet = false;
        private bool _isModified = false;

        /// <summary>
        /// True while a valid drag is over the preview. MouseEnter then shows the drag image
        /// instead of the hover image.
        /// </summary>
        private bool _dragInside = false;

        private string ImageObjectID
        {
            get
            {
                // Returns the wrapped form, or null when no image is set.
                return GetImageObjectID(true);
            }
            set
            {
                var guidString = "";
                // A value that is detected as an image asset contributes only its extracted ID. A
                // value of another type that still yields an ID throws. Otherwise the whole value
                // is kept as the bare ID.
                if (WebHelper.DetectObjectType(value, out guidString) != ObjectType.ImageAsset)
                {
                    if (!string.IsNullOrEmpty(guidString))
                        throw new ZpMainException();
                    guidString = value;
                }

                // The UI refresh runs only on a real change or the first set. The preview rebuild
                // and IsModified = true below run on every set, even with the same ID.
                if (_imageObjectID != guidString || !_imageObjectIDSet)
                {
                    _imageObjectIDSet = true;
                    _imageObjectID = guidString;
                    PerformUpdateUI(null);
                }
                _maxImageDimensions = limit(Bounds);
                refreshGuiFields();
                IsModified = true;
            }
        }


        private WebImageAsset SelectedImage
        {
            get
            {
                if (DesignModeHelper.IsDesignMode)
                    return null;

                // Looks up the bare ID, so it returns null whenever no asset matches.
                return MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(_imageObjectID);
            }
        }

        /// <summary>
        /// Gets/sets the value. (Understands ImageObjectIDs, no other formats, not even paths (relative or full))
        /// </summary>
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
                ImageObjectID = ConvertHelper.ToString(value);
            }
        }

        /// <summary>
        /// Gets/sets whether the value has changed since the last save (this can only set to false by clients)
        /// </summary>
        public bool IsModified
        {
            get
            {
                return _isModified;
            }
            set
            {
                _isModified = value;
                // Fires on every assignment, even when the value does not change.
                ModifyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Fires when IsModified changes
        /// </summary>
        public event EventHandler ModifyChanged;

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips updates in the designer, during shutdown, and when the update controller
            // rejects this request.
            if (DesignMode || MainHost.Instance.IsExiting)
                return;

            if (!UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            // Remove and edit apply only to an existing image, so both are hidden while no ID is
            // set.
            buttonNoImage.SetVisible(!string.IsNullOrEmpty(_imageObjectID));
            buttonEditImage.SetVisible(!string.IsNullOrEmpty(_imageObjectID));

            buttonImportImage.Caption = string.IsNullOrEmpty(_imageObjectID) ? "Auswählen" : "Anderes Bild";

            var selectedImage = MainHost.Instance.WebProject.AssetManager.GetImageAssetByObjectID(_imageObjectID);

            // Editing needs an asset that resolves from the ID and is not SVG; an ID with no
            // matching asset leaves the button disabled.
            buttonEditImage.Enabled = !(selectedImage is null) && !selectedImage.IsSvgImage;
        }


        /// <summary>
        /// Recomputes the bounds first, because the preview images are sized from them.
        /// </summary>
        private void refreshGuiFields()
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            _maxImageDimensions = limit(Bounds);

            WebImageAsset asset = this.SelectedImage;

            updatePreview(asset);
        }

        private string GetImageObjectID(bool full)
        {
            if (string.IsNullOrEmpty(_imageObjectID))
                return null;

            // Passing false returns the bare ID. This class calls it only with true.
            if (!full)
                return _imageObjectID;

            string id = WebHelper.BuildObjectIDString(_imageObjectID, ObjectType.ImageAsset);

            return id;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // With no image set, a click acts like the import button. Otherwise the image menu
            // opens at the cursor.
            if (string.IsNullOrEmpty(_imageObjectID))
            {
                buttonImportImage_ItemClick(null, null);
                return;
            }

            imagePopupMenu.ShowPopup(Control.MousePosition);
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
            if (DesignMode)
                return;

            _maxImageDimensions = limit(Bounds);

            refreshGuiFields();

            this.PerformUpdateUI(null);

            // Dropping is enabled only once the control has loaded.
            pictureBox1.AllowDrop = true;
        }

        private void buttonImportImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            var asset = AssetManagementImagesUIHelper.QuickImportImageNew(true, null);
            // A null result from the import leaves the current image untouched.
            if (asset == null)
                return;

            assignAsset(asset);
        }

        /// <summary>
        /// The model of the old ID is deleted before the field is overwritten, because the old ID
        /// is gone afterwards. Passing null clears the image and shows the no-image placeholder.
        /// </summary>
        private void assignAsset(WebImageAsset asset)
        {
            // Delete old model

            ImageSelectController.DeleteModel(_imageObjectID, MainHost.Instance.WebProject);

            // Assign new model

            _imageObjectID = asset?.ObjectID;
            IsModified = true;
            _maxImageDimensions = limit(Bounds);

            refreshGuiFields();

            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// The base image is a no-image text image when the asset is null, a not-found text image
        /// when its slideshow file is missing, and otherwise the loaded slideshow file. Each is
        /// bordered to the exact size of _maxImageDimensions.
        /// </summary>
        private void updatePreview(WebImageAssetBase asset)
        {
            Image dragImage = createDragImage();
            Image normalImage = null;
            if (asset is null)
            {
                normalImage = createNoImageImage();
            }
            else
            {
                if (!asset.DoesFileExist(ImageFileVersion1.InSlideshow))
                    normalImage = createImageNotFoundImage();
                else
                    normalImage = ImageHelper.LoadImage(asset.GetFilePath(ImageFileVersion1.InSlideshow));
            }

            _dragImage.SafeDispose();
            _dragImage = ImageDrawer.AddBorderWithExactImageDimensions(
                dragImage, _maxImageDimensions.Size);

            _normalImage.SafeDispose();
            _normalImage = ImageDrawer.AddBorderWithExactImageDimensions(
                normalImage, _maxImageDimensions.Size);

            _hoverImage.SafeDispose();
            // Built from the new _normalImage, so it must come after that image is replaced.
            _hoverImage = LogoCanvasImageDrawingController.DrawLogoImageHover(_normalImage,
                _normalImage.Size, Resources.ClickToChange, 0);

            // Assigning the image first lets AutoSize set pictureBox1.Width, which the centring
            // below reads.
            pictureBox1.Image = _normalImage;

            this.pictureBox1.Visible = true;

            this.pictureBox1.Top = _maxImageDimensions.Top;
            // Centres horizontally. With bounds X 0, width 300 and an image 200 wide, Left is 0 +
            // (300 - 200) / 2 = 50.
            this.pictureBox1.Left = _maxImageDimensions.Left + (_maxImageDimensions.Width - pictureBox1.Width) / 2;
            pictureBox1.Invalidate();
        }

        private Image createImageNotFoundImage()
        {
            // The text placeholders are 8 pixels smaller than the bounds in each dimension, and
            // the border added in updatePreview brings them to the full size.
            var normalImage = LogoCanvasImageDrawingController.DrawTextImage(
                       SkinHelper.TextEditBackgroundColor,
                       SkinHelper.DisabledTextColor,
                       SkinHelper.DialogNormalControlFont.Size,
                       new Size(_maxImageDimensions.Width - 8, _maxImageDimensions.Height - 8),
                       "Bild nicht gefunden",
                       false);

            return normalImage;
        }

        private Image createNoImageImage()
        {
            var normalImage = LogoCanvasImageDrawingController.DrawTextImage(
                       SkinHelper.TextEditBackgroundColor,
                       SkinHelper.DisabledTextColor,
                       SkinHelper.DialogNormalControlFont.Size,
                       new Size(_maxImageDimensions.Width - 8, _maxImageDimensions.Height - 8),
                       "Kein Bild",
                       false);

            return normalImage;
        }

        private Image createDragImage()
        {
            // Uses selection and link colours so a pending drop looks different from the
            // placeholders.
            return LogoCanvasImageDrawingController.DrawTextImage(
                        SkinHelper.MassiveSelectionRectangleBackgroundColor,
                        SkinHelper.LinkColor,
                        SkinHelper.DialogNormalControlFont.Size,
                        new Size(_maxImageDimensions.Width - 8, _maxImageDimensions.Height - 8),
                        "Bild hier ablegen", true);
        }

        private void buttonNoImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            assignAsset(null);
        }

        private void ImageEnterUserControlNew_SizeChanged(object sender, EventArgs e)
        {
            // Resizing rebuilds all three images, since their size follows the bounds.
            _maxImageDimensions = limit(Bounds);
            refreshGuiFields();
        }

        private static Rectangle limit(Rectangle bounds)
        {
            // Keeps the position and raises each size below 1 to 1. Bounds (5, 5, 0, 0) become (5,
            // 5, 1, 1).
            int width = Math.Max(1, bounds.Width);
            int height = Math.Max(1, bounds.Height);

            var newBounds = new Rectangle(bounds.X, bounds.Y, width, height);

            return newBounds;
        }

        private void buttonEditImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selectedImage = SelectedImage;
            // The preview is redrawn only when the editor reports a change. The ID and IsModified
            // stay as they are.
            if (AssetManagementImagesUIEditingController.EditImage(selectedImage, null))
            {
                updatePreview(selectedImage);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Paints the whole background with the skin colour after the base painting.
            e.Graphics.Clear(SkinHelper.ImageEditorContentHeaderBackgroundColor);
        }

        private void imagePopupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Refreshes the button state just before the menu appears.
            PerformUpdateUI(null);
        }

        private void pictureBox1_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is imported. The drag state is reset whether or not a
            // file was found.
            var path = ImageDragDropHelper.GetFiles(e)?.FirstOrDefault();

            if (path != null)
            {
                var asset = AssetManagementImagesUIHelper.QuickImportImageNew(new ZlpFileInfo(path), null);

                assignAsset(asset);
            }

            handleEndDragOver();
        }

        private void pictureBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Only valid drops get the drag image and the Copy effect; others get None.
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
            // Repaints only when the drag had been marked as inside.
            bool wasInside = _dragInside;

            _dragInside = false;

            if (wasInside)
            {
                Invalidate();
            }
        }

        private void pictureBox1_DragOver(object sender, DragEventArgs e)
        {
            // Sets the flag again on each move but leaves the shown image as it is.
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
    }
}
