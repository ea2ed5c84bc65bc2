/*
 * Loads the image at OriginalImageFilePath as 32-bit ARGB, keeps it as the original, and replays
 * the stored operations onto a clone to build a working copy. GetResult then passes the stored
 * operations through StripRotateInformations, which returns a new list and an angle, and adds ±90
 * degrees to that angle. It replays the new list onto the original with that rotation as an extra
 * action and saves the output to WorkingCopyImageFilePath. Initialize must run before GetResult,
 * and Dispose or the finalizer releases both images.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using ZetaLongPaths;
using NorvoFen.BaseImaging;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UIFull.Parameters;


namespace NorvoFen.ImageEditing.UIFull.Forms
{
    sealed class RotateImageController : IDisposable
    {
        private RotateImageParameters _parameters;
        private Image _originalImage;
        private Image _workingCopyImage;

        /// <summary>
        /// Runs the same cleanup if Dispose is never called.
        /// </summary>
        ~RotateImageController()
        {
            doDispose();
        }

        void IDisposable.Dispose()
        {
            doDispose();
            GC.SuppressFinalize(this);
        }

        private void doDispose()
        {
            disposeImages();
        }

        public void Initialize(RotateImageParameters parameters)
        {
            _parameters = parameters;
            Image originalImage = CoreImageHelper.LoadImage(_parameters.OriginalImageFilePath, _parameters.UseEmbeddedColorManagement, PixelFormat.Format32bppArgb);
            // The replay runs on a clone, so _originalImage stays unmodified for GetResult.
            Image testOne = originalImage.Clone() as Image;
            StoreController sc = new StoreController();
            sc.SetAllStoredImageOperations(_parameters.StoreInformations);
            Image workingCopyImage = sc.ReplayStoredImageOperations(testOne, _parameters.UseEmbeddedColorManagement);
            _originalImage = originalImage;
            _workingCopyImage = workingCopyImage;
        }

        private void disposeImages()
        {
            if (_workingCopyImage != null)
            {
                // The field is cleared before disposing, so a second cleanup pass, such as the
                // finalizer after Dispose, skips it.
                Image disposeIt = _workingCopyImage;
                _workingCopyImage = null;
                disposeIt.Dispose();
            }
            if (_originalImage != null)
            {
                Image disposeIt = _originalImage;
                _originalImage = null;
                disposeIt.Dispose();
            }
        }

        public void Rotate()
        {
        }

        public RotateImageResult GetResult()
        {
            int totalRotate;
            // The stripped list replaces the parameters' list, and the out value is the starting
            // angle.
            _parameters.StoreInformations = OperationIntelligence.StripRotateInformations(_parameters.StoreInformations, out totalRotate);
            StoreController sc = new StoreController();
            sc.SetAllStoredImageOperations(_parameters.StoreInformations);
            RotateImageOperation rio = new RotateImageOperation(sc);
            // Example: a starting angle of 90 with Clockwise true gives 180, and with Clockwise
            // false gives 0; the sum is not wrapped into 0–359.
            totalRotate += _parameters.Clockwise ? 90 : -90;
            var at = new AdditionalActionToPerform();
            at.Operation = rio;
            at.Action = image => rio.Rotate(image, totalRotate, ImageOperationApplyStoreBehaviour.IgnoreStack);

            using (var result = sc.ReplayStoredImageOperations(_originalImage, _parameters.UseEmbeddedColorManagement, at))
            {
                // Any existing file is deleted before the new save, and the using block disposes
                // the replayed image afterwards.
                ZlpSafeFileOperations.SafeDeleteFile(_parameters.WorkingCopyImageFilePath);
                ZlpFileInfo savefi = new ZlpFileInfo(_parameters.WorkingCopyImageFilePath);
                ZetaImagingLoaderSaver zi = new ZetaImagingLoaderSaver();
                zi.SaveImage(savefi, result);
            }
            RotateImageResult p = new RotateImageResult();
            // Read back from sc after the replay, so the result reflects the store's state at that
            // point.
            p.StoreInformations = sc.GetAllStoredImageOperations();
            p.WorkingCopyImageFilePath = _parameters.WorkingCopyImageFilePath;
            return p;
        }
    }
}
