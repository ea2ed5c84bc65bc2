/*
 * Lays out a DevExpress alert window with its own margins. Calculate repeats the base layout steps
 * but uses its own caption measurement. The image sits 16 px from the left, and the caption and
 * text start 8 px right of it. Private base members such as captionRectangle, imageRectangle,
 * appearanceCaption, topElementOffset, GetFirstPredefinedButton and GetButtonsBarHeight are
 * reached by name through the SetField, GetField and CallMethod helpers, so the layout depends on
 * those names existing in the base. RealFormHeight then sizes the form from the caption, text and
 * image heights.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Text;
using DevExpress.XtraBars.Alerter;
using System.Reflection;
using SolsaRel.General;

namespace SolsaRel.Skinning.CustomAlert
{
    public class MyAlertAutoHeightViewInfo : AlertAutoHeightViewInfo
    {
        private const int MyTopIndent = 16;
        private const int MyLeftIndent = 16;
        private const int MyTextIndent = 8;
        /// <summary>
        /// This value is negative, so RealFormHeight subtracts 16 px from the form height.
        /// </summary>
        private const int MyBottomTextIndent = -16;

        public MyAlertAutoHeightViewInfo(AlertFormCore form) : base(form)
        {
        }

        public override void Calculate()
        {
            // The order matters. The image rectangle must be set before the caption, because
            // RightTextIndent reads imageRectangle. PatchFormHeight runs after all the rectangles
            // are set.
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
            // The Graphics object is created from the owner's window handle, so the form must
            // already have a handle. The cache and the graphics are both released in the finally
            // block.
            var graphics = Graphics.FromHwnd(Owner.Handle);
            var cache = new GraphicsCache(graphics);
            try
            {
                var rect = Owner.AllowHtmlText
                    ? MyCalculateHtmlCaptionRectangleCore(cache)
                    : MyCalculateCaptionRectangleCore(cache);
                // The result is written into the base's private field, where the other base layout
                // steps read the caption rectangle.
                this.SetField("captionRectangle", rect);
            }
            finally
            {
                cache.Dispose();
                graphics.Dispose();
            }
        }

        private int RightTextIndent
        {
            // Example: an image at X 16 that is 32 px wide has Right 48, so the text starts at 56.
            // With no image, imageRectangle is Rectangle.Empty and the text starts at 8.
            get { return this.GetField<Rectangle>("imageRectangle").Right + MyTextIndent; }
        }

        protected int GetTopTextPosition()
        {
            // Example: with client Y 0 and topElementHeight 10, the text top is 26. A top close
            // button whose bottom is at 30 pushes it down to 30.
            var result = Owner.ClientRectangle.Y + topElementHeight + MyTopIndent;
            if (Owner.Buttons != null &&
                Owner.ControlBoxPosition == AlertFormControlBoxPosition.Top)
            {
                var button = Owner.Buttons.CallMethod<AlertButton>("GetFirstPredefinedButton");
                if (button != null)
                    result = Math.Max(result, button.Bounds.Bottom);
            }
            return result;
        }

        public override int RealFormHeight
        {
            get
            {
                // Example: a caption of 20 plus text of 40 gives 60, which beats an image of 48.
                // Then the top position, the button bar height and twice buttonsOffset.Y are
                // added, and 16 is taken off.
                return Math.Max(CaptionRectangle.Height + TextRectangle.Height,
                           ImageRectangle.Height) + GetTopTextPosition()
                       + this.CallMethod<int>("GetButtonsBarHeight")
                       + 2*buttonsOffset.Y + MyBottomTextIndent;
            }
        }

        private int GetRightTextPosition()
        {
            // The text ends 8 px inside the right edge. A control box on the right moves that
            // limit left to the left edge of its first button, whichever is smaller.
            var result = Owner.ClientRectangle.Width - MyTextIndent;
            if ((Owner.Buttons != null &&
                 Owner.ControlBoxPosition == AlertFormControlBoxPosition.Right))
            {
                var button = Owner.Buttons.CallMethod<AlertButton>("GetFirstPredefinedButton");
                {
                    if (button != null)
                        result = Math.Min(result, button.Bounds.Left);
                }
            }

            return result;
        }

        private Rectangle MyCalculateHtmlCaptionRectangleCore(GraphicsCache cache)
        {
            var top = GetTopTextPosition();
            // This rectangle has zero height. It is the result when there is no Info or the
            // caption is blank.
            var rect = CalcTextRectangle(RightTextIndent, top,
                GetRightTextPosition() - RightTextIndent, 0);

            if (Info == null)
                return rect;
            if (Info.Caption.Trim() != string.Empty)
            {
                // HTML captions are measured by StringPainter at the text width and kept in
                // CaptionInfo. CaptionInfo is then moved to the rectangle's top-left corner so
                // that painting matches the layout.
                CaptionInfo = StringPainter.Default.Calculate(cache.Graphics,
                    this.GetField<AppearanceObject>("appearanceCaption"), Info.Caption,
                    GetRightTextPosition() - RightTextIndent);
                rect = CalcTextRectangle(RightTextIndent, top,
                    GetRightTextPosition() - RightTextIndent,
                    Convert.ToInt32(CaptionInfo.Bounds.Height));
                CaptionInfo.SetLocation(rect.X, rect.Y);
                return rect;
            }
            return rect;
        }

        protected override Rectangle CalcHtmlTextSize(Graphics g)
        {
            return base.CalcHtmlTextSize(g);
        }

        protected override Rectangle CalcTextRectangle(int x, int y, int width, int height)
        {
            return base.CalcTextRectangle(x, y, width, height);
        }

        private Rectangle MyCalculateCaptionRectangleCore(GraphicsCache cache)
        {
            var top = GetTopTextPosition();
            var textWidth = GetRightTextPosition() - RightTextIndent;
            var rect = CalcTextRectangle(RightTextIndent, top, textWidth, 0);

            if (Info == null)
                return rect;
            if (Info.CallMethod<string>("GetCaption").Trim() != string.Empty)
            {
                // The caption appearance measures the text wrapped to textWidth. Its height
                // becomes the rectangle height.
                var size =
                    this.GetField<AppearanceObject>("appearanceCaption").CalcTextSize(
                        cache,
                        Info.Caption,
                        textWidth);
                return CalcTextRectangle(RightTextIndent, top,
                    textWidth, Convert.ToInt32(size.Height));
            }
            return rect;
        }

        private Image Image
        {
            get
            {
                return Owner == null || Owner.Info == null
                    ? null
                    : Owner.Info.Image;
            }
        }

        private int GetImageTop(Rectangle clientRect, Image img)
        {
            // Example: client Y 0, height 100 and an image 32 high give a centered top of 34. With
            // topElementOffset.Y 4, the indent top is 20. The smaller value, 20, is returned, so
            // the image never sits below center.
            var topPos = (clientRect.Y + clientRect.Height - img.Height)/2;
            var maxTopPos = clientRect.Y + MyTopIndent + this.GetField<Point>("topElementOffset").Y;

            if (maxTopPos > topPos)
                maxTopPos = topPos;
            return maxTopPos;
        }

        protected override Rectangle CalculateImageRectangleCore()
        {
            var clientRectangle = Owner.ClientRectangle;
            if (Image != null)
                return new Rectangle(clientRectangle.X + MyLeftIndent,
                    GetImageTop(clientRectangle, Image),
                    Image.Width, Image.Height);

            // With no image the rectangle is empty, and RightTextIndent starts the text 8 px from
            // the left.
            return Rectangle.Empty;
        }
    }
}
