/*
 * Adds one-call setup for the zoom-pan canvas. Each method stores the crop size, loads or assigns
 * the content image, sets the automatic on-screen zoom, zooms to fit, centers the image and
 * connects an optional track bar plus width and height boxes. The int overloads only pack the crop
 * dimensions into a Size and forward.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTrackBar;

namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    public class ZoomPanCanvasBase10Comfort : ZoomPanCanvasBase09FileSystem
    {
        public Size ComfortableLoadInMemoryContentImage(string filePath, int cropWidth, int cropHeight,
            MyZoomTrackBarControl trackBar = null,
            MyTextEdit widthControl = null, MyTextEdit heightControl = null)
        {
            return ComfortableLoadInMemoryContentImage(filePath, new Size(cropWidth, cropHeight), trackBar, widthControl,
                heightControl);
        }

        public Size ComfortableLoadInMemoryContentImage(string filePath, Size cropSize,
            MyZoomTrackBarControl trackBar = null,
            MyTextEdit widthControl = null, MyTextEdit heightControl = null)
        {
            // The crop size is stored before the image arrives, so the zoom steps that follow see
            // both.
            InMemoryCropSize = cropSize;
            LoadInMemoryContentImage(filePath);
            SetAutomaticOnScreenZoomFactor();
            ZoomToFit(true);
            CenterImage();
            ConnectTrackBar(trackBar, widthControl, heightControl);
            // Returns the loaded image's own pixel size, not the zoomed InMemoryContentImageSize.
            return InMemoryContentImage.Size;
        }

        public void ComfortableSetInMemoryContentImage(Image inMemoryContentImage, int cropWidth, int cropHeight,
            MyZoomTrackBarControl trackBar = null, MyTextEdit widthControl = null, MyTextEdit heightControl = null)
        {
            ComfortableSetInMemoryContentImage(inMemoryContentImage, new Size(cropWidth, cropHeight), trackBar, widthControl,
                heightControl);
        }

        public void ComfortableSetInMemoryContentImage(Image inMemoryContentImage, Size cropSize,
            MyZoomTrackBarControl trackBar = null, MyTextEdit widthControl = null, MyTextEdit heightControl = null)
        {
            InMemoryCropSize = cropSize;
            // The canvas takes the image over: the setter disposes the previous image, so a caller
            // must not keep using the image it replaced.
            InMemoryContentImage = inMemoryContentImage;
            SetAutomaticOnScreenZoomFactor();
            ZoomToFit(true);
            CenterImage();
            ConnectTrackBar(trackBar, widthControl, heightControl);
        }
    }
}
