/*
 * Shows the full image editor as a dialog and drives it through one UIControlsController.
 * Initialize must run before the dialog is shown. It passes the parameters' permissions to the
 * controller, connects the controller to the two headers and the canvas, loads the original image
 * and replays the stored operations on it to get the working copy. OK applies the pending edit and
 * closes the dialog. The caller then calls GetResult, which replays the stored operations on the
 * original again and writes that image. The original stays in memory until the form's components
 * are disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI;
using NorvoFen.ImageEditing.UI.Canvas;
using NorvoFen.ImageEditing.UI.HeaderContainers;
using NorvoFen.ImageEditing.UIFull.Helper;
using NorvoFen.ImageEditing.UIFull.Parameters;

namespace NorvoFen.ImageEditing.UIFull.Forms
{
    /// <summary>
    /// The full image editor: the operation tabs on top, the edit controls of the selected tab
    /// below them and the canvas with the working copy. OK writes the working copy and hands back
    /// the stored operations.
    /// </summary>
    internal sealed class EditImageForm : DevExpressXtraFormBase
    {
        private readonly HeaderOverviewControl _headerControl;
        private readonly HeaderEditContainerControl _headerEditContainerControl;
        private readonly ImageCanvasControl _canvasControl;
        private readonly MySimpleButton _buttonOK;
        private readonly MySimpleButton _buttonCancel;
        /// <summary>
        /// Holds the editing state; its StoreController keeps the operation list that Initialize
        /// fills and GetResult reads.
        /// </summary>
        private readonly UIControlsController _uiController = new UIControlsController();
        /// <summary>
        /// Receives _components by reference together with disposeImages, so the images are
        /// released when Dispose disposes the components.
        /// </summary>
        private readonly FormDisposeHandlerController _disposeHandler = new FormDisposeHandlerController();
        private System.ComponentModel.IContainer _components;
        private EditImageParameters _parameters;
        /// <summary>
        /// The decoded original file, kept so that GetResult can replay the operations on it again;
        /// released in disposeImages.
        /// </summary>
        private Image _originalImage;

        public EditImageForm()
        {
            Text = "Bild bearbeiten";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            Size = new Size(900, 700);
            MinimumSize = new Size(640, 480);

            _headerControl = new HeaderOverviewControl { Dock = DockStyle.Top, Height = 40 };
            _headerEditContainerControl = new HeaderEditContainerControl { Dock = DockStyle.Top, Height = 89 };
            _canvasControl = new ImageCanvasControl { Dock = DockStyle.Fill };

            var bottomPanel = new Panel { Dock = DockStyle.Bottom, Height = 46 };
            _buttonOK = new MySimpleButton { Text = "OK", Size = new Size(93, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            _buttonCancel = new MySimpleButton { Text = "ABBRECHEN", Size = new Size(93, 26), DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // The buttons are placed against the right edge of the panel's initial width and
            // anchored right, so they move with that edge when the form is resized.
            _buttonCancel.Location = new Point(bottomPanel.Width - _buttonCancel.Width - 10, 10);
            _buttonOK.Location = new Point(_buttonCancel.Left - _buttonOK.Width - 6, 10);
            _buttonOK.Click += buttonOK_Click;
            bottomPanel.Controls.Add(_buttonOK);
            bottomPanel.Controls.Add(_buttonCancel);

            // Docked controls are laid out in reverse order of adding. The bottom panel and the
            // two headers therefore take their edges first, and the canvas fills the space that
            // remains.
            Controls.Add(_canvasControl);
            Controls.Add(_headerEditContainerControl);
            Controls.Add(_headerControl);
            Controls.Add(bottomPanel);

            // Enter triggers OK and buttonOK_Click; Escape or ABBRECHEN closes with Cancel without
            // applying the pending edit.
            AcceptButton = _buttonOK;
            CancelButton = _buttonCancel;

            _disposeHandler.Connect(ref _components, disposeImages);
        }

        public void Initialize(EditImageParameters parameters)
        {
            _parameters = parameters;

            _uiController.Initialize(new UIControlsControllerParameters
            {
                AllowResize = parameters.AllowResize,
                AllowRotate = parameters.AllowRotate,
                AllowFilter = parameters.AllowFilter,
                AllowFrames = parameters.AllowFrames,
                AllowCrop = parameters.AllowCrop,
                AllowCropZoom = parameters.AllowCropZoom,
                AllowNonRectangularCrop = parameters.AllowNonRectangularCrop,
                AllowFocusPoint = parameters.AllowFocusPoint,
                UseEmbeddedColorManagement = parameters.UseEmbeddedColorManagement,
                HandleInfoLinkClick = parameters.HandleInfoLinkClick,
                ForceCropZoomSize = parameters.ForceCropZoomSize,
                InitialTabPage = parameters.InitialTabPage
            });
            _uiController.Connect(_headerControl, _headerEditContainerControl, _canvasControl);

            _originalImage = CoreImageHelper.LoadImage(parameters.OriginalImageFilePath, parameters.UseEmbeddedColorManagement, PixelFormat.Format32bppArgb);
            // A null operation list is treated as an empty array.
            _uiController.StoreController.SetAllStoredImageOperations(parameters.StoreInformations ?? new ImageOperationStoreInformation[0]);

            var workingCopyImage = _uiController.StoreController.ReplayStoredImageOperations(_originalImage, parameters.UseEmbeddedColorManagement);
            _uiController.SetImages(workingCopyImage, _originalImage, true, true);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Tab selection and zoom wait for OnShown, when the form has its final size, so
            // fitting to the window measures the real canvas area.
            _headerControl.SelectInitialTabPage();
            _uiController.ZoomToFitWindow();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The pending edit is applied before DialogResult is set, because setting it closes
            // the modal dialog and GetResult reads only what the store holds.
            _uiController.ApplyEditing();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Replays the stored operations on the original and writes the working copy; an edit that
        /// left transparent parts makes it a PNG file beside the given path.
        /// </summary>
        public EditImageResult GetResult()
        {
            var filePath = _parameters.WorkingCopyImageFilePath;
            // For example, a working copy path ending in .jpg with NeedPng set is written under
            // the same name ending in .png; a path ending in .PNG is kept, since the comparison
            // ignores case.
            if (_canvasControl.NeedPng && !string.Equals(Path.GetExtension(filePath), ".png", StringComparison.OrdinalIgnoreCase))
            {
                filePath = Path.ChangeExtension(filePath, ".png");
            }

            using (var result = _uiController.StoreController.ReplayStoredImageOperations(_originalImage, _parameters.UseEmbeddedColorManagement))
            {
                CoreImageHelper.SaveImage(result, filePath);
            }

            return new EditImageResult
            {
                StoreInformations = _uiController.StoreController.GetAllStoredImageOperations(),
                WorkingCopyImageFilePath = filePath
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the components is what runs disposeImages, through the callback
                // connected in the constructor.
                _components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void disposeImages()
        {
            // The controller is detached from the controls before its image is reset and the
            // original is disposed, so no control still refers to an image while it is being
            // released.
            _uiController.Disconnect();
            _uiController.ResetImage();
            _originalImage?.Dispose();
            _originalImage = null;
        }
    }
}
