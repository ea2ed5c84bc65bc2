/*
 * Borderless, top-most notification window that draws its own content from a
 * DesktopNotificationInformation: a caption row (logo, caption text, close button), a teaser
 * image, title, body and footer. The layout is computed once into a cached CalculatedInfos. That
 * layout sizes the form on Load and Shown and drives both OnPaint and mouse hit testing. A static
 * list of open notifications lets each new window appear at the bottom right of the primary screen
 * and push earlier ones up, and lets a closing window move them back down. Closing goes through
 * doClose, which passes the reason to the info's CloseAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Logging;
using NorvoFen.RuntimeBase.Images;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
    public class Notification : Form
    {
        /// <summary>
        /// Notifications in the order they were loaded. Earlier entries sit higher on screen, which
        /// Shown and FormClosed rely on when moving windows.
        /// </summary>
        private static readonly List<Notification> OpenNotifications = new List<Notification>();

        /// <summary>
        /// Stays false until Shown. While false, activating this window gives the foreground back
        /// to the window captured in _currentForegroundWindow.
        /// </summary>
        private bool _allowFocus;
        /// <summary>
        /// Set by doClose so that FormClosed reports ProgramClosed only when no other close reason
        /// was reported first.
        /// </summary>
        private bool _closeReported;
        private readonly FormAnimator _animator;
        private IntPtr _currentForegroundWindow;
        private bool _isUrlHover;
        /// <summary>
        /// The designer width, captured before any resizing so that every later sizing starts from
        /// the same base and not from an already scaled Width.
        /// </summary>
        private readonly int _initialWidth;
        private readonly DesktopNotificationInformation _info;
        /// <summary>
        /// Lazy cache, cleared in Load and Shown so it is rebuilt for the current form.
        /// </summary>
        private Dimensions _dimensions;
        /// <summary>
        /// Lazy layout cache. It depends on Width at the time it is built, so it must be cleared
        /// whenever the width changes.
        /// </summary>
        private CalculatedInfos _calculatedInfos;
        private HoverState _hoverState = HoverState.Outside;

        private IContainer components = null;
        private Timer lifeTimer;

        public Notification(
            DesktopNotificationInformation info,
            int duration,
            FormAnimator.AnimationMethod animation,
            FormAnimator.AnimationDirection direction)
        {
            InitializeComponent();

            _initialWidth = Width;

            // The duration arrives in seconds, so 5 becomes 5000 ms. A negative value means no
            // practical timeout and uses the largest interval, about 24.8 days.
            if (duration < 0)
            {
                duration = int.MaxValue;
            }
            else
            {
                duration *= 1000;
            }

            lifeTimer.Interval = duration;
            _info = info;
            base.Text = _info.Title;

            // Full owner drawing with double buffering stops flicker when hover changes call
            // Invalidate. ResizeRedraw repaints the whole form after each resize.
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            SetStyle(ControlStyles.StandardClick, true);
            // Remembers the window that currently has the foreground, so that
            // Notification_Activated can hand focus back to it.
            _currentForegroundWindow = NativeMethods.GetForegroundWindow();
            Enabled = true;
            Visible = true;
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            UpdateStyles();
        }

        private Dimensions dimensions => _dimensions ?? (_dimensions = new Dimensions(this));

        private CalculatedInfos calculatedInfos => _calculatedInfos ?? (_calculatedInfos = doCalculateInfos());

        public string UniqueID => _info.UniqueID;

        public new void Show()
        {
            // Captured again because the foreground window may have changed between construction
            // and showing.
            _currentForegroundWindow = NativeMethods.GetForegroundWindow();
            base.Show();
        }

        /// <summary>
        /// Returns a snapshot array, so callers are unaffected by later opens and closes.
        /// </summary>
        internal static string[] GetAllShowingUniqueIDs()
        {
            return OpenNotifications.Select(o => o.UniqueID).ToArray();
        }

        private void Notification_Load(object sender, EventArgs e)
        {
            // Clearing both caches forces the layout to be rebuilt for the current form.
            _dimensions = null;
            _calculatedInfos = null;

            // The Size arguments are evaluated before Size is assigned, so the height comes from a
            // layout built at the width the form had before this line. Shown repeats this after
            // Load has set the scaled width, so the final layout matches it.
            Size = new Size(dimensions.ScaleIt(_initialWidth), calculateHeight());
            // Anchors the form's bottom-right corner to the primary screen's working area, inset
            // by the outer padding.
            Location = new Point(
                Screen.PrimaryScreen.WorkingArea.Right - Width - dimensions.FormOuterPadding.Right,
                Screen.PrimaryScreen.WorkingArea.Bottom - Height - dimensions.FormOuterPadding.Bottom);

            // Added before Shown runs, which is why the loop in Shown has to skip this window.
            OpenNotifications.Add(this);
            lifeTimer.Start();
        }

        private void Notification_Activated(object sender, EventArgs e)
        {
            if (!_allowFocus)
            {
                // Pushes the foreground back to the window that had it, so the notification does
                // not steal focus while it appears.
                NativeMethods.SetForegroundWindow(_currentForegroundWindow);
            }
        }

        private void Notification_Shown(object sender, EventArgs e)
        {
            _dimensions = null;
            _calculatedInfos = null;

            Size = new Size(dimensions.ScaleIt(_initialWidth), calculateHeight());
            Location = new Point(
                Screen.PrimaryScreen.WorkingArea.Right - Width - dimensions.FormOuterPadding.Right,
                Screen.PrimaryScreen.WorkingArea.Bottom - Height - dimensions.FormOuterPadding.Bottom);

            // Moves every other open notification up by this window's height plus the top padding.
            // For example, a new 100-pixel window with a padding of 10 moves the others up by 110.
            foreach (var notification in OpenNotifications)
            {
                if (notification != this)
                {
                    notification.Top -= Height + dimensions.FormOuterPadding.Top;
                }
            }

            // From here on, activation is allowed to keep focus on the notification, for example
            // when the user clicks it.
            _allowFocus = true;

            if (_animator != null)
            {
                _animator.Duration = 0;
                _animator.Direction = FormAnimator.AnimationDirection.Right;
            }
        }

        private void Notification_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When closing was not started by doClose, the CloseAction is still told about it,
            // with ProgramClosed as the reason.
            if (!_closeReported) doClose(DesktopNotificationCloseReason.ProgramClosed);

            // Only the windows opened before this one sit above it. They move down to fill the
            // gap, and the loop stops at this window so newer ones below it stay where they are.
            foreach (var notification in OpenNotifications)
            {
                if (notification == this)
                {
                    break;
                }

                notification.Top += Height + dimensions.FormOuterPadding.Top;
            }

            // Removed last, after the other windows have been moved, so the list still holds this
            // window's position while the loop runs.
            OpenNotifications.Remove(this);
        }

        private void lifeTimer_Tick(object sender, EventArgs e)
        {
            doClose(DesktopNotificationCloseReason.Timer);
        }

        private void Notification_Click(object sender, EventArgs e)
        {
            handleClick();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Fills the damaged area with the theme colour, drawing over the BackColor set in the
            // designer.
            using (var brush = new SolidBrush(ThemeColorChooser.GetColors().FormBgColor))
            {
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }

        /// <summary>
        /// Stacks the sections top to bottom, starting at the top padding. Each present section is
        /// placed at top, and top then moves down by the section's height plus the gap after it.
        /// The final gap is removed and the bottom padding is added. Example: top padding 10,
        /// bottom padding 10, a title 20 high with a gap of 8, a body 30 high with a gap of 6: the
        /// title spans 10–30 and the body 38–68. top reaches 74, drops to 68, and ends at 78, which
        /// becomes the form height.
        /// </summary>
        private CalculatedInfos doCalculateInfos()
        {
            var infos = new CalculatedInfos();

            var availableWidth = Width - dimensions.MainPadding.Horizontal;
            var lastDistance = 0;
            var top = dimensions.MainPadding.Top;

            // This condition must match the one in OnPaint, or the painted caption row and the
            // reserved space will disagree.
            if (_info.ShowNorvoFenLogoImage ||
                !string.IsNullOrWhiteSpace(dimensions.NorvoFenCaptionText) ||
                _info.ShowCloseButton)
            {
                int captionLeft;
                if (_info.ShowNorvoFenLogoImage)
                {
                    infos.ZpLogoImageRect = new Rectangle(
                        dimensions.MainPadding.Left,
                        dimensions.MainPadding.Top,
                        dimensions.LogoImageWidth,
                        CalculationHelper.CalculateAspectRatioHeight(
                            OwnerDrawnResourcesHolder.InformationNorvoFenLogoImage.Size,
                            dimensions.LogoImageWidth));

                    captionLeft = infos.ZpLogoImageRect.Right + dimensions.DistanceXLogoImageToCaptionText;
                }
                else
                {
                    captionLeft = dimensions.MainPadding.Left;
                }

                if (!string.IsNullOrWhiteSpace(dimensions.NorvoFenCaptionText))
                {
                    // The width limit leaves room for the right padding and the close button. The
                    // height of 1000 is only a generous upper bound for a single-line measurement.
                    var captionSize = TextRenderer.MeasureText(
                        dimensions.NorvoFenCaptionText.Trim(),
                        dimensions.CaptionFont,
                        new Size(
                            Width - dimensions.MainPadding.Right - dimensions.DistanceXCaptionTextToCloseButton -
                            captionLeft,
                            1000),
                        CalculatedInfos.TffCaptionText);

                    infos.CaptionTextRect = new Rectangle(
                        captionLeft,
                        dimensions.MainPadding.Top + dimensions.AdditionalDistanceTopYCaptionText,
                        captionSize.Width,
                        captionSize.Height);
                }

                if (_info.ShowCloseButton)
                {
                    var closeNormal = ThemeColorChooser.GetColors().CloseNormal;

                    infos.CloseRect = new Rectangle(
                        Width - dimensions.ClosePadding.Right - closeNormal.Width,
                        dimensions.ClosePadding.Top,
                        closeNormal.Width,
                        closeNormal.Height);

                    // Enlarges the close target by CloseHitTestDeltaAdd on each side. A 16×16
                    // button at (340, 8) with a delta of 4 gets a target of (336, 4, 24, 24).
                    infos.CloseHitTestRect = new Rectangle(
                        infos.CloseRect.Left - dimensions.CloseHitTestDeltaAdd,
                        infos.CloseRect.Top - dimensions.CloseHitTestDeltaAdd,
                        infos.CloseRect.Width + 2 * dimensions.CloseHitTestDeltaAdd,
                        infos.CloseRect.Height + 2 * dimensions.CloseHitTestDeltaAdd);
                }

                lastDistance = dimensions.DistanceYAfterCaption;
                // A rectangle that was not set is empty with a Bottom of 0, so whichever of the
                // logo and the caption is present sets the height of the row.
                top = Math.Max(infos.ZpLogoImageRect.Bottom, infos.CaptionTextRect.Bottom) + lastDistance;
            }

            if (_info.TeaserImage != null)
            {
                var teaserWidth = Width - dimensions.MainPadding.Horizontal;
                // Caps the teaser height at width / MaxTeaserImageHeightFactor. With a width of
                // 340 and a factor of 2, an aspect height of 255 is cut to 170.
                var maxTeaserHeight = (int)(teaserWidth / dimensions.MaxTeaserImageHeightFactor);
                var aspectHeight = CalculationHelper.CalculateAspectRatioHeight(_info.TeaserImage.Size, teaserWidth);
                var teaserHeight = Math.Min(aspectHeight, maxTeaserHeight);

                infos.TeaserImageRect = new Rectangle(dimensions.MainPadding.Left, top, teaserWidth, teaserHeight);

                lastDistance = dimensions.DistanceYAfterImage;
                top = infos.TeaserImageRect.Bottom + lastDistance;
            }

            if (!string.IsNullOrWhiteSpace(_info.Title))
            {
                // Measured with the underlined font used on hover, so the rectangle fits that
                // variant. The title keeps its measured width, while the body and footer span the
                // full available width.
                var titleSize = TextRenderer.MeasureText(
                    _info.Title?.Trim(),
                    dimensions.TitleFontUnderline,
                    new Size(availableWidth, 1000),
                    CalculatedInfos.TffTitle);

                infos.TitleRect = new Rectangle(dimensions.MainPadding.Left, top, titleSize.Width, titleSize.Height);

                lastDistance = dimensions.DistanceYAfterTitle;
                top = infos.TitleRect.Bottom + lastDistance;
            }

            if (!string.IsNullOrWhiteSpace(_info.Text))
            {
                var textSize = TextRenderer.MeasureText(
                    _info.Text.Trim(),
                    dimensions.BodyFontUnderline,
                    new Size(availableWidth, 1000),
                    CalculatedInfos.TffBody);

                infos.TextRect = new Rectangle(dimensions.MainPadding.Left, top, availableWidth, textSize.Height);

                lastDistance = dimensions.DistanceYAfterBodyText;
                top = infos.TextRect.Bottom + lastDistance;
            }

            if (!string.IsNullOrWhiteSpace(_info.Footer))
            {
                var footerSize = TextRenderer.MeasureText(
                    _info.Footer.Trim(),
                    dimensions.FooterFont,
                    new Size(availableWidth, 1000),
                    CalculatedInfos.TffFooter);

                infos.FooterRect = new Rectangle(dimensions.MainPadding.Left, top, availableWidth, footerSize.Height);

                // The footer adds no trailing gap, so nothing is subtracted below.
                lastDistance = 0;
                top = infos.FooterRect.Bottom;
            }

            // Removes the gap left after the last section, so only the bottom padding follows it.
            if (lastDistance > 0)
            {
                top -= lastDistance;
            }

            top += dimensions.MainPadding.Bottom;

            // FullRect fixes the width at the value of Width when the layout is built. OnPaint
            // uses it for the border and hitTest uses it as the window area.
            infos.FullRect = new Rectangle(0, 0, Width, top);
            return infos;
        }

        private int calculateHeight()
        {
            // The first call builds the layout from the current Width. Later calls reuse it until
            // Load or Shown clears the cache.
            return calculatedInfos.FullRect.Height;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (var pen = new Pen(ThemeColorChooser.GetColors().FormBorderColor, dimensions.FormBorderWidth))
            {
                // Pen strokes are centred on the rectangle's edges. Trimming half the pen width
                // pulls the right and bottom strokes back inside the form, so a 2-pixel border on
                // a 364-wide form uses a width of 363.
                e.Graphics.DrawRectangle(
                    pen,
                    new Rectangle(
                        calculatedInfos.FullRect.Left,
                        calculatedInfos.FullRect.Top,
                        calculatedInfos.FullRect.Width - dimensions.FormBorderWidth / 2,
                        calculatedInfos.FullRect.Height - dimensions.FormBorderWidth / 2));
            }

            if (_info.ShowNorvoFenLogoImage ||
                !string.IsNullOrWhiteSpace(dimensions.NorvoFenCaptionText) ||
                _info.ShowCloseButton)
            {
                if (_info.ShowNorvoFenLogoImage)
                {
                    var logo = OwnerDrawnResourcesHolder.InformationNorvoFenLogoImage;
                    e.Graphics.DrawImage(
                        logo,
                        calculatedInfos.ZpLogoImageRect,
                        new Rectangle(0, 0, logo.Width, logo.Height),
                        GraphicsUnit.Pixel);
                }

                if (!string.IsNullOrWhiteSpace(dimensions.NorvoFenCaptionText))
                {
                    TextRenderer.DrawText(
                        e.Graphics,
                        dimensions.NorvoFenCaptionText.Trim(),
                        dimensions.CaptionFont,
                        calculatedInfos.CaptionTextRect,
                        ThemeColorChooser.GetColors().CaptionColor,
                        CalculatedInfos.TffCaptionText);
                }

                if (_info.ShowCloseButton)
                {
                    var closeImage = _hoverState == HoverState.OverCloseButton
                        ? ThemeColorChooser.GetColors().CloseHover
                        : ThemeColorChooser.GetColors().CloseNormal;

                    e.Graphics.DrawImage(
                        closeImage,
                        calculatedInfos.CloseRect,
                        new Rectangle(0, 0, closeImage.Width, closeImage.Height),
                        GraphicsUnit.Pixel);
                }
            }

            if (_info.TeaserImage != null)
            {
                // The teaser is scaled to its rectangle on every paint, and the scaled copy is
                // disposed right after it is drawn.
                using (var teaser = ProducerImageScaler.ScaleAndCropImageBoundingBox(
                           _info.TeaserImage,
                           calculatedInfos.TeaserImageRect.Width,
                           calculatedInfos.TeaserImageRect.Height,
                           true,
                           false,
                           null))
                {
                    e.Graphics.DrawImage(
                        teaser,
                        calculatedInfos.TeaserImageRect,
                        new Rectangle(0, 0, teaser.Width, teaser.Height),
                        GraphicsUnit.Pixel);
                }
            }

            if (!string.IsNullOrWhiteSpace(_info.Title))
            {
                // Title and body are underlined when a link exists and the mouse is anywhere over
                // the window except the close button.
                TextRenderer.DrawText(
                    e.Graphics,
                    _info.Title.Trim(),
                    hasUrl() && isUrlHover() ? dimensions.TitleFontUnderline : dimensions.TitleFont,
                    calculatedInfos.TitleRect,
                    ThemeColorChooser.GetColors().TitleColor,
                    CalculatedInfos.TffTitle);
            }

            if (!string.IsNullOrWhiteSpace(_info.Text))
            {
                TextRenderer.DrawText(
                    e.Graphics,
                    _info.Text.Trim(),
                    hasUrl() && isUrlHover() ? dimensions.BodyFontUnderline : dimensions.BodyFont,
                    calculatedInfos.TextRect,
                    ThemeColorChooser.GetColors().BodyColor,
                    CalculatedInfos.TffBody);
            }

            if (!string.IsNullOrWhiteSpace(_info.Footer))
            {
                TextRenderer.DrawText(
                    e.Graphics,
                    _info.Footer.Trim(),
                    dimensions.FooterFont,
                    calculatedInfos.FooterRect,
                    ThemeColorChooser.GetColors().FooterColor,
                    CalculatedInfos.TffFooter);
            }
        }

        private bool hasUrl()
        {
            // A whitespace-only Url still counts as a link here, but startUrl will not launch it.
            return !string.IsNullOrEmpty(_info.Url) || _info.UrlClickAction != null;
        }

        private bool isUrlHover()
        {
            return _isUrlHover;
        }

        private HoverState hitTest(Point clientLocation)
        {
            // The close target is tested first because it can overlap the caption area. Empty
            // rectangles for absent parts never match. The caption text and the teaser have no
            // state of their own and fall through to OverWindow.
            if (calculatedInfos.CloseHitTestRect.Contains(clientLocation)) return HoverState.OverCloseButton;
            if (calculatedInfos.ZpLogoImageRect.Contains(clientLocation)) return HoverState.OverImage;
            if (calculatedInfos.TitleRect.Contains(clientLocation)) return HoverState.OverTitle;
            if (calculatedInfos.TextRect.Contains(clientLocation)) return HoverState.OverText;
            if (calculatedInfos.FooterRect.Contains(clientLocation)) return HoverState.OverFooter;
            if (calculatedInfos.FullRect.Contains(clientLocation)) return HoverState.OverWindow;
            return HoverState.Outside;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            var state = hitTest(new Point(e.X, e.Y));
            // Acts only when the hovered part changes, so plain mouse movement does not cause
            // repaints.
            if (_hoverState != state)
            {
                _hoverState = state;
                handleMouseCursor();
                redrawAll();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (_hoverState != HoverState.Outside)
            {
                _hoverState = HoverState.Outside;
                handleMouseCursor();
                redrawAll();
            }
        }

        private void handleMouseCursor()
        {
            switch (_hoverState)
            {
                case HoverState.Outside:
                    Cursor = Cursors.Default;
                    _isUrlHover = false;
                    break;
                case HoverState.OverWindow:
                case HoverState.OverImage:
                case HoverState.OverTitle:
                case HoverState.OverText:
                case HoverState.OverFooter:
                    // Every part except the close button counts as the link area. Whether that
                    // shows as underlining and a hand cursor depends on hasUrl.
                    Cursor = hasUrl() ? Cursors.Hand : Cursors.Default;
                    _isUrlHover = true;
                    break;
                case HoverState.OverCloseButton:
                    Cursor = Cursors.Hand;
                    _isUrlHover = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(_hoverState), _hoverState, null);
            }
        }

        private void handleClick()
        {
            // Acts on the hover state from the last mouse move, not on where the click landed.
            switch (_hoverState)
            {
                case HoverState.Outside:
                    break;
                case HoverState.OverWindow:
                case HoverState.OverImage:
                case HoverState.OverTitle:
                case HoverState.OverText:
                case HoverState.OverFooter:
                    if (hasUrl())
                    {
                        startUrl();
                    }
                    else
                    {
                        // Without a link, a click on the content closes the window only when there
                        // is no close button. If a close button is shown, the click does nothing.
                        if (!_info.ShowCloseButton) doClose(DesktopNotificationCloseReason.UserClickedOnNonLinkText);
                    }

                    break;
                case HoverState.OverCloseButton:
                    doClose(DesktopNotificationCloseReason.UserClickedOnCloseButton);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(_hoverState), _hoverState, null);
            }
        }

        private void startUrl()
        {
            // The click action runs before the Url is launched. The close with UserClickedOnLink
            // happens after both.
            _info.UrlClickAction?.Invoke(_info);

            if (!string.IsNullOrWhiteSpace(_info.Url))
            {
                Process.Start(_info.Url.Trim());
            }

            doClose(DesktopNotificationCloseReason.UserClickedOnLink);
        }

        private void doClose(DesktopNotificationCloseReason closeReason)
        {
            // The flag is set before the callback, so the FormClosed caused by Close() below does
            // not report a second time.
            _closeReported = true;
            try
            {
                _info.CloseAction?.Invoke(_info, closeReason);
            }
            catch (Exception x)
            {
                // Errors from the callback are logged and swallowed, so the window still closes.
                LogCentral.Current.Warn(x, "Ignoring error while closing desktop notification window.");
            }

            // ProgramClosed comes from FormClosed, where the form is already closing, so Close()
            // is not called again.
            if (closeReason != DesktopNotificationCloseReason.ProgramClosed)
            {
                Close();
            }
        }

        private void redrawAll()
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns lifeTimer, so disposing it also disposes the timer.
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the life timer inside components and subscribes the Load, Shown, Activated,
        /// FormClosed and Click handlers. Those lifecycle methods run only through these
        /// subscriptions.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Notification));
            lifeTimer = new Timer(components);
            SuspendLayout();
            // 
            // lifeTimer
            // 
            lifeTimer.Tick += lifeTimer_Tick;
            // 
            // Notification
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(60, 62, 66);
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(364, 120);
            ControlBox = false;
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Notification";
            Padding = new Padding(24);
            ShowInTaskbar = false;
            Text = "TITLE";
            TopMost = true;
            Activated += Notification_Activated;
            FormClosed += Notification_FormClosed;
            Load += Notification_Load;
            Shown += Notification_Shown;
            Click += Notification_Click;
            ResumeLayout(false);
        }

        /// <summary>
        /// Layout rectangles in client coordinates. The text format flags are shared by measuring
        /// and drawing, so both break and truncate text the same way: the caption and footer stay
        /// on one line, while the title and body wrap.
        /// </summary>
        private sealed class CalculatedInfos
        {
            public const TextFormatFlags TffCaptionText =
                TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping;

            public const TextFormatFlags TffTitle =
                TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;

            public const TextFormatFlags TffBody =
                TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;

            public const TextFormatFlags TffFooter =
                TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping;

            public Rectangle FullRect { get; set; }
            public Rectangle ZpLogoImageRect { get; set; }
            public Rectangle CloseRect { get; set; }
            public Rectangle CloseHitTestRect { get; set; }
            public Rectangle CaptionTextRect { get; set; }
            public Rectangle TeaserImageRect { get; set; }
            public Rectangle TitleRect { get; set; }
            public Rectangle TextRect { get; set; }
            public Rectangle FooterRect { get; set; }
        }

        /// <summary>
        /// The part of the form under the mouse, as chosen by hitTest. It drives the cursor, the
        /// underlining and click handling.
        /// </summary>
        private enum HoverState
        {
            Outside = 0,
            OverWindow = 1,
            OverImage = 2,
            OverTitle = 3,
            OverText = 4,
            OverFooter = 5,
            OverCloseButton = 6
        }
    }
}
