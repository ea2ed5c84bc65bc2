/*
 * Pans the content image by dragging: mouse down stores the pointer position and the current
 * offset, each move with the left button alone sets the offset to that start offset plus the
 * pointer's travel, and mouse up restores the hand cursor. The travel is added in screen pixels,
 * unscaled by any zoom factor.
 */
namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    using System.Drawing;
    using System.Windows.Forms;

    public class ZoomPanCanvasBase03Panning
        : ZoomPanCanvasBase02Drawing
    {
        private int _tempMousePositionX;

        private int _tempMousePositionY;

        private float _tempScrollValueX;

        private float _tempScrollValueY;

        public ZoomPanCanvasBase03Panning()
        {
            Cursor = Cursors.Hand;
        }

        private void rememberFirstMousePosition(Point point)
        {
            _tempMousePositionX = point.X;
            _tempMousePositionY = point.Y;

            _tempScrollValueX = InMemoryImageToCropRectOffset.X;
            _tempScrollValueY = InMemoryImageToCropRectOffset.Y;

            Cursor = Cursors.SizeAll;
        }

        private void releaseMousePosition()
        {
            Cursor = Cursors.Hand;
        }

        private void setMouseMovePosition(Point point, MouseButtons buttons)
        {
            if (buttons == MouseButtons.Left)
            {
                // panning mode
                var dx = point.X - _tempMousePositionX;
                var dy = point.Y - _tempMousePositionY;

                var tempX = dx + _tempScrollValueX;
                var tempY = dy + _tempScrollValueY;

                // Example: pressed at (100, 50) with offset (-20, 0) and moved to (130, 40), the
                // new offset is (10, -10) before the limits layer clamps it.
                InMemoryImageToCropRectOffset = new Point((int)tempX, (int)tempY);

                Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            rememberFirstMousePosition(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            setMouseMovePosition(e.Location, e.Button);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            releaseMousePosition();
        }
    }
}
