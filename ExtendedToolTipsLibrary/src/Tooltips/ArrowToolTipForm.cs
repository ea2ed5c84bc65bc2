/*
 * Builds a balloon tip around a target control. A full pass copies the title, text and link into
 * labels, hides the parts that have no content and moves the remaining labels to take back that
 * space. Every pass then shrinks the height to fit the measured text, picks a side of the control
 * with enough room, places the form next to it and cuts the window region into a body rectangle
 * plus an arrow triangle. The Paint handler fills that same triangle. FollowParent repeats only
 * the sizing and placement steps from the stored control, info and side, so Initialize must run
 * before it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ExtendedToolTipsLibrary.Properties;

namespace ExtendedToolTipsLibrary.Tooltips
{
    public partial class ArrowToolTipForm
    {
        /// <summary>
        /// Creates the designer child controls only; the form has no control, info or side until
        /// Initialize is called.
        /// </summary>
        public ArrowToolTipForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a new form on every call; no instance is kept or reused.
        /// </summary>
        public static ArrowToolTipForm Get()
        {
            return new ArrowToolTipForm();
        }

        /// <summary>
        /// Closes the form rather than hiding it, so a later tip needs a new instance from Get.
        /// </summary>
        protected internal override void CloseOrHide()
        {
            Close();
        }

        /// <summary>
        /// Runs the full setup pass: the one-time label and button layout, then sizing, side
        /// choice, placement and region.
        /// </summary>
        public void Initialize(Control associatedControl, ArrowToolTipInformation info, ArrowToolTipDisplaySide arrowToolTipDisplaySide)
        {
            doInitialize(associatedControl, info, arrowToolTipDisplaySide, false);
        }

        /// <summary>
        /// When onlyReposition is false, the block below moves labels by adding to their heights
        /// and tops. Running it again would add those amounts a second time, so repeat passes set
        /// onlyReposition to true and skip it.
        /// </summary>
        private void doInitialize(Control associatedControl, ArrowToolTipInformation info, ArrowToolTipDisplaySide arrowToolTipDisplaySide, bool onlyReposition)
        {
            if (!onlyReposition)
            {
                // Starts with an even border on every side; createRegion later replaces this with
                // extra padding on the arrow side.
                Padding = new Padding(BorderSize);
                _associatedControl = associatedControl;
                _info = info;
                _arrowToolTipDisplaySide = arrowToolTipDisplaySide;
                // A SuggestedWidth of zero or less keeps the width from the designer.
                if (info.SuggestedWidth > 0)
                {
                    Width = info.SuggestedWidth;
                }
                // trim passes null and empty strings through unchanged, so the labels get exactly
                // those values.
                titleLabel.Text = trim(info.Title);
                textLabel.Text = trim(info.Text);
                linkLabel.Text = trim(info.LinkText);

                // set title / text
                if (titleLabel.Text.Trim().Length <= 0)
                {
                    // With no title, the text label takes over the title's space.
                    titleLabel.Visible = false;
                    // Must run before Top changes, because the growth is the gap between the old
                    // tops. Example: title top 10 and text top 30 make the text 20 taller and move
                    // it up to 10, so its bottom does not move.
                    textLabel.Height += (textLabel.Top - titleLabel.Top);
                    textLabel.Top = titleLabel.Top;
                }

                // set link
                if (!wantShowLink)
                {
                    // wantShowLink has already read linkLabel.Text, so the text must be assigned
                    // before this check.
                    linkLabel.Visible = false;
                    // The text grows down into the link's space only when no next or previous
                    // button is shown; otherwise the buttons keep that row.
                    if (!(info.HasNextButton || info.HasPrevButton))
                    {
                        textLabel.Height += (linkLabel.Bottom - textLabel.Bottom);
                    }
                }

                // set next / prev buttons
                if (info.HasNextButton && info.HasPrevButton)
                {
                    // Centres the link on the button row. Example: a button 32 high and a link 16
                    // high put the link 8 pixels below the button's top.
                    linkLabel.Top = buttonNext.Top + (buttonNext.Height - linkLabel.Height)/2;
                }
                else if (info.HasNextButton)
                {
                    buttonPrev.Visible = false;
                    linkLabel.Top = buttonNext.Top + (buttonNext.Height - linkLabel.Height)/2;
                }
                else if (info.HasPrevButton)
                {
                    buttonNext.Visible = false;
                    // A lone previous button takes the next button's slot.
                    buttonPrev.Location = buttonNext.Location;
                    linkLabel.Top = buttonNext.Top + (buttonNext.Height - linkLabel.Height)/2;
                }
                else
                {
                    // no next/prev buttons
                    buttonNext.Visible = false;
                    buttonPrev.Visible = false;
                    // With no buttons, the text label also takes half of the height difference
                    // between a button and the link.
                    textLabel.Height += (buttonNext.Height - linkLabel.Height) / 2;
                }

            }

            // These steps run on every pass. adjustHeight reads the side from before this pass.
            // repositionControl and createRegion switch on the side that adjustToolTipSide has
            // just chosen, so they must come after it.
            adjustHeight();

            adjustToolTipSide();
            repositionControl();
            createRegion();
        }

        /// <summary>
        /// True only when the link has text that is not blank and there is either a LinkUrl or a
        /// LinkClicked callback. It reads _info, so the info must be stored first.
        /// </summary>
        private bool wantShowLink
        {
            get
            {
                if (linkLabel.Text == null || linkLabel.Text.Trim().Length <= 0)
                {
                    return false;
                }
                return !string.IsNullOrEmpty(_info.LinkUrl) || _info.LinkClicked != null;
            }
        }

        /// <summary>
        /// Null and empty strings come back as they are; any other string loses leading and
        /// trailing white space.
        /// </summary>
        private static string trim(string s)
        {
            if (String.IsNullOrEmpty(s))
            {
                return s;
            }
            return s.Trim();
        }

        /// <summary>
        /// The arrow is the polygon's notch on the chosen side. Its base runs from TriangeSize to
        /// 3*TriangeSize along that edge and its tip sits at 2*TriangeSize. With TriangeSize 15, an
        /// Above tip has its base from x 15 to 45 at Height - 15 and its point at (30, Height). The
        /// window draws nothing and takes no mouse input outside this region.
        /// </summary>
        private void createRegion()
        {

            var pa = new GraphicsPath {FillMode = FillMode.Winding};
            Point[] points;

            switch (_arrowToolTipDisplaySide)
            {
                case ArrowToolTipDisplaySide.Above:
                    // Adds the arrow's depth to the padding on the arrow side, so the laid-out
                    // content stays inside the body part of the polygon.
                    Padding = new Padding(BorderSize, BorderSize, BorderSize, TriangeSize + BorderSize);
                    points = new Point[]
                                 {
                                     new Point(0, 0),
                                     new Point(Width, 0),
                                     new Point(Width, Height - TriangeSize),
                                     new Point(TriangeSize*2 + TriangeSize, Height - TriangeSize),
                                     new Point(TriangeSize*2, Height),
                                     new Point(TriangeSize, Height - TriangeSize),
                                     new Point(0, Height - TriangeSize),
                                     new Point(0, 0),
                                 };
                    break;
                case ArrowToolTipDisplaySide.Below:
                    Padding = new Padding(BorderSize, TriangeSize + BorderSize, BorderSize, BorderSize);
                    points = new Point[]
                                 {
                                     new Point(0, TriangeSize),
                                     new Point(TriangeSize, TriangeSize),
                                     new Point(TriangeSize*2, 0),
                                     new Point(TriangeSize*2 + TriangeSize, TriangeSize),
                                     new Point(Width, TriangeSize),
                                     new Point(Width, Height),
                                     new Point(0, Height),
                                     new Point(0, TriangeSize),
                                 };
                    break;
                case ArrowToolTipDisplaySide.LeftOf:
                    Padding = new Padding(BorderSize, BorderSize, TriangeSize + BorderSize, BorderSize);
                    points = new Point[]
                                 {
                                     new Point(0, 0),
                                     new Point(Width - TriangeSize, 0),
                                     new Point(Width - TriangeSize, TriangeSize),
                                     new Point(Width, TriangeSize*2),
                                     new Point(Width - TriangeSize, TriangeSize*2 + TriangeSize),
                                     new Point(Width - TriangeSize, Height),
                                     new Point(0, Height),
                                     new Point(0, 0),
                                 };
                    break;
                case ArrowToolTipDisplaySide.RightOf:
                    Padding = new Padding(TriangeSize + BorderSize, BorderSize, BorderSize, BorderSize);
                    points = new Point[]
                                 {
                                     new Point(TriangeSize, 0),
                                     new Point(Width, 0),
                                     new Point(Width, Height),
                                     new Point(TriangeSize, Height),
                                     new Point(TriangeSize, TriangeSize*2 + TriangeSize),
                                     new Point(0, TriangeSize*2),
                                     new Point(TriangeSize, TriangeSize),
                                     new Point(TriangeSize, 0),
                                 };
                    break;
                default:
                    // Any value other than the four sides throws here, as it does in adjustHeight,
                    // adjustToolTipSide, repositionControl and Paint.
                    throw new ArgumentOutOfRangeException();
            }

            // The last point repeats the first, so the outline closes back at its starting corner.
            pa.AddPolygon(points);
            Region = new Region(pa);
        }

        private void ToolTipForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Repeats sizing, side choice, placement and region from the stored control, info and
        /// side, using the current positions of the control and the form.
        /// </summary>
        protected override void FollowParent()
        {
            doInitialize(_associatedControl, _info, _arrowToolTipDisplaySide, true);
        }

        /// <summary>
        /// Measures the text with word wrapping inside the label's size, reduced by TriangeSize in
        /// height for Above or Below and in width for LeftOf or RightOf. If the label is taller
        /// than the text, the form's Height drops by the box height minus the measured height.
        /// Example: a label 100 high with side Above gives an 85 high box; text measuring 40
        /// reduces Height by 45.
        /// </summary>
        private void adjustHeight()
        {
            Size sizeToMeasure;
            switch (_arrowToolTipDisplaySide)
            {
                case ArrowToolTipDisplaySide.Above:
                case ArrowToolTipDisplaySide.Below:
                    sizeToMeasure = new Size(textLabel.Width, textLabel.Height - TriangeSize);
                    break;
                case ArrowToolTipDisplaySide.LeftOf:
                case ArrowToolTipDisplaySide.RightOf:
                    sizeToMeasure = new Size(textLabel.Width - TriangeSize, textLabel.Height);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            var measuredText = TextRenderer.MeasureText(textLabel.Text, textLabel.Font, sizeToMeasure, TextFormatFlags.WordBreak);
            if (textLabel.Height > measuredText.Height)
            {
                var dif = sizeToMeasure.Height - measuredText.Height;
                Height -= dif;
            }
        }

        /// <summary>
        /// Keeps the requested side when the gap between the control and that edge of the working
        /// area is at least the form's height, or its width for left and right. Otherwise it either
        /// switches to the opposite side or hands over to decideAboveBelow or decideLeftRight.
        /// Example for Below: working-area bottom 1040, control bottom 900, Height 200; 140 is less
        /// than 200, so the next check is made.
        /// </summary>
        private void adjustToolTipSide()
        {
            var dr = controlDisplayRectangle;
            var sr = screenWorkingArea;
            switch (_arrowToolTipDisplaySide)
            {
                case ArrowToolTipDisplaySide.Above:
                    if (dr.Top - sr.Top < Height)
                    {
                        // above is smaller
                        if (sr.Bottom - dr.Bottom < Height)
                        {
                            // it is smaller also below
                            _arrowToolTipDisplaySide = ArrowToolTipDisplaySide.Below;
                            return;
                        }
                        // 2 options are not enough
                        decideAboveBelow(dr, sr);
                        return;
                    }
                    // above is AOK
                    return;
                case ArrowToolTipDisplaySide.Below:
                    if (sr.Bottom - dr.Bottom < Height)
                    {
                        // below is smaller
                        if (dr.Top - sr.Top < Height)
                        {
                            // it is smaller also above
                            _arrowToolTipDisplaySide = ArrowToolTipDisplaySide.Above;
                            return;
                        }
                        // 2 options are not enough
                        decideAboveBelow(dr, sr);
                        return;
                    }
                    // below is AOK
                    return;
                case ArrowToolTipDisplaySide.LeftOf:
                    if (dr.Left - sr.Left < Width)
                    {
                        // left is smaller
                        if (sr.Right - dr.Right < Width)
                        {
                            // it is smaller alo on the right
                            _arrowToolTipDisplaySide = ArrowToolTipDisplaySide.RightOf;
                            return;
                        }
                        // 2 options are not enough, set to the bigger
                        decideLeftRight(dr, sr);
                        return;
                    }
                    // left is AOK
                    return;
                case ArrowToolTipDisplaySide.RightOf:
                    if (sr.Right - dr.Right < Width)
                    {
                        // right is smaller
                        if (dr.Left - sr.Left < Width)
                        {
                            // it is smaller also on left
                            _arrowToolTipDisplaySide = ArrowToolTipDisplaySide.LeftOf;
                            return;
                        }
                        // 2 options are not enough, set to the bigger
                        decideLeftRight(dr, sr);
                        return;
                    }
                    // right is AOK
                    return;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Working area of the screen that holds the control, which is the screen bounds without
        /// the taskbar and docked bars.
        /// </summary>
        private Rectangle screenWorkingArea
        {
            get
            {
                return Screen.FromControl(_associatedControl).WorkingArea;
            }
        }

        /// <summary>
        /// For ordinary controls, converts the client display rectangle to screen coordinates; for
        /// a Form, takes its Location and Size as they are.
        /// </summary>
        private Rectangle controlDisplayRectangle
        {
            get
            {
                if (!isControlAForm)
                {
                    return _associatedControl.RectangleToScreen(
                        _associatedControl.DisplayRectangle);
                }
                else
                {
                    return new Rectangle(_associatedControl.Location, _associatedControl.Size);
                }
            }
        }

        /// <summary>
        /// Picks Above when dr.Top - sr.Top is larger than sr.Bottom - dr.Bottom, and Below
        /// otherwise. The chosen difference caps the form's height. Example: a difference of 120
        /// with Height 200 sets Height to 120.
        /// </summary>
        private void decideAboveBelow(Rectangle dr, Rectangle sr)
        {
            int newHeight;
            if (dr.Top - sr.Top > sr.Bottom - dr.Bottom)
            {
                // sets it above
                newHeight = dr.Top - sr.Top;
                _arrowToolTipDisplaySide = ArrowToolTipDisplaySide.Above;
            }
            else
            {
                // sets it below
                newHeight = sr.Bottom - dr.Bottom;
                _arrowToolTipDisplaySide = ArrowToolTipDisplaySide.Below;
            }
            if (newHeight < Height)
            {
                Height = newHeight;
            }
        }

        /// <summary>
        /// Picks LeftOf when dr.Left - sr.Left is larger than sr.Right - dr.Right, and RightOf
        /// otherwise; the chosen difference caps Width the same way.
        /// </summary>
        private void decideLeftRight(Rectangle dr, Rectangle sr)
        {
            int newWidth;
            if (dr.Left - sr.Left > sr.Right - dr.Right)
            {
                // sets it on the left
                newWidth = dr.Left - sr.Left;
                _arrowToolTipDisplaySide = ArrowToolTipDisplaySide.LeftOf;
            }
            else
            {
                // sets it on the right
                newWidth = sr.Right - dr.Right;
                _arrowToolTipDisplaySide = ArrowToolTipDisplaySide.RightOf;
            }
            if (newWidth < Width)
            {
                Width = newWidth;
            }
        }

        /// <summary>
        /// Puts the arrow tip, which is 2*TriangeSize from the form's left or top, on the control's
        /// centre line. Example for Below: a control at x 100 and 80 wide has its centre at 140, so
        /// Left is 140 - 30 = 110. With alignNear, a side tip instead lines up the form's top with
        /// the control's top. Only the top and left edges of the working area clamp the result.
        /// </summary>
        private void repositionControl()
        {
            var dr = controlDisplayRectangle;
            var sr = screenWorkingArea;
            switch (_arrowToolTipDisplaySide)
            {
                case ArrowToolTipDisplaySide.Above:
                    // Lines up the form's bottom, where the arrow tip is, with the control's top.
                    Top = limitTop(dr.Top - Height, sr);
                    Left = limitLeft((dr.Left + dr.Width/2) - (TriangeSize*2), sr);
                    break;
                case ArrowToolTipDisplaySide.Below:
                    Top = limitTop(dr.Bottom, sr);
                    Left = limitLeft((dr.Left + dr.Width/2) - (TriangeSize*2), sr);
                    break;
                case ArrowToolTipDisplaySide.LeftOf:
                    Left = limitLeft(dr.Left - Width, sr);
                    Top = alignNear
                              ? limitTop(dr.Top, sr)
                              : limitTop((dr.Top + dr.Height/2) - (TriangeSize*2), sr);
                    break;
                case ArrowToolTipDisplaySide.RightOf:
                    Left = limitLeft(dr.Right, sr);
                    Top = alignNear
                              ? limitTop(dr.Top, sr)
                              : limitTop((dr.Top + dr.Height / 2) - (TriangeSize*2), sr);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// A form needs separate handling because its Location is used directly as screen
        /// coordinates.
        /// </summary>
        private bool isControlAForm
        {
            get
            {
                return _associatedControl is Form;
            }
        }

        /// <summary>
        /// Forms always use top alignment; other controls use it only when AlignNearOnControls is
        /// set.
        /// </summary>
        private bool alignNear
        {
            get
            {
                return _associatedControl is Form || _info.AlignNearOnControls;
            }
        }

        /// <summary>
        /// Raises a top value that is above the working area up to its edge; a value below the
        /// bottom comes back unchanged.
        /// </summary>
        private static int limitTop(int top, Rectangle sr)
        {
            if (top < sr.Top)
            {
                top = sr.Top;
            }
            return top;
        }

        /// <summary>
        /// Same as limitTop for the left edge only; nothing stops the form from running past the
        /// right edge.
        /// </summary>
        private static int limitLeft(int left, Rectangle sr)
        {
            if (left < sr.Left)
            {
                left = sr.Left;
            }
            return left;
        }

        /// <summary>
        /// The LinkClicked callback runs first with UserState, then the shell opens LinkUrl; when
        /// both are set, both run.
        /// </summary>
        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var del = _info.LinkClicked;
            if (del != null)
            {
                del(_info.UserState);
            }
            if (!String.IsNullOrEmpty(_info.LinkUrl))
            {
                System.Diagnostics.Process.Start(_info.LinkUrl);
            }
        }

        private void ArrowToolTipForm_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A ClosingWithXClicked callback that returns false stops the close; with no callback the
        /// form always closes. The event args are never read, which lets closeLabel_Click pass
        /// null.
        /// </summary>
        private void closeLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var del = _info.ClosingWithXClicked;
            if (del != null)
            {
                var res = del(_info.UserState);
                if (!res)
                {
                    return;
                }
            }
            CloseOrHide();
        }

        /// <summary>
        /// Paints the arrow area in the panel's colour so it matches the body. The shift helpers
        /// move the triangle two pixels inward from the tip; for Above, up by 2. This leaves a
        /// strip of the form's black background along the arrow's outer edges.
        /// </summary>
        private void ArrowToolTipForm_Paint(object sender, PaintEventArgs e)
        {
            Point[] points;
            switch (_arrowToolTipDisplaySide)
            {
                case ArrowToolTipDisplaySide.Above:
                    points = new Point[]
                                 {
                                     new Point(TriangeSize, Height - TriangeSize),
                                     new Point(TriangeSize*2, Height),
                                     new Point(TriangeSize*2 + TriangeSize, Height - TriangeSize),
                                     new Point(TriangeSize, Height - TriangeSize),
                                 };
                    shiftToBottom(points, -BorderSize);
                    break;
                case ArrowToolTipDisplaySide.Below:
                    points = new Point[]
                                 {
                                     new Point(TriangeSize, TriangeSize),
                                     new Point(TriangeSize*2, 0),
                                     new Point(TriangeSize*2 + TriangeSize, TriangeSize),
                                     new Point(TriangeSize, TriangeSize),
                                 };
                    shiftToBottom(points, BorderSize);
                    break;
                case ArrowToolTipDisplaySide.LeftOf:
                    points = new Point[]
                                 {
                                     new Point(Width - TriangeSize, TriangeSize),
                                     new Point(Width, TriangeSize*2),
                                     new Point(Width - TriangeSize, TriangeSize*2 + TriangeSize),
                                     new Point(Width - TriangeSize, TriangeSize),
                                 };
                    shiftToRight(points, -BorderSize);
                    break;
                case ArrowToolTipDisplaySide.RightOf:
                    points = new Point[]
                                 {
                                     new Point(TriangeSize, TriangeSize),
                                     new Point(TriangeSize, TriangeSize*2 + TriangeSize),
                                     new Point(0, TriangeSize*2),
                                     new Point(TriangeSize, TriangeSize),
                                 };
                    shiftToRight(points, BorderSize);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Creates the brush again on every paint and disposes it at the end of the block.
            using (var pa = new SolidBrush(panel1.BackColor))
            {
                e.Graphics.FillPolygon(pa, points);
            }

        }

        /// <summary>
        /// Doubles amount before adding it, so a BorderSize of 1 moves each point by 2 pixels; the
        /// array is changed in place.
        /// </summary>
        private static void shiftToRight(Point[] points, int amount)
        {
            amount *= 2;
            for (var i = 0; i < points.Length; i++)
            {
                points[i].X += amount;
            }
        }

        private static void shiftToBottom(Point[] points, int amount)
        {
            amount *= 2;
            for (var i = 0; i < points.Length; i++)
            {
                points[i].Y += amount;
            }
        }

        /// <summary>
        /// The tip closes before the PrevButtonClicked callback runs; UserState is passed to the
        /// callback unchanged.
        /// </summary>
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            CloseOrHide();
            var del = _info.PrevButtonClicked;
            if (del != null)
            {
                del(_info.UserState);
            }
        }

        /// <summary>
        /// Same order as the previous button: close first, then call NextButtonClicked with
        /// UserState.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            CloseOrHide();
            var del = _info.NextButtonClicked;
            if (del != null)
            {
                del(_info.UserState);
            }
        }

        /// <summary>
        /// Shows the hover image while the pointer is over the close image; MouseLeave puts the
        /// normal image back.
        /// </summary>
        private void closeLabel_MouseEnter(object sender, EventArgs e)
        {
            closeLabel.Image = Resources.image1;
        }

        private void closeLabel_MouseLeave(object sender, EventArgs e)
        {
            closeLabel.Image = Resources.image0;
        }

        /// <summary>
        /// Sends image clicks through the same cancellable close path as the link handler.
        /// </summary>
        private void closeLabel_Click(object sender, EventArgs e)
        {
            closeLabel_LinkClicked(sender, null);
        }

        /// <summary>
        /// The previous and next buttons swap between their hover and normal images the same way as
        /// the close image.
        /// </summary>
        private void buttonPrev_MouseEnter(object sender, EventArgs e)
        {
            buttonPrev.Image = Resources._36_circle_west_hover;
        }

        private void buttonPrev_MouseLeave(object sender, EventArgs e)
        {
            buttonPrev.Image = Resources._36_circle_west;
        }

        private void buttonNext_MouseEnter(object sender, EventArgs e)
        {
            buttonNext.Image = Resources._20_circle_east_hover;
        }

        private void buttonNext_MouseLeave(object sender, EventArgs e)
        {
            buttonNext.Image = Resources._20_circle_east;
        }
    }
}
