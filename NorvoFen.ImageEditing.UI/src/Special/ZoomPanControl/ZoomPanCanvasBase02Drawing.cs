/*
 * Paints the canvas: a checkerboard background, the content image scaled and offset inside a crop
 * frame centered in the client area, half-transparent shading outside the frame and a gray border
 * on it. The frame is InMemoryCropSize times OnScreenZoomFactor; the image is placed by
 * InMemoryImageToCropRectOffset and scaled by InMemoryImageZoomFactor and OnScreenZoomFactor. At
 * design time a pink fill and dashed outline are drawn instead.
 */
namespace NorvoFen.ImageEditing.UI.Special.ZoomPanControl
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using ExtendedControls.Core;

    public class ZoomPanCanvasBase02Drawing
        : ZoomPanCanvasBase01Dimensions
    {
        public ZoomPanCanvasBase02Drawing()
        {
            // DesignMode is still false inside a constructor, before the control is sited, so
            // these styles are also set in the designer; the paint methods check DesignModeHelper
            // instead.
            if (!DesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                UpdateStyles();
                Enabled = true;
                Visible = true;
                TabStop = false;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                using (var br = new SolidBrush(Color.HotPink))
                {
                    pevent.Graphics.FillRectangle(br, pevent.ClipRectangle);
                }
            }
            else
            {
                // The checkerboard bitmap is disposed after each fill, so it is fetched from the
                // resources again on every background paint.
                using (var bmp = ZoomPanResources.checkerboard)
                using (var br = new TextureBrush(bmp))
                {
                    pevent.Graphics.FillRectangle(br, pevent.ClipRectangle);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                using (var hb = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                using (var p = new Pen(hb))
                {
                    var r = new Rectangle(ClientRectangle.Location, ClientRectangle.Size);
                    r.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(p, r);
                }
            }
            else
            {
                var gr = e.Graphics;

                // Centers the crop frame: a 400x300 client, a 200x100 crop and screen factor 1.5
                // give a 300x150 frame at (50, 75).
                var cropScreenBounds = new RectangleF(
                    (ClientRectangle.Width - InMemoryCropSize.Width * OnScreenZoomFactor) / 2,
                    (ClientRectangle.Height - InMemoryCropSize.Height * OnScreenZoomFactor) / 2,
                    InMemoryCropSize.Width * OnScreenZoomFactor,
                    InMemoryCropSize.Height * OnScreenZoomFactor);

                // draw InMemoryContentImage
                {
                    var rc2 = cropScreenBounds;
                    var im = InMemoryContentImage;
                    // The offset is in crop pixels and scaled only by the screen factor, while the
                    // image size takes both factors: a 1000 px wide image at zoom 0.5 and screen
                    // factor 1.5 is drawn 750 px wide.
                    if (im != null)
                    gr.DrawImage(
                        im,
                        new RectangleF(
                            rc2.Left + InMemoryImageToCropRectOffset.X * OnScreenZoomFactor,
                            rc2.Top + InMemoryImageToCropRectOffset.Y * OnScreenZoomFactor,
                            im.Width * InMemoryImageZoomFactor * OnScreenZoomFactor,
                            im.Height * InMemoryImageZoomFactor * OnScreenZoomFactor),
                        new Rectangle(Point.Empty, im.Size),
                        GraphicsUnit.Pixel);

                }

                // The strips cover the area around the frame without overlapping, so the shade is
                // applied once per pixel; top and bottom span the full width, left and right only
                // the frame height.
                var topStrip = new RectangleF(0, 0, ClientSize.Width, cropScreenBounds.Top);
                var leftStrip = new RectangleF(0, cropScreenBounds.Top, cropScreenBounds.Left, cropScreenBounds.Height);
                var rightStrip = new RectangleF(cropScreenBounds.Right, cropScreenBounds.Top, ClientSize.Width - cropScreenBounds.Right, cropScreenBounds.Height);
                var bottomStrip = new RectangleF(0, cropScreenBounds.Bottom, ClientSize.Width, ClientSize.Height - cropScreenBounds.Bottom);

                using (var shadeBrush = new SolidBrush(Color.FromArgb(128, 0, 0, 0)))
                {
                    gr.FillRectangle(shadeBrush, topStrip);
                    gr.FillRectangle(shadeBrush, leftStrip);
                    gr.FillRectangle(shadeBrush, rightStrip);
                    gr.FillRectangle(shadeBrush, bottomStrip);
                }

                using (var p = new Pen(Color.FromArgb(200, Color.Gray), 2)
                {
                    DashStyle = DashStyle.Solid
                })
                {
                    gr.DrawRectangle(p, Rectangle.Round(cropScreenBounds));
                }
            }
        }

    }
}
