/*
 * Shows one borderless, always-on-top popup per notification, docked at the bottom right of the
 * primary screen's working area and stacked upward through the shared OpenNotifications list. On
 * Load the form measures its content, sizes itself, pushes every popup already open up by its own
 * height and starts the life timer. On FormClosed it moves the older popups above it back down.
 * Layout rectangles are computed lazily, once per size, and drive painting, hit testing, the
 * cursor and clicks. Every close path goes through doClose, which reports a reason to the caller's
 * CloseAction before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaTor.Logging;

namespace NorvoFen.TaskBarBuddy.DesktopNotifications.Impl.OwnerDrawn
{
    /// <summary>
    /// Desktop notification form, dialog based.</summary>
    public class Notification : Form
    {
        /// <summary>
        /// Open popups in the order they were shown, oldest first. Each newcomer pushes all earlier
        /// ones up, so earlier entries sit higher on screen. The list is static and shared by all
        /// instances.
        /// </summary>
        private static readonly List<Notification> OpenNotifications = new List<Notification>();

        /// <summary>
        /// False until Shown fires. While false, any activation hands the foreground back to
        /// _currentForegroundWindow.
        /// </summary>
        private bool _allowFocus;
        private readonly FormAnimator _animator;
        /// <summary>
        /// Window that had the foreground when the popup was made or Show was called. It is captured
        /// before the popup shows so it can be restored if the popup gets activated.
        /// </summary>
        private IntPtr _currentForegroundWindow;
        private readonly DesktopNotificationInformation _info;
        /// <summary>
        /// Shared by all instances. It is rebuilt lazily through dimensions after Load or Shown set
        /// it to null.
        /// </summary>
        private static Dimensions _dimensions;
        /// <summary>
        /// Cached layout from doCalculateInfos. It must be cleared whenever Width or Height
        /// changes, because FullRect and the column width depend on them.
        /// </summary>
        private CalculatedInfos _calculatedInfos;
        private HoverState _hoverState;
        private bool _isUrlHover;
        private bool _closeReported;
        private IContainer components;
        private System.Windows.Forms.Timer lifeTimer;
        private static Dimensions dimensions
        {
            get { return _dimensions ?? (_dimensions = new Dimensions()); }
        }


        public string UniqueID
        {
            get { return _info.UniqueID; }
        }

        /// <summary>Show a Desktop notification window.</summary>
        public Notification(DesktopNotificationInformation info, int duration, FormAnimator.AnimationMethod animation, FormAnimator.AnimationDirection direction)
        {
            // Required for Windows Form Designer support
            this.InitializeComponent();

            // Setup the lifetimer
            if (duration < 0)
                duration = Int32.MaxValue;
            else
                duration *= 1000; // Convert to miliseconds

            // Seconds become milliseconds, so a duration of 5 gives 5000. Any negative duration
            // gives Int32.MaxValue, so the popup in practice stays until it is clicked or closed.
            this.lifeTimer.Interval = duration;

            this._info = info;

            // Setup form display
            this.Text = this._info.Title;

            // Setup the animator
            this._animator = new FormAnimator(this, animation, direction, 500);

            // Setup double buffering
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.StandardDoubleClick | ControlStyles.StandardClick, false);
            this.SetStyle(ControlStyles.StandardClick, true);
            _currentForegroundWindow = NativeMethods.GetForegroundWindow();
            this.Enabled = true;
            this.Visible = true;
            this.SetStyle(ControlStyles.Selectable, false);
            this.TabStop = false;
            this.UpdateStyles();
        }

        /// <summary>Handle displaying the form.</summary>
        public new void Show()
        {
            // Remember the current foreground window
            _currentForegroundWindow = NativeMethods.GetForegroundWindow();
            base.Show();
        }

        /// <summary>Handle the <see cref="Form.Load"/> event.</summary>
        private void Notification_Load(object sender, EventArgs e)
        {
            // Both caches are dropped first so the layout is measured against the form's current
            // width; the height is then derived from that layout.
            _dimensions = null;
            _calculatedInfos = null;
            // Placement example: with a 1920x1040 working area, a 364-pixel width, a 110-pixel
            // height and outer padding of 10 on every side, the popup lands at (1546, 920). Each
            // older popup then moves up by 120, its height plus the top padding.
            this.Height = calculateHeight();

            // Set the form location
            this.Location = new Point(
                Screen.PrimaryScreen.WorkingArea.Right - this.Width - dimensions.FormOuterPadding.Right,
                Screen.PrimaryScreen.WorkingArea.Bottom - this.Height - dimensions.FormOuterPadding.Bottom);

            // Move other open messages up
            foreach (Notification notification in OpenNotifications)
                notification.Top -= this.Height + dimensions.FormOuterPadding.Top;

            // Added only after the loop, so the new popup is not shifted itself and ends up last
            // in the list.
            OpenNotifications.Add(this);

            // Start the timer and show the window
            this.lifeTimer.Start();
        }

        /// <summary>Disallow showing without focus.</summary>
        private void Notification_Activated(object sender, EventArgs e)
        {
            // Hack, no other known way to disable ShowWithoutActivation
            if (!_allowFocus)
                NativeMethods.SetForegroundWindow(this._currentForegroundWindow);
        }

        /// <summary>
        /// Repeats the cache reset and height calculation of Load now that the window is on screen.
        /// </summary>
        private void Notification_Shown(object sender, EventArgs e)
        {
            _dimensions = null;
            _calculatedInfos = null;
            this.Height = calculateHeight();

            // Allow focus now
            _allowFocus = true;

            // Disable scroll in when the window is fully shown
            this._animator.Duration = 0;
            this._animator.Direction = FormAnimator.AnimationDirection.Right;
        }

        /// <summary>
        /// Snapshot array of the UniqueIDs of all popups still in OpenNotifications, oldest first.
        /// </summary>
        internal static string[] GetAllShowingUniqueIDs()
        {
            return OpenNotifications.Select(o => o.UniqueID).ToArray();
        }

        private void Notification_FormClosed(object sender, FormClosedEventArgs e)
        {
           // This runs on every close, whatever started it, and reports only when doClose has not
           // reported a reason yet. With ProgramClosed, doClose only
           // notifies the caller and does not call Close again on a form that is already closing.
           if (!_closeReported)
               doClose(DesktopNotificationCloseReason.ProgramClosed);
            
            // Move down any Notification forms above this one
            foreach (Notification notification in OpenNotifications)
            {
                // Only entries before this one are older and therefore higher on screen. Those
                // after it are below and stay where they are.
                if (notification == this)
                    break;

                // Shift back by exactly the amount Load shifted them: this popup's height plus the
                // top outer padding.
                notification.Top += (this.Height + dimensions.FormOuterPadding.Top);
            }

            // Removed only after the loop, so the enumeration above runs over an unchanged list.
            OpenNotifications.Remove(this);
        }

        /// <summary>
        /// The timer is started once in Load, and its first tick closes the popup with reason
        /// Timer.
        /// </summary>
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

            // Fill the background
            using (var bgBrush = new SolidBrush(dimensions.BgColor))
            {
                // Only the invalidated area is filled, using the shared background colour over the
                // base fill.
                e.Graphics.FillRectangle(bgBrush, e.ClipRectangle);
            }
        }

        /// <summary>
        /// Layout rectangles in client coordinates. A section that is not shown keeps an empty
        /// rectangle, so its Bottom is 0 for calculateHeight and Contains never matches in hitTest.
        /// </summary>
        private class CalculatedInfos
        {
            /// <summary>
            /// Format flags shared by measuring and drawing. Title and footer are single-line with
            /// an ellipsis, and the body wraps at word breaks.
            /// </summary>
            public const TextFormatFlags TffTitle = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping;
            public const TextFormatFlags TffBody = TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping;
            public const TextFormatFlags TffFooter = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping;

            public Rectangle FullRect { get; set; }
            public Rectangle ImageRect { get; set; }

            public Rectangle TitleRect { get; set; }
            public Rectangle TextRect { get; set; }
            public Rectangle FooterRect { get; set; }

            public Rectangle CloseRect { get; set; }
        }

        /// <summary>
        /// Computed on first read and reused until Load or Shown clears _calculatedInfos.
        /// </summary>
        private CalculatedInfos calculatedInfos
        {
            get { return _calculatedInfos ?? (_calculatedInfos = doCalculateInfos()); }
        }

        /// <summary>
        /// Lays the sections out top to bottom in one text column. The optional image sits at the
        /// top-left padding corner with the text to its right. Title, body and footer are stacked,
        /// with gaps only between sections that are present.
        /// </summary>
        private CalculatedInfos doCalculateInfos()
        {
            CalculatedInfos result = new CalculatedInfos();

            // Example: a 364-pixel form with 10 pixels of padding on each side leaves 344. With
            // the image shown, a 32-pixel image plus an 8-pixel gap leaves 304.
            int textWidth = this.Width - dimensions.MainPadding.Horizontal;
            if (_info.ShowImage)
                textWidth -= OwnerDrawnResourcesHolder.InformationWhiteImage.Width + dimensions.DistanceImageToText;

            Point loc = new Point(dimensions.MainPadding.Left, dimensions.MainPadding.Top);
            result.FullRect = new Rectangle(0, 0, this.Width, this.Height);

            if (_info.ShowImage)
            {
                Image infoImage = OwnerDrawnResourcesHolder.InformationWhiteImage;
                result.ImageRect = new Rectangle(loc, infoImage.Size);
                loc = new Point(loc.X + infoImage.Width + dimensions.DistanceImageToText, loc.Y);
            }

            if (!string.IsNullOrWhiteSpace(_info.Title))
            {
                Size titleSize = TextRenderer.MeasureText(
                    _info.Title,
                    dimensions.TitleFontUnderline,
                    new Size(textWidth, 1000), TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping);
                // Each measurement is bounded to the column width and 1000 pixels of height. Only
                // the measured height is kept; the rectangle always spans the full column width.
                result.TitleRect = new Rectangle(loc.X, loc.Y, textWidth, titleSize.Height);
                loc = new Point(loc.X, loc.Y + titleSize.Height);
            }

            if (!string.IsNullOrWhiteSpace(_info.Text))
            {
                // The title-to-body gap is added only when a title sits above the body.
                if (!string.IsNullOrWhiteSpace(_info.Title))
                    loc = new Point(loc.X, loc.Y + dimensions.DistanceTitleToBody);

                Size textSize = TextRenderer.MeasureText(
                    _info.Text,
                    dimensions.BodyFontUnderline,
                    new Size(textWidth, 1000), CalculatedInfos.TffBody);
                result.TextRect = new Rectangle(loc.X, loc.Y, textWidth, textSize.Height);
                loc = new Point(loc.X, loc.Y + textSize.Height);
            }

            if (!string.IsNullOrWhiteSpace(_info.Footer))
            {
                // The footer gap depends on the nearest section above it: body-to-footer after a
                // body, title-to-body after a title alone, and none when the footer is the only
                // text.
                if (!string.IsNullOrWhiteSpace(_info.Text))
                {
                    loc = new Point(loc.X, loc.Y + dimensions.DistanceBodyToFooter);
                }
                else if (!string.IsNullOrWhiteSpace(_info.Title))
                {
                    loc = new Point(loc.X, loc.Y + dimensions.DistanceTitleToBody);
                }

                Size footerSize = TextRenderer.MeasureText(_info.Footer, dimensions.FooterFont, new Size(textWidth, 1000), CalculatedInfos.TffFooter);
                result.FooterRect = new Rectangle(loc.X, loc.Y, textWidth, footerSize.Height);
            }


            if (_info.ShowCloseButton)
            {
                // The close button is anchored top-right by ClosePadding, independent of the text
                // column, so it may overlap the title rectangle. This is why hitTest checks it
                // first.
                result.CloseRect = new Rectangle(
                    this.Width - dimensions.ClosePadding.Right - OwnerDrawnResourcesHolder.CloseNormal.Width, dimensions.ClosePadding.Top,
                    OwnerDrawnResourcesHolder.CloseNormal.Width, OwnerDrawnResourcesHolder.CloseNormal.Height);
            }

            return result;
        }

        private int calculateHeight()
        {
            // The height is the lowest section bottom plus the bottom padding. MainPadding.Top is
            // in the list so that a popup with no section is still Top plus Bottom high, and the
            // close button is not counted. Example: top padding 10, title bottom 30, body bottom
            // 80, footer bottom 100, image bottom 42 and bottom padding 10 give 110.
            return new int[] { dimensions.MainPadding.Top, calculatedInfos.FooterRect.Bottom, calculatedInfos.TextRect.Bottom, calculatedInfos.TitleRect.Bottom, calculatedInfos.ImageRect.Bottom }.Max()
                + dimensions.MainPadding.Bottom;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;


            if (_info.ShowImage)
            {
                Image infoImage = OwnerDrawnResourcesHolder.InformationWhiteImage;
                g.DrawImage(infoImage,
                    calculatedInfos.ImageRect,
                    new Rectangle(0, 0, infoImage.Width, infoImage.Height),
                    GraphicsUnit.Pixel);
            }


            if (!string.IsNullOrWhiteSpace(_info.Title))
            {
                // Title and body switch to their underlined fonts together while the pointer is
                // over the content of a popup that has a link.
                TextRenderer.DrawText(g, _info.Title,
                    (this.hasUrl() && this.isUrlHover())
                        ? dimensions.TitleFontUnderline
                        : dimensions.TitleFont,
                    calculatedInfos.TitleRect,
                    dimensions.TitleColor,
                    TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping);
            }

            if (!string.IsNullOrWhiteSpace(_info.Text))
            {
                TextRenderer.DrawText(g, _info.Text,
                    (this.hasUrl() && this.isUrlHover()) 
                    ? dimensions.BodyFontUnderline 
                    : dimensions.BodyFont,
                    calculatedInfos.TextRect,
                    dimensions.BodyColor,
                   TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping);
            }

            if (!string.IsNullOrWhiteSpace(_info.Footer))
            {
                TextRenderer.DrawText(g, _info.Footer,
                    dimensions.FooterFont,
                    calculatedInfos.FooterRect,
                    dimensions.FooterColor,
                   TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping);
            }

            // The close button is drawn only while the pointer is over the popup, using the hover
            // image when the pointer is directly on it.
            if (_info.ShowCloseButton && _hoverState != HoverState.Outside)
            {
                Image closeImage = (_hoverState == HoverState.OverCloseButton)
                                        ? OwnerDrawnResourcesHolder.CloseHover
                                        : OwnerDrawnResourcesHolder.CloseNormal;
                g.DrawImage(closeImage,
                    calculatedInfos.CloseRect,
                    new Rectangle(0, 0, closeImage.Width, closeImage.Height),
                    GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// A link exists when there is a URL string or a click callback. Either one makes the
        /// content clickable.
        /// </summary>
        private bool hasUrl()
        {
            return !string.IsNullOrEmpty(_info.Url) || _info.UrlClickAction != null;
        }

        private bool isUrlHover()
        {
            return _isUrlHover;
        }

        private enum HoverState
        {
            Outside,
            OverWindow,
            OverImage,
            OverTitle,
            OverText,
            OverFooter,
            OverCloseButton,
        }

        /// <summary>
        /// Order matters where rectangles overlap: the close button wins over the title. Any point
        /// on the form outside every section counts as OverWindow.
        /// </summary>
        private HoverState hitTest(Point clientLocation)
        {
            if (calculatedInfos.CloseRect.Contains(clientLocation))
                return HoverState.OverCloseButton;

            if (calculatedInfos.ImageRect.Contains(clientLocation))
                return HoverState.OverImage;

            if (calculatedInfos.TitleRect.Contains(clientLocation))
                return HoverState.OverTitle;

            if (calculatedInfos.TextRect.Contains(clientLocation))
                return HoverState.OverText;

            if (calculatedInfos.FooterRect.Contains(clientLocation))
                return HoverState.OverFooter;

            if (calculatedInfos.FullRect.Contains(clientLocation))
                return HoverState.OverWindow;


            return HoverState.Outside;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            HoverState hitTestResult = this.hitTest(new Point(e.X, e.Y));

            // Cursor and repaint are updated only when the hit-test result changes, not on every
            // mouse move.
            if (this._hoverState != hitTestResult)
            {
                this._hoverState = hitTestResult;
                this.handleMouseCursor();
                this.redrawAll();
            }
        }

        /// <summary>
        /// Needed because OnMouseMove stops arriving once the pointer leaves. This hides the close
        /// button and removes the underline.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (this._hoverState != HoverState.Outside)
            {
                this._hoverState = HoverState.Outside;
                this.handleMouseCursor();
                this.redrawAll();
            }
        }

        private void handleMouseCursor()
        {
            switch (this._hoverState)
            {
                case HoverState.Outside:
                    this.Cursor = Cursors.Default;
                    this._isUrlHover = false;
                    break;

                case HoverState.OverWindow:
                case HoverState.OverImage:
                case HoverState.OverTitle:
                case HoverState.OverText:
                case HoverState.OverFooter:
                    this.Cursor = this.hasUrl() ? Cursors.Hand : Cursors.Default;
                    // _isUrlHover is set for every content area, even without a link. OnPaint also
                    // checks hasUrl, so underlining still needs a link.
                    this._isUrlHover = true;
                    break;


                case HoverState.OverCloseButton:
                    this.Cursor = Cursors.Hand;
                    this._isUrlHover = false;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("_hoverState", _hoverState, null);
            }
        }

        /// <summary>
        /// Acts on the hover state from the last mouse move, not on the click position.
        /// </summary>
        private void handleClick()
        {
            switch (this._hoverState)
            {
                case HoverState.Outside:
                    // do nothing
                    break;

                case HoverState.OverWindow:
                case HoverState.OverImage:
                case HoverState.OverTitle:
                case HoverState.OverText:
                case HoverState.OverFooter:
                    if (this.hasUrl())
                    {
                        this.startUrl();
                    }
                    else
                    {
                        // Without a link, a click on the content closes the popup only when it has
                        // no close button. When it has one, the user must use the button.
                        if (this._info.ShowCloseButton)
                            break;

                        this.doClose(DesktopNotificationCloseReason.UserClickedOnNonLinkText);
                    }
                    break;


                case HoverState.OverCloseButton:
                    this.doClose(DesktopNotificationCloseReason.UserClickedOnCloseButton);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("_hoverState", this._hoverState, null);
            }
        }

        /// <summary>
        /// The callback runs first, then the host's shell execution opens the trimmed URL with its
        /// associated handler, and the popup closes with UserClickedOnLink after both.
        /// </summary>
        private void startUrl()
        {
            this._info.UrlClickAction?.Invoke(this._info);

            if (!string.IsNullOrWhiteSpace(this._info.Url))
                AppHost.TaskBarBuddyHost.Current.ShellExecute(this._info.Url.Trim());

            this.doClose(DesktopNotificationCloseReason.UserClickedOnLink);
        }

        private void doClose(DesktopNotificationCloseReason closeReason)
        {
            _closeReported = true;
            try
            {
                // An exception from the caller's CloseAction is logged as a warning and swallowed,
                // so the popup still closes.
                _info.CloseAction?.Invoke(this._info, closeReason);
            }
            catch (Exception ex)
            { 
                LogCentral.Current.Warn(ex, "Ignoring error while closing desktop notification window.");
            }

            // ProgramClosed comes from the FormClosed handler, where the form is already closing,
            // so Close is skipped only in that case.
            if (closeReason != DesktopNotificationCloseReason.ProgramClosed)
                this.Close();
        }

        /// <summary>
        /// Invalidates the whole form, because a hover change can alter the title and body fonts as
        /// well as the close button.
        /// </summary>
        private void redrawAll()
        {
            this.Invalidate();
        }

        /// <summary>Clean up any resources used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>Setup the forms controls and properties.</summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Notification));
            this.lifeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lifeTimer
            // 
            this.lifeTimer.Tick += this.lifeTimer_Tick;
            // 
            // Notification
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(60, 62, 66);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new Size(364, 120);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Notification";
            this.Padding = new Padding(24);
            this.ShowInTaskbar = false;
            this.Text = "TITLE";
            this.TopMost = true;
            this.Activated += this.Notification_Activated;
            this.FormClosed += this.Notification_FormClosed;
            this.Load += this.Notification_Load;
            this.Shown += this.Notification_Shown;
            this.Click += this.Notification_Click;
            this.ResumeLayout(false);
        }
    }
}
