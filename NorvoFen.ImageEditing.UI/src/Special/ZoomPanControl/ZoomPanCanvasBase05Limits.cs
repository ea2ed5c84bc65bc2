/*
 * Clamps the image zoom factor to a minimum and maximum and the pan offset to a range derived from
 * image and crop sizes. Each zoom change re-applies the current offset so it is clamped again for
 * the new image size. Changing a limit raises PropertyChanged without rewriting the stored zoom;
 * the getter clamps on read.
 */
namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    using System.Drawing;
    using ImageEditing.Core.Special.ZoomPanBusinessLogic;

    public class ZoomPanCanvasBase05Limits
        : ZoomPanCanvasBase04Zooming
    {
        /// <summary>
        /// The default maximum 1 keeps the drawn image from exceeding its in-memory pixel size.
        /// </summary>
        public const float DefaultMinimumImageZoomFactor = 0.1f;
        public const float DefaultMaximumImageZoomFactor = 1f;

        private int _inMemoryPanLimitXMaximum = 0;
        private int _inMemoryPanLimitXMinimum = 0;
        private int _inMemoryPanLimitYMaximum = 0;
        private int _inMemoryPanLimitYMinimum = 0;
        private float _maximumImageZoomFactor;
        private float _minimumImageZoomFactor;

        public ZoomPanCanvasBase05Limits()
        {
            _minimumImageZoomFactor = DefaultMinimumImageZoomFactor;
            _maximumImageZoomFactor = DefaultMaximumImageZoomFactor;
        }

        public virtual float MaximumImageZoomFactor
        {
            get => _maximumImageZoomFactor;
            set
            {
                _maximumImageZoomFactor = value;
                OnPropertyChanged("MaximumImageZoomFactor");
            }
        }

        public virtual float MinimumImageZoomFactor
        {
            get => _minimumImageZoomFactor;
            set
            {
                _minimumImageZoomFactor = value;
                OnPropertyChanged("MinimumImageZoomFactor");
            }
        }

        public override float InMemoryImageZoomFactor
        {
            get => base.InMemoryImageZoomFactor.EnsureInsideLimits(MinimumImageZoomFactor, MaximumImageZoomFactor);
            set
            {
                base.InMemoryImageZoomFactor = value.EnsureInsideLimits(MinimumImageZoomFactor, MaximumImageZoomFactor);
                // Assigning the offset to itself runs the setter below, which recomputes pan
                // limits after the zoom change.
                InMemoryImageToCropRectOffset = InMemoryImageToCropRectOffset;
            }
        }

        public override Point InMemoryImageToCropRectOffset
        {
            get => base.InMemoryImageToCropRectOffset;
            set
            {
                // Without a content image there is no size to clamp against, so the offset is
                // stored as given.
                if (InMemoryContentImage == null) base.InMemoryImageToCropRectOffset = value;
                else
                {
                    calculatePanLimits();

                    base.InMemoryImageToCropRectOffset = new Point(
                        value.X.EnsureInsideLimits(_inMemoryPanLimitXMinimum, _inMemoryPanLimitXMaximum),
                        value.Y.EnsureInsideLimits(_inMemoryPanLimitYMinimum, _inMemoryPanLimitYMaximum));
                }
            }
        }

        /// <summary>
        /// Each axis is bounded by 0 and the crop size minus the content image size: a 200 wide
        /// crop and a 500 wide image give 0 and -300, the two offsets at which an image edge lies
        /// on a crop edge.
        /// </summary>
        private void calculatePanLimits()
        {
            var isx = InMemoryContentImageSize.Width > InMemoryCropSize.Width;
            var isy = InMemoryContentImageSize.Height > InMemoryCropSize.Height;
            var diffX = InMemoryCropSize.Width - InMemoryContentImageSize.Width;
            var diffY = InMemoryCropSize.Height - InMemoryContentImageSize.Height;

            if (isx)
            {
                _inMemoryPanLimitXMinimum = 0;
                _inMemoryPanLimitXMaximum = diffX;
            }
            else
            {
                _inMemoryPanLimitXMinimum = diffX;
                _inMemoryPanLimitXMaximum = 0;
            }

            if (isy)
            {
                _inMemoryPanLimitYMinimum = 0;
                _inMemoryPanLimitYMaximum = diffY;
            }
            else
            {
                _inMemoryPanLimitYMinimum = diffY;
                _inMemoryPanLimitYMaximum = 0;
            }
        }
    }
}
