namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public class ZoomPanCanvasBase01Dimensions
        : ZoomPanCanvasBase00BusinessLogic
    {
        #region InMemoryCropSize
        [Browsable(false)]
        public Size InMemoryCropSize
        {
            get
            {
                return _inMemoryCropSize;
            }
            set
            {
                if (_inMemoryCropSize != value)
                {
                    InMemoryImageToCropRectOffset = InMemoryImageToCropRectOffset;
                    Size previousValue = _inMemoryCropSize;
                    _inMemoryCropSize = value;
                    OnInMemoryCropSizeChanged(new SizeChangedEventArgs(previousValue, value));
                }
            }
        }

        public event EventHandler<SizeChangedEventArgs> InMemoryCropSizeChanged;

        public void ApplyNewInMemoryCropSize(int width, int height)
        {
            _inMemoryCropSize = new Size(width, height);
            InMemoryImageToCropRectOffset = InMemoryImageToCropRectOffset;
            Invalidate();
        }
        #endregion


        #region OnScreenZoomFactor

        [Browsable(false)]
        public float OnScreenZoomFactor
        {
            get
            {
                return _onScreenZoomFactor;
            }
            set
            {
                if (_onScreenZoomFactor != value)
                {
                    InMemoryImageToCropRectOffset = InMemoryImageToCropRectOffset;
                    _onScreenZoomFactor = value;
                    OnOnScreenZoomFactorChanged(EventArgs.Empty);
                }
            }
        }

        public event EventHandler OnScreenZoomFactorChanged;



        #endregion

        protected virtual void OnOnScreenZoomFactorChanged(EventArgs e)
        {
            Invalidate();
            OnScreenZoomFactorChanged?.Invoke(this, e);
        }

        protected virtual void OnInMemoryCropSizeChanged(SizeChangedEventArgs e)
        {
            Invalidate();
            InMemoryCropSizeChanged?.Invoke(this, e);
        }

    }
}
