/*
 * Builds the cropped result by passing the current image, crop size, offset and zoom factor to the
 * zoom-crop controller and unpacking its image, PNG preference and transformation XML; the shorter
 * overload discards the XML.
 */
namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    using System.Drawing;
    using ImageEditing.Core.Special.ZoomPanBusinessLogic;

    public class ZoomPanCanvasBase06Export
        : ZoomPanCanvasBase05Limits
    {
        public Image GetCroppedImage(out bool wantPng, bool useEmbeddedColorManagement)
        {
            return GetCroppedImage(out wantPng, out _, useEmbeddedColorManagement);
        }

        public Image GetCroppedImage(out bool wantPng, out string transformationXml, bool useEmbeddedColorManagement)
        {
            // The zoom factor read here has already gone through the limits layer's clamping
            // getter.
            var result = ImageZoomCropOperationController.ZoomCropImage(new ImageZoomCropOperationInformation
            {
                InMemoryContentImage = InMemoryContentImage,
                InMemoryCropSize = InMemoryCropSize,
                InMemoryImageToCropRectOffset = InMemoryImageToCropRectOffset,
                InMemoryImageZoomFactor = InMemoryImageZoomFactor,
            }, useEmbeddedColorManagement);
            
            wantPng = result.WantPng;
            transformationXml = result.TransformationXml;
            return result.Image;
        }
    }
}
