/*
 * Shows a small dialog with a width and a height spin edit and, after OK, writes a resized working
 * copy. Initialize loads the original and replays the stored operations on it once, only to learn
 * the working copy's size, which it then shows. An edit to one side recomputes the other from that
 * size's ratio. The _insideUpdate counter keeps that programmatic change from starting a second
 * recomputation. GetResult replays the stored operations again, passes a resize as an additional
 * action, saves the image to the working copy path and returns the operation list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSpinEdit;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UIFull.Helper;
using NorvoFen.ImageEditing.UIFull.Parameters;

namespace NorvoFen.ImageEditing.UIFull.Forms
{
    /// <summary>
    /// Asks for the new width and height of the edited image (the aspect ratio kept), then scales
    /// the working copy: the stored operations replayed on the original, then the resize.
    /// </summary>
    internal sealed class ScaleImageForm : DevExpressXtraFormBase
    {
        private readonly MySpinEdit _widthControl;
        private readonly MySpinEdit _heightControl;
        private readonly FormDisposeHandlerController _disposeHandler = new FormDisposeHandlerController();
        private IContainer _components;
        private ScaleImageParameters _parameters;
        private Image _originalImage;
        /// <summary>
        /// The working copy's size after the replay, used as the base of the ratio. It stays zero
        /// until Initialize runs, and while either side is zero the change handler does nothing.
        /// </summary>
        private Size _currentSize;
        /// <summary>
        /// Counts programmatic updates in progress; while it is above zero, value change events are
        /// ignored.
        /// </summary>
        private int _insideUpdate;

        public ScaleImageForm()
        {
            Text = "Bildgröße ändern";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(330, 110);

            _widthControl = createSpinEdit(new Point(16, 16));
            _heightControl = createSpinEdit(new Point(126, 16));
            Controls.Add(_widthControl);
            Controls.Add(new MyLabelControl { Text = "×", Location = new Point(104, 21), Size = new Size(14, 19) });
            Controls.Add(_heightControl);
            Controls.Add(new MyLabelControl { Text = "Pixel", Location = new Point(214, 21), Size = new Size(60, 19) });

            var buttonOK = new MySimpleButton { Text = "OK", Size = new Size(93, 26), Location = new Point(122, 70), DialogResult = DialogResult.OK };
            var buttonCancel = new MySimpleButton { Text = "ABBRECHEN", Size = new Size(93, 26), Location = new Point(221, 70), DialogResult = DialogResult.Cancel };
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            _disposeHandler.Connect(ref _components, disposeImages);
        }

        private MySpinEdit createSpinEdit(Point location)
        {
            var edit = new MySpinEdit { Location = location, Size = new Size(80, 30) };
            edit.Properties.IsFloatValue = false;
            // Each side is a whole number of pixels from 1 to 20000.
            edit.Properties.MinValue = 1;
            edit.Properties.MaxValue = 20000;
            edit.EditValueChanged += spinEdit_EditValueChanged;
            return edit;
        }

        public void Initialize(ScaleImageParameters parameters)
        {
            _parameters = parameters;
            _originalImage = CoreImageHelper.LoadImage(parameters.OriginalImageFilePath, parameters.UseEmbeddedColorManagement, PixelFormat.Format32bppArgb);

            var sc = new StoreController();
            sc.SetAllStoredImageOperations(parameters.StoreInformations ?? new ImageOperationStoreInformation[0]);
            using (var workingCopyImage = sc.ReplayStoredImageOperations(_originalImage, parameters.UseEmbeddedColorManagement))
            {
                _currentSize = workingCopyImage.Size;
            }

            NewSize = _currentSize;
        }

        /// <summary>
        /// The size entered; setting one side sets the other in the working copy's aspect ratio.
        /// </summary>
        public Size NewSize
        {
            get => new Size((int)_widthControl.Value, (int)_heightControl.Value);
            set
            {
                // The counter is raised so that the two assignments below do not trigger the ratio
                // recomputation. The values are taken as given, even when they do not match the
                // current ratio.
                _insideUpdate++;
                _widthControl.Value = value.Width;
                _heightControl.Value = value.Height;
                _insideUpdate--;
            }
        }

        private void spinEdit_EditValueChanged(object sender, EventArgs e)
        {
            // No recomputation runs before Initialize has set a size, or while another update is
            // in progress.
            if (_insideUpdate > 0 || _currentSize.Width <= 0 || _currentSize.Height <= 0) return;

            _insideUpdate++;
            if (sender == _widthControl)
            {
                // Example: a 1200 × 800 working copy with a width of 600 gives 600 × 800 / 1200 =
                // 400. On a 3000 × 500 copy, a width of 2 gives 0.33, which rounds to 0 and is
                // raised to 1.
                _heightControl.Value = Math.Max(1, (int)Math.Round((double)_widthControl.Value * _currentSize.Height / _currentSize.Width));
            }
            else
            {
                _widthControl.Value = Math.Max(1, (int)Math.Round((double)_heightControl.Value * _currentSize.Width / _currentSize.Height));
            }
            _insideUpdate--;
        }

        public ScaleImageResult GetResult()
        {
            // A new StoreController is built from the parameters instead of reusing the one from
            // Initialize. The returned list is read from this controller after the replay.
            var sc = new StoreController();
            sc.SetAllStoredImageOperations(_parameters.StoreInformations ?? new ImageOperationStoreInformation[0]);
            var rio = new ResizeImageOperation(sc);
            // The size is read into a local once, so the lambda uses the value as it was when
            // GetResult ran.
            var size = NewSize;
            var at = new AdditionalActionToPerform
            {
                Operation = rio,
                Action = image => rio.Resize(image, size, ImageOperationApplyStoreBehaviour.IgnoreStack, _parameters.UseEmbeddedColorManagement)
            };

            // The resized image is disposed right after saving; unlike the edit form, this path is
            // never switched to PNG.
            using (var result = sc.ReplayStoredImageOperations(_originalImage, _parameters.UseEmbeddedColorManagement, at))
            {
                CoreImageHelper.SaveImage(result, _parameters.WorkingCopyImageFilePath);
            }

            return new ScaleImageResult
            {
                StoreInformations = sc.GetAllStoredImageOperations(),
                WorkingCopyImageFilePath = _parameters.WorkingCopyImageFilePath
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void disposeImages()
        {
            // Only the original is held here, because Initialize already disposed its working
            // copy.
            _originalImage?.Dispose();
            _originalImage = null;
        }
    }
}
