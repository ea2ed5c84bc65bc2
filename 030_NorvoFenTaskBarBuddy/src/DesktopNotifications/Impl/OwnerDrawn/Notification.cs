/*
 * Shows one owner-drawn pop-up notice in the lower right of the primary screen's working area and
 * keeps all open notices stacked through a shared static list. On load the notice measures its
 * content to set its height, places itself at the bottom and pushes every older notice up; on
 * close, the older notices above it drop back down. A timer started on load closes it when it
 * expires. Mouse moves update a hover state that drives the cursor, the underlining and the close
 * button, and a click acts on that state. Closing paths report a reason to the caller's close
 * action through doClose.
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
  public class Notification : Form
  {
    /// <summary>
    /// Open notices in load order, oldest first, so earlier entries sit higher on screen; both Load
    /// and FormClosed shift positions by walking this list.
    /// </summary>
    private static readonly List<Notification> OpenNotifications = new List<Notification>();

    private bool _allowFocus;
    private bool _closeReported;
    private readonly FormAnimator _animator;
    /// <summary>
    /// Window that had the foreground when the notice was made or Show was called; Activated hands
    /// focus back to it until the notice has finished showing.
    /// </summary>
    private IntPtr _currentForegroundWindow;
    private readonly DesktopNotificationInformation _info;
    /// <summary>
    /// Shared by all notices and created on first use through the property below; Load and Shown
    /// set it to null so a fresh instance is built.
    /// </summary>
    private static Dimensions _dimensions;

    private static Dimensions dimensions
    {
      get { return _dimensions ?? (_dimensions = new Dimensions()); }
    }

    public string UniqueID { get { return _info.UniqueID; } }

    public Notification(DesktopNotificationInformation info, int duration, FormAnimator.AnimationMethod animation, FormAnimator.AnimationDirection direction)
    {
      InitializeComponent();

      // Duration is in seconds, so 5 becomes 5000 ms; any negative value becomes int.MaxValue ms,
      // roughly 24.8 days, so the notice in effect stays until clicked or closed.
      if (duration < 0)
        duration = int.MaxValue;
      else
        duration = duration * 1000;

      this.lifeTimer.Interval = duration;

      _info = info;
      Text = _info.Title;

      _animator = new FormAnimator(this, animation, direction, 500);
      DoubleBuffered = true;
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.UserPaint, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      SetStyle(ControlStyles.StandardDoubleClick, false);
      SetStyle(ControlStyles.StandardClick, true);
      _currentForegroundWindow = NativeMethods.GetForegroundWindow();
      Enabled = true;
      Visible = true;
      SetStyle(ControlStyles.Selectable, false);
      TabStop = false;
      UpdateStyles();
    }

    /// <summary>
    /// This hides rather than overrides Form.Show, so the foreground window is captured again only
    /// when called through a Notification reference; a call through a Form reference keeps the one
    /// the constructor took.
    /// </summary>
    public new void Show()
    {
      _currentForegroundWindow = NativeMethods.GetForegroundWindow();
      base.Show();
    }

    private void Notification_Load(object sender, EventArgs e)
    {
      // Clears both caches so the layout is measured with the form's current width before the
      // height is taken from it.
      _dimensions = null;
      _calculatedInfos = null;
      Height = calculateHeight();

      // Bottom right of the primary working area, inset by FormOuterPadding: with a 1920 by 1040
      // working area, width 364 and height 120, X = 1920 - 364 - 16 = 1540 and Y = 1040 - 120 - 12
      // = 908.
      Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width - dimensions.FormOuterPadding.Right, Screen.PrimaryScreen.WorkingArea.Bottom - Height - dimensions.FormOuterPadding.Bottom);
      // Each older notice moves up by this notice's height plus the 8 px top gap, making room
      // below them.
      foreach (Notification openNotification in OpenNotifications)
        openNotification.Top -= Height + dimensions.FormOuterPadding.Top;

      OpenNotifications.Add(this);
      lifeTimer.Start();
    }

    private void Notification_Activated(object sender, EventArgs e)
    {
      // Until Shown sets _allowFocus, any activation gives the foreground back to the window
      // captured in Show, so the pop-up doesn't take focus from it.
      if (!_allowFocus)
        NativeMethods.SetForegroundWindow(_currentForegroundWindow);
    }

    private void Notification_Shown(object sender, EventArgs e)
    {
      // Measures and sizes again once the form is on screen, then lets later activations keep
      // focus.
      _dimensions = null;
      _calculatedInfos = null;
      Height = calculateHeight();

      _allowFocus = true;
      _animator.Duration = 0; // Reset animation time
      _animator.Direction = FormAnimator.AnimationDirection.Right;
    }

    internal static string[] GetAllShowingUniqueIDs()
    {
      return OpenNotifications.Select((o) => o.UniqueID).ToArray();
    }

    private void Notification_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (!_closeReported)
        doClose(DesktopNotificationCloseReason.ProgramClosed);

      // Only notices loaded earlier, which sit above this one, move down by its height plus the
      // gap; the loop stops at this notice, so newer ones below keep their place.
      foreach (Notification openNotification in OpenNotifications)
      {
        if (openNotification == this)
          break;

        openNotification.Top += Height + dimensions.FormOuterPadding.Top;
      }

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

      // Paints the damaged area with BgColor after the base background paint.
      using (SolidBrush brush = new SolidBrush(dimensions.BgColor))
        e.Graphics.FillRectangle(brush, e.ClipRectangle);
    }

    private CalculatedInfos _calculatedInfos;

    private CalculatedInfos calculatedInfos
    {
      // Built on first use and rebuilt only after Load or Shown sets the cache back to null.
      get { return _calculatedInfos ?? (_calculatedInfos = doCalculateInfos()); }
    }

    private sealed class CalculatedInfos
    {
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

    private CalculatedInfos doCalculateInfos()
    {
      CalculatedInfos ret = new CalculatedInfos();

      // Text column width is the form width minus 24 px padding on each side, minus the image and
      // its gap when shown; at width 364 without an image that is 316.
      int maxWidth = Width - dimensions.MainPadding.Horizontal;
      if (_info.ShowImage)
        maxWidth -= OwnerDrawnResourcesHolder.InformationWhiteImage.Width + dimensions.DistanceImageToText;

      Point pos = new Point(dimensions.MainPadding.Left, dimensions.MainPadding.Top);

      ret.FullRect = new Rectangle(0, 0, Width, Height);

      if (_info.ShowImage)
      {
        Image image = OwnerDrawnResourcesHolder.InformationWhiteImage;
        ret.ImageRect = new Rectangle(pos, image.Size);
        pos = new Point(pos.X + image.Width + dimensions.DistanceImageToText, pos.Y);
      }

      // Title and body are measured with their underlined fonts, so hover underlining never needs
      // more room than measured; 1000 only caps the measured height.
      if (!string.IsNullOrWhiteSpace(_info.Title))
      {
        Size titleSize = TextRenderer.MeasureText(_info.Title, dimensions.TitleFontUnderline, new Size(maxWidth, 1000), CalculatedInfos.TffTitle);
        ret.TitleRect = new Rectangle(pos.X, pos.Y, maxWidth, titleSize.Height);
        pos = new Point(pos.X, pos.Y + titleSize.Height);
      }

      if (!string.IsNullOrWhiteSpace(_info.Text))
      {
        if (!string.IsNullOrWhiteSpace(_info.Title))
          pos = new Point(pos.X, pos.Y + dimensions.DistanceTitleToBody);
        Size textSize = TextRenderer.MeasureText(_info.Text, dimensions.BodyFontUnderline, new Size(maxWidth, 1000), CalculatedInfos.TffBody);
        ret.TextRect = new Rectangle(pos.X, pos.Y, maxWidth, textSize.Height);
        pos = new Point(pos.X, pos.Y + textSize.Height);
      }

      // The gap above the footer depends on what sits above it: body-to-footer after text,
      // title-to-body after a title only, none when the footer stands alone.
      if (!string.IsNullOrWhiteSpace(_info.Footer))
      {
        if (!string.IsNullOrWhiteSpace(_info.Text))
          pos = new Point(pos.X, pos.Y + dimensions.DistanceBodyToFooter);
        else if (!string.IsNullOrWhiteSpace(_info.Title))
          pos = new Point(pos.X, pos.Y + dimensions.DistanceTitleToBody);

        Size footerSize = TextRenderer.MeasureText(_info.Footer, dimensions.FooterFont, new Size(maxWidth, 1000), CalculatedInfos.TffFooter);
        ret.FooterRect = new Rectangle(pos.X, pos.Y, maxWidth, footerSize.Height);
        // No need for other positions
      }

      // The close button sits 12 px in from the top and right edges and doesn't count towards the
      // height.
      if (_info.ShowCloseButton)
      {
        int top = dimensions.ClosePadding.Top;
        ret.CloseRect = new Rectangle(Width - dimensions.ClosePadding.Right - OwnerDrawnResourcesHolder.CloseNormal.Width, top, OwnerDrawnResourcesHolder.CloseNormal.Width, OwnerDrawnResourcesHolder.CloseNormal.Height);
      }

      return ret;
    }

    private int calculateHeight()
    {
      // Height is the lowest bottom edge plus bottom padding; missing parts keep an empty
      // rectangle whose Bottom is 0, and MainPadding.Top keeps the minimum at 48. Without an
      // image: a title 20 high at y 24 ends at 44, text 40 high after an 8 gap ends at 92, a
      // footer 15 high after an 8 gap ends at 115, so the height is 115 + 24 = 139.
      int res = new[] { dimensions.MainPadding.Top, calculatedInfos.FooterRect.Bottom, calculatedInfos.TextRect.Bottom, calculatedInfos.TitleRect.Bottom, calculatedInfos.ImageRect.Bottom }.Max();
      return res + dimensions.MainPadding.Bottom;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      if (_info.ShowImage)
      {
        Image image = OwnerDrawnResourcesHolder.InformationWhiteImage;
        e.Graphics.DrawImage(image, calculatedInfos.ImageRect, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
      }

      // Title and body are underlined only while the notice has a URL or click action and the
      // pointer is over its content.
      if (!string.IsNullOrWhiteSpace(_info.Title))
        TextRenderer.DrawText(e.Graphics, _info.Title, hasUrl() && isUrlHover() ? dimensions.TitleFontUnderline : dimensions.TitleFont, calculatedInfos.TitleRect, dimensions.TitleColor, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping);

      if (!string.IsNullOrWhiteSpace(_info.Text))
        TextRenderer.DrawText(e.Graphics, _info.Text, hasUrl() && isUrlHover() ? dimensions.BodyFontUnderline : dimensions.BodyFont, calculatedInfos.TextRect, dimensions.BodyColor, TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak | TextFormatFlags.PreserveGraphicsClipping);

      if (!string.IsNullOrWhiteSpace(_info.Footer))
        TextRenderer.DrawText(e.Graphics, _info.Footer, dimensions.FooterFont, calculatedInfos.FooterRect, dimensions.FooterColor, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping);

      // The close button appears only while the pointer is over the notice, with the hover image
      // when it is over the button itself.
      if (_info.ShowCloseButton && _hoverState != HoverState.Outside)
      {
        Image image = _hoverState == HoverState.OverCloseButton ? OwnerDrawnResourcesHolder.CloseHover : OwnerDrawnResourcesHolder.CloseNormal;
        e.Graphics.DrawImage(image, calculatedInfos.CloseRect, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
      }
    }

    private bool hasUrl()
    {
      // A click action alone counts as a link even without a URL.
      return !string.IsNullOrEmpty(_info.Url) || _info.UrlClickAction != null;
    }

    private bool _isUrlHover;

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

    private HoverState _hoverState = HoverState.Outside;

    /// <summary>
    /// The close button is checked first so it wins where it overlaps the title; hidden parts keep
    /// empty rectangles that contain no point, and any other point inside the form counts as
    /// OverWindow.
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
      HoverState newHoverState = hitTest(new Point(e.X, e.Y));

      // Cursor and repaint change only when the hover state changes, not on every move.
      if (_hoverState != newHoverState)
      {
        _hoverState = newHoverState;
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
          // _isUrlHover turns true over any content even without a link, which is why OnPaint also
          // checks hasUrl before underlining.
          Cursor = hasUrl() ? Cursors.Hand : Cursors.Default;
          _isUrlHover = true;
          break;
        case HoverState.OverCloseButton:
          Cursor = Cursors.Hand;
          _isUrlHover = false;
          break;
        default:
          throw new ArgumentOutOfRangeException("_hoverState", _hoverState, null);
      }
    }

    private void handleClick()
    {
      // Acts on the hover state left by the last mouse move, not on the click position itself.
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
            // Clicking plain text closes the notice only when there is no close button; with one,
            // such clicks do nothing.
            if(!_info.ShowCloseButton)
              doClose(DesktopNotificationCloseReason.UserClickedOnNonLinkText);
          }
          break;
        case HoverState.OverCloseButton:
          doClose(DesktopNotificationCloseReason.UserClickedOnCloseButton);
          break;
        default:
          throw new ArgumentOutOfRangeException("_hoverState", _hoverState, null);
      }
    }

    private void startUrl()
    {
      // The click action runs before the trimmed URL is opened; an exception from either leaves
      // this method before the notice closes.
      _info.UrlClickAction?.Invoke(_info);
      if (!string.IsNullOrEmpty(_info.Url?.Trim()))
      {
        Process.Start(_info.Url.Trim());
      }

      doClose(DesktopNotificationCloseReason.UserClickedOnLink);
    }

    private void doClose(DesktopNotificationCloseReason closeReason)
    {
      _closeReported = true;
      try
      {
        // Errors from the caller's close action are logged and swallowed, so the notice still
        // closes.
        _info.CloseAction?.Invoke(_info, closeReason);
      }
      catch (Exception ex)
      {
        LogCentral.Current.Warn(ex, "Ignoring error while closing desktop notification window.");
      }

      // This reason comes from the FormClosed handler, where the form is already closed, so Close
      // is not called again.
      if (closeReason == DesktopNotificationCloseReason.ProgramClosed)
        return;

      Close();
    }

    private void redrawAll()
    {
      Invalidate();
    }

    private System.Windows.Forms.Timer lifeTimer;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Notification));
      this.lifeTimer = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // lifeTimer
      // 
      this.lifeTimer.Tick += new System.EventHandler(this.lifeTimer_Tick);
      // 
      // Notification
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(60, 62, 66);
      this.BackgroundImageLayout = ImageLayout.Stretch;
      this.ClientSize = new System.Drawing.Size(364, 120);
      this.ControlBox = false;
      this.DoubleBuffered = true;
      this.FormBorderStyle = FormBorderStyle.None;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Notification";
      this.Padding = new System.Windows.Forms.Padding(24);
      this.ShowInTaskbar = false;
      this.Text = "TITLE";
      this.TopMost = true;
      this.Activated += new System.EventHandler(this.Notification_Activated);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Notification_FormClosed);
      this.Load += new System.EventHandler(this.Notification_Load);
      this.Shown += new System.EventHandler(this.Notification_Shown);
      this.Click += new System.EventHandler(this.Notification_Click);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
