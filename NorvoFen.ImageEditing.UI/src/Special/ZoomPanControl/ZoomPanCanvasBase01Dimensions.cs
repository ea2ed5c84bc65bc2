/*
 * Holds the canvas's dimensional state: the content image, its in-memory zoom factor, the crop
 * size, the offset from image to crop rectangle, and the on-screen zoom factor. Every setter
 * raises PropertyChanged with the property's name whether or not the value changed, so bound views
 * and subclasses can react.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    public partial class ZoomPanCanvasBase01Dimensions : Control, INotifyPropertyChanged
    {
        private Image _inMemoryContentImage;
        private Size _inMemoryCropSize;
        private Point _inMemoryImageToCropRectOffset;
        private float _inMemoryImageZoomFactor;
        private float _onScreenZoomFactor;

        public virtual float InMemoryImageZoomFactor
        {
            get => _inMemoryImageZoomFactor;
            set
            {
                _inMemoryImageZoomFactor = value;
                OnPropertyChanged(nameof(InMemoryImageZoomFactor));
            }
        }

        public virtual Point InMemoryImageToCropRectOffset
        {
            get => _inMemoryImageToCropRectOffset;
            set
            {
                _inMemoryImageToCropRectOffset = value;
                OnPropertyChanged(nameof(InMemoryImageToCropRectOffset));
            }
        }

        public virtual Size InMemoryContentImageSize
        {
            get
            {
                // Zoomed size of the content image, rounded per axis with Math.Round's default
                // to-even midpoint rule. For example, 1000 by 600 at factor 0.25 gives 250 by 150,
                // while 5 by 3 at 0.5 gives 2 by 2, because 2.5 rounds to 2 and 1.5 rounds to 2.
                // The result is Size.Empty when no image is set.
                if (InMemoryContentImage == null) return Size.Empty;
                return new Size(
                    (int) Math.Round(InMemoryContentImage.Width*InMemoryImageZoomFactor),
                    (int) Math.Round(InMemoryContentImage.Height*InMemoryImageZoomFactor));
            }
        }

        public virtual Size InMemoryCropSize
        {
            get => _inMemoryCropSize;
            set
            {
                var previousValue = _inMemoryCropSize;
                _inMemoryCropSize = value;
                OnPropertyChanged(nameof(InMemoryCropSize));
                if (previousValue != value) OnInMemoryCropSizeChanged(new SizeChangedEventArgs(previousValue, value));
            }
        }

        public virtual void ApplyNewInMemoryCropSize(int width, int height)
        {
            InMemoryCropSize = new Size(width, height);
        }

        public virtual Image InMemoryContentImage
        {
            get => _inMemoryContentImage;

            set
            {
                // The canvas owns its image: the previous one is disposed before the new one is
                // stored.
                if (!ReferenceEquals(_inMemoryContentImage, value)) _inMemoryContentImage?.Dispose();
                _inMemoryContentImage = value;
                OnPropertyChanged(nameof(InMemoryContentImage));
            }
        }

        public virtual float OnScreenZoomFactor
        {
            get => _onScreenZoomFactor;
            set
            {
                var changed = _onScreenZoomFactor != value;
                _onScreenZoomFactor = value;
                OnPropertyChanged(nameof(OnScreenZoomFactor));
                if (changed) OnOnScreenZoomFactorChanged(EventArgs.Empty);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Copying the delegate first means a handler removed on another thread cannot cause a
            // null call between the check and the invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
