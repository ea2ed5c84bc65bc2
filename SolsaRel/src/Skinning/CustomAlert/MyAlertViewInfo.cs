/*
 * Alert view info that places the alert image. The image sits 15 pixels in from the client area's
 * left edge at its natural size. It is lifted toward the top instead of being left wherever the
 * base would put it.
 */
using System.Drawing;
using DevExpress.XtraBars.Alerter;
using SolsaRel.General;

namespace SolsaRel.Skinning.CustomAlert
{
    public class MyAlertViewInfo :
        AlertViewInfo
    {
        public MyAlertViewInfo(AlertFormCore form) : base(form)
        {
        }

        /// <summary>
        /// Returns null when the form has no owner or the owner has no Info, so callers must check
        /// for null before they lay anything out.
        /// </summary>
        private Image Image
        {
            get
            {
                return Owner == null || Owner.Info == null
                    ? null
                    : Owner.Info.Image;
            }
        }

        /// <summary>
        /// Returns the smaller of two values: half of (Y + Height - image height), and Y + 15 + the
        /// Y of the base's "topElementOffset". For example, Y 0, height 100, a 32-pixel image and
        /// an offset Y of 5 give min(34, 20) = 20.
        /// </summary>
        private int GetImageTop(Rectangle clientRect, Image img)
        {
            var topPos = (clientRect.Y + clientRect.Height - img.Height)/2;
            var maxTopPos = clientRect.Y + 15 + this.GetField<Point>("topElementOffset").Y;

            if (maxTopPos > topPos)
                maxTopPos = topPos;
            return maxTopPos;
        }

        /// <summary>
        /// With no image, this returns Rectangle.Empty, so no image area is reserved.
        /// </summary>
        protected override Rectangle CalculateImageRectangleCore()
        {
            var clientRectangle = Owner.ClientRectangle;
            if (Image != null)
                return new Rectangle(clientRectangle.X + 15,
                    GetImageTop(clientRectangle, Image),
                    Image.Width, Image.Height);
            return Rectangle.Empty;
        }
    }
}
