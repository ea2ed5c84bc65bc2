/*
 * Declares the crop size and on-screen zoom events. Each protected raiser invalidates the control
 * so it repaints, then invokes the handlers, so an override that skips the base call loses both
 * the repaint and the event.
 */
namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public partial class ZoomPanCanvasBase01Dimensions
    {
        // InMemoryCropSize, ApplyNewInMemoryCropSize and OnScreenZoomFactor stand in
        // ZoomPanCanvasBase01Dimensions.cs; their setters raise the events below.
        public event EventHandler<SizeChangedEventArgs> InMemoryCropSizeChanged;

        public event EventHandler OnScreenZoomFactorChanged;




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
