/*
 * Lays out a DevExpress auto-height alert window with fixed indents: the image at the left, and
 * the caption and text to its right, below the top element and any top control-box button.
 * Calculate runs the layout steps in order but swaps in its own caption step, which stores its
 * rectangle in the base field by reflection. The image step has to come first because the text's
 * left edge is read back from the imageRectangle field. Several base members are reached by name
 * through ReflectionHelpers, so this class depends on those names existing in the base class.
 */
using System;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Text;
using DevExpress.XtraBars.Alerter;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomAlert
{
    public class MyAlertAutoHeightViewInfo
        : AlertAutoHeightViewInfo
    {
        private const int MyTopIndent = 16;
        private const int MyLeftIndent = 16;
        private const int MyTextIndent = 8;
        private const int MyBottomTextIndent = -16;

        public MyAlertAutoHeightViewInfo(AlertFormCore form) : base(form)
        {
        }

        public override void Calculate()
        {
            CalculateSkinElementsInfo();
            CalculateTopElementRectangle();
            CalculateImageRectangle();
            MyCalculateCaptionRectangle();
            CalculateTextRectangle();
            CalculateButtons();
            PatchFormHeight();
        }

        protected void MyCalculateCaptionRectangle()
        {
            // The Graphics from the owner's window handle is used only for measuring. The finally
            // block disposes the cache first, then the Graphics.
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(Owner.Handle);
            GraphicsCache cache = new GraphicsCache(graphics);
            try
            {
                Rectangle result = Owner.AllowHtmlText ? MyCalculateHtmlCaptionRectangleCore(cache) : MyCalculateCaptionRectangleCore(cache);
                // Written into the base field so that CaptionRectangle, and with it RealFormHeight
                // and the later layout steps, see this result.
                ReflectionHelpers.SetField(this, "captionRectangle", result);
            }
            finally
            {
                cache.Dispose();
                graphics.Dispose();
            }
        }

        /// <summary>
        /// Despite its name, this is the text's left edge: the image's right plus 8. For example,
        /// an image at x 16 that is 32 wide gives 56. With no image, the rectangle is empty and the
        /// result is 8.
        /// </summary>
        private int RightTextIndent
        {
            get
            {
                Rectangle imageRectangle = ReflectionHelpers.GetField<Rectangle>(this, "imageRectangle");
                return imageRectangle.Right + MyTextIndent;
            }
        }

        protected int GetTopTextPosition()
        {
            // For example, client Y 0 and topElementHeight 20 give 36. A top control-box button
            // whose bottom is at 40 raises this to 40.
            int result = Owner.ClientRectangle.Y + topElementHeight + MyTopIndent;
            if (Owner.Buttons != null && Owner.ControlBoxPosition == AlertFormControlBoxPosition.Top)
            {
                AlertButton alertButton = ReflectionHelpers.CallMethod<AlertButton>(Owner.Buttons, "GetFirstPredefinedButton");
                if (alertButton != null)
                {
                    result = Math.Max(result, alertButton.Bounds.Bottom);
                }
            }
            return result;
        }

        public override int RealFormHeight
        {
            get
            {
                // This is the taller of caption plus text and the image, plus the top position,
                // the button bar, and twice buttonsOffset.Y, less 16.
                return Math.Max(CaptionRectangle.Height + TextRectangle.Height, ImageRectangle.Height) + GetTopTextPosition() + ReflectionHelpers.CallMethod<int>(this, "GetButtonsBarHeight") +
                       2 * buttonsOffset.Y + MyBottomTextIndent;
            }
        }

        private int GetRightTextPosition()
        {
            // The text ends 8 pixels short of the client's right edge. When the control box is on
            // the right, it ends at the first button's left if that is nearer.
            int width = Owner.ClientRectangle.Width - MyTextIndent;
            if (Owner.Buttons != null && Owner.ControlBoxPosition == AlertFormControlBoxPosition.Right)
            {
                AlertButton alertButton = ReflectionHelpers.CallMethod<AlertButton>(Owner.Buttons, "GetFirstPredefinedButton");
                if (alertButton != null)
                {
                    width = Math.Min(width, alertButton.Bounds.Left);
                }
            }
            return width;
        }

        private Rectangle MyCalculateHtmlCaptionRectangleCore(GraphicsCache cache)
        {
            int topPosition = GetTopTextPosition();
            Rectangle res = CalcTextRectangle(RightTextIndent, topPosition, GetRightTextPosition() - RightTextIndent, 0);
            if (Info == null)
            {
                return res;
            }

            // A caption that is empty or only whitespace keeps the zero-height rectangle.
            if (Info.Caption.Trim() != string.Empty)
            {
                CaptionInfo = StringPainter.Default.Calculate(cache.Graphics, ReflectionHelpers.GetField<AppearanceObject>(this, "appearanceCaption"), Info.Caption, GetRightTextPosition() - RightTextIndent);
                res = CalcTextRectangle(RightTextIndent, topPosition, GetRightTextPosition() - RightTextIndent, Convert.ToInt32(CaptionInfo.Bounds.Height));
                // Moves the measured HTML layout to the rectangle's corner so it is drawn there.
                CaptionInfo.SetLocation(res.X, res.Y);
                return res;
            }

            return res;
        }

        protected override Rectangle CalcHtmlTextSize(GraphicsCache cache)
        {
            return base.CalcHtmlTextSize(cache);
        }

        protected override Rectangle CalcTextRectangle(int x, int y, int width, int height)
        {
            return base.CalcTextRectangle(x, y, width, height);
        }

        private Rectangle MyCalculateCaptionRectangleCore(GraphicsCache cache)
        {
            int topPosition = GetTopTextPosition();
            int textWidth = GetRightTextPosition() - RightTextIndent;
            var result = CalcTextRectangle(RightTextIndent, topPosition, textWidth, 0);
            if (Info == null)
            {
                return result;
            }

            if (ReflectionHelpers.CallMethod<string>(Info, "GetCaption").Trim() != string.Empty)
            {
                // The plain caption is wrapped to textWidth, and its measured height is rounded to
                // whole pixels.
                SizeF sizeF = ReflectionHelpers.GetField<AppearanceObject>(this, "appearanceCaption").CalcTextSize(cache, Info.Caption, textWidth);
                return CalcTextRectangle(RightTextIndent, topPosition, textWidth, Convert.ToInt32(sizeF.Height));
            }

            return result;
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
            // Of this value and the indented top, the smaller wins. Client Y 0, height 100, and a
            // 32-pixel image give 34. With a top offset of 4, the indented top is 20, so the image
            // goes at 20.
            int topPos = (clientRect.Y + clientRect.Height - img.Height) / 2;
            int topOffset = clientRect.Y + MyTopIndent + ReflectionHelpers.GetField<Point>(this, "topElementOffset").Y;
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
                return new Rectangle(cu.X + MyLeftIndent, GetImageTop(cu, Image), Image.Width, Image.Height);
            }

            // An owner or info without an image gives an empty rectangle, which puts the text 8
            // pixels from the left.
            return Rectangle.Empty;
        }
    }
}
