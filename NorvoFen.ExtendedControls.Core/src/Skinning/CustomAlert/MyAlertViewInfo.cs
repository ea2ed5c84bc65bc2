/*
 * Alert view info that overrides only where the image goes: left at the indent, top from
 * GetImageTop.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Text;
using DevExpress.XtraBars.Alerter;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAlert
{
    public class MyAlertViewInfo
        : AlertViewInfo
    {
        public MyAlertViewInfo(AlertFormCore form) : base(form)
        {
        }

        private Image Image
        {
            get
            {
                return Owner?.Info?.Image;
            }
        }

        private int GetImageTop(Rectangle clientRect, Image img)
        {
            int topPos = (clientRect.Y + clientRect.Height - img.Height) / 2;
            // The offset adds the client top, the indent and the Y of a private base field read by
            // reflection; the smaller value wins. Example: client Y 0, height 100, image 40 gives
            // 30, so an offset of 50 is clamped to 30.
            int topOffset = clientRect.Y + Indent + ReflectionHelpers.GetField<Point>(this, "topElementOffset").Y;
            if (topOffset > topPos)
            {
                topOffset = topPos;
            }

            return topOffset;
        }

        protected override Rectangle CalculateImageRectangleCore()
        {
            var cu = Owner.ClientRectangle;
            if (Image != null)
            {
                return new Rectangle(cu.X + Indent, GetImageTop(cu, Image), Image.Width, Image.Height);
            }

            return Rectangle.Empty;
        }
    }
}
