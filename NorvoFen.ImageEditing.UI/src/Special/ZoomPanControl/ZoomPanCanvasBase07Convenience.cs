/*
 * Pins the maximum zoom to its default and computes the minimum from image and crop sizes,
 * replacing whatever is assigned to either. Adds helpers that choose an on-screen scale, zoom the
 * image to cover or fit the crop, and center it.
 */
namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    using System;
    using System.Drawing;

    public class ZoomPanCanvasBase07Convenience
        : ZoomPanCanvasBase06Export
    {
        public override float MaximumImageZoomFactor
        {
            get => DefaultMaximumImageZoomFactor;
            set => base.MaximumImageZoomFactor = DefaultMaximumImageZoomFactor;
        }

        public override float InMemoryImageZoomFactor
        {
            get => base.InMemoryImageZoomFactor;
            set => base.InMemoryImageZoomFactor = value;
        }

        public override float MinimumImageZoomFactor
        {
            get => calculateMinimumZoomFactor();
            set => base.MinimumImageZoomFactor = calculateMinimumZoomFactor();
        }

        public void SetAutomaticOnScreenZoomFactor()
        {
            // The crop must fit in 90% of the client area, and a smaller crop shows at scale 1.
            // Example: an 800x600 client gives 720x540, so a 1440x540 crop gets candidates 0.5 and
            // 1.0 and scale 0.5.
            var offScreenComfortLimit = new Size((int) (ClientSize.Width * 0.9f), (int) (ClientSize.Height * 0.9f));
            var isz = InMemoryCropSize;

            if (isz.Width < offScreenComfortLimit.Width && isz.Height < offScreenComfortLimit.Height)
            {
                OnScreenZoomFactor = 1;
            }
            else
            {
                var candidateX = (float)offScreenComfortLimit.Width / isz.Width;
                var candidateY = (float)offScreenComfortLimit.Height / isz.Height;

                OnScreenZoomFactor = Math.Min(candidateX, candidateY);
            }
        }

        public void ZoomToFit(bool shouldFullyFill = true)
        {
            // Requires a content image. Filling takes the larger ratio so the image covers the
            // crop, fitting the smaller so all of it shows: a 400x300 crop over a 1000x1000 image
            // gives 0.4 and 0.3.
            var percentWidth = InMemoryCropSize.Width / (float)InMemoryContentImage.Width;
            var percentHeight = InMemoryCropSize.Height / (float)InMemoryContentImage.Height;

            if (percentWidth < percentHeight)
            {
                if (shouldFullyFill)
                {
                    InMemoryImageZoomFactor = InMemoryCropSize.Height / (float)InMemoryContentImage.Height;
                }
                else
                {
                    InMemoryImageZoomFactor = InMemoryCropSize.Width / (float)InMemoryContentImage.Width;
                }
            }
            else
            {
                if (shouldFullyFill)
                {
                    InMemoryImageZoomFactor = InMemoryCropSize.Width / (float)InMemoryContentImage.Width;
                }
                else
                {
                    InMemoryImageZoomFactor = InMemoryCropSize.Height / (float)InMemoryContentImage.Height;
                }
            }

            CenterImage();
        }

        public virtual void CenterImage()
        {
            // Integer division; a 400 crop and a 1000 image give -300, an equal overhang on both
            // sides, before the offset setter clamps it.
            var actualX = (InMemoryCropSize.Width - InMemoryContentImageSize.Width) / 2;
            var actualY = (InMemoryCropSize.Height - InMemoryContentImageSize.Height) / 2;

            InMemoryImageToCropRectOffset = new Point(actualX, actualY);
        }

        private float calculateMinimumZoomFactor()
        {
            if (InMemoryContentImage == null) return DefaultMinimumImageZoomFactor;

            // An image that already fits gets minimum 1, equal to the fixed maximum, so its zoom
            // stays at 1.
            if (InMemoryContentImage.Width <= InMemoryCropSize.Width && InMemoryContentImage.Height <= InMemoryCropSize.Height)
                return DefaultMaximumImageZoomFactor;

            var prctw = InMemoryCropSize.Width / (float)InMemoryContentImage.Width;
            var prcth = InMemoryCropSize.Height / (float)InMemoryContentImage.Height;
            var minInMemory = Math.Min(prctw, prcth);

            // Example: a 200x100 crop over a 4000x1000 image gives ratios 0.05 and 0.1, so the
            // minimum is 0.05 and the whole image can fit.
            return Math.Min(DefaultMinimumImageZoomFactor, minInMemory);
        }
    }
}
