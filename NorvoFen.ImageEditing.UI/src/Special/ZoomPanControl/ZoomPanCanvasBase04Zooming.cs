/*
 * Zooms the content image with the mouse wheel and installs an application-wide message filter,
 * added in the constructor and removed on dispose, that sends wheel messages to the window under
 * the pointer instead of the focused one.
 */
namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class ZoomPanCanvasBase04Zooming
        : ZoomPanCanvasBase03Panning, IMessageFilter
    {
        public const int DefaultMouseWheelInMemoryZoomPPercentagePerStep = 10;

        public int MouseWheelInMemoryZoomPercentagePerStep { get; set; }

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(System.Drawing.Point pt);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        public ZoomPanCanvasBase04Zooming()
        {
            if (!DesignMode)
            {
                Application.AddMessageFilter(this);
                MouseWheelInMemoryZoomPercentagePerStep = DefaultMouseWheelInMemoryZoomPPercentagePerStep;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.RemoveMessageFilter(this);
            }

            base.Dispose(disposing);
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_MOUSEWHEEL = 522;

            if (m.Msg == WM_MOUSEWHEEL)
            {
                var lp = m.LParam.ToInt64();
                // Screen coordinates are the signed low and high words of LParam; the message is
                // resent and swallowed only when another window of this process lies under the
                // pointer.
                var p = new System.Drawing.Point(unchecked((short)(lp & 65535)), unchecked((short)((lp >> 16) & 65535)));
                var pControl = WindowFromPoint(p);

                if (pControl != IntPtr.Zero && pControl != m.HWnd && Control.FromHandle(pControl) != null)
                {
                    SendMessage(pControl, m.Msg, m.WParam, m.LParam);
                    return true;
                }
            }

            return false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // One notch (Delta 120) adds the step percentage as an absolute amount: at step 10 a
            // factor of 0.5 becomes 0.6, not 0.55.
            var sw = e.Delta / 120f;

            InMemoryImageZoomFactor = InMemoryImageZoomFactor + sw * MouseWheelInMemoryZoomPercentagePerStep / 100;
            Invalidate();
        }
    }
}
