/*
 * Paints a gradient preview from sorted stop marks, with an edit button and an optional delete
 * button drawn over its right end while the cursor is over the control. Paint, click and tooltip
 * logic all rely on one hit test of the current cursor position. That hit test decides the
 * highlights, the border colour and whether a left click raises WantEdit or WantDelete. Tooltips
 * are delayed: cursor moves restart a timer, and its elapsed handler switches back to the UI
 * thread. It shows the hint only if the cursor is still over the same area. Leaving the control or
 * form, or raising either event, cancels any pending hint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Frontend;
using EltaTor.WinForms.Common;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientEnterSingleLine
{

   [DesignerAttribute(typeof(MySingleLineInputCustomerDesigner))]
   public class GradientEnterSingleLineControl : Panel
   {

      /// <summary>
      /// Stays null until AddStopMarks is called; drawing then passes null to the gradient helper.
      /// </summary>
      private List<GradientStopMark> _infos;
      private Color _backgroundColor;

      // ReSharper disable once CommentTypo
      [DescriptionAttribute("Wird ausgelöst, wenn Benutzer den Verlauf bearbeiten möchte.")]
      // ReSharper disable once CommentTypo
      // ReSharper disable once EventNeverSubscribedTo.Global
      public event EventHandler WantEdit;

      // ReSharper disable once CommentTypo
      [DescriptionAttribute("Wird ausgelöst, wenn Benutzer den Verlauf löschen möchte.")]
      // ReSharper disable once CommentTypo
      // ReSharper disable once EventNeverSubscribedTo.Global
      public event EventHandler WantDelete;

      #region Constructor, Dispose

      /// <summary>
      /// Paint styles and tooltip objects are set up only outside design mode, while Height and
      /// BackColor apply in both modes.
      /// </summary>
      public GradientEnterSingleLineControl()
      {
         if (!DesignModeHelper.IsDesignMode)
         {
            DoubleBuffered = true;
            // ReSharper disable BitwiseOperatorOnEnumWithoutFlags
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // With standard double-click off, WinForms raises a click for each press, so a quick
            // second click is handled again rather than as a double click.
            SetStyle(ControlStyles.StandardDoubleClick, false);
            SetStyle(ControlStyles.StandardClick, true);
            SetStyle(ControlStyles.Selectable, true);
            // ReSharper restore BitwiseOperatorOnEnumWithoutFlags
            UpdateStyles();

            Enabled = true;
            Visible = true;
            TabStop = true;
            Cursor = Cursors.Hand;

            // Tooltip objects exist only when this runs, which is why Dispose and hideAllToolTips
            // check them for null.
            initiToolTipStuff();
         }

         // ReSharper disable once VirtualMemberCallInConstructor
         Height = 30;
         // ReSharper disable once VirtualMemberCallInConstructor
         BackColor = SkinHelper.DialogBackgroundColor;
      }

      /// <summary>
      /// The timer's Elapsed handler is detached and the field nulled before disposal, so a late
      /// tick finds a null timer and returns early.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (_mouseMoveTimer != null)
            {
               _mouseMoveTimer.Stop();
               _mouseMoveTimer.Elapsed -= mouseMoveTimer_Elapsed;
               _mouseMoveTimer.Dispose();
               _mouseMoveTimer = null;
            }
            if (_toolTipController != null)
            {
               _toolTipController.Dispose();
               _toolTipController = null;
            }
         }
         base.Dispose(disposing);
      }

      #endregion

      #region ForeColor, Connect

      /// <summary>
      /// Set once the form's Leave handler is attached, so repeated visibility changes never attach
      /// it twice.
      /// </summary>
      private bool _connected;

      protected override void OnVisibleChanged(EventArgs e)
      {
         base.OnVisibleChanged(e);
         connectEvents();
      }

      /// <summary>
      /// FindForm returns null until the control is parented to a form, so attaching is retried on
      /// each visibility change until it succeeds.
      /// </summary>
      private void connectEvents()
      {
         if (!_connected)
         {
            Form form = FindForm();
            if (form != null)
            {
               _connected = true;
               form.Leave += form_Leave;
            }
         }
      }

      private void form_Leave(object sender, EventArgs e)
      {
         toolTipHandleFormLeave();
      }

      /// <summary>
      /// Tooltips are hidden first so a pending or shown hint does not stay over whatever the
      /// handler opens; Invalidate then repaints the hover state.
      /// </summary>
      private void notifyWantEdit()
      {
         hideAllToolTips();
         // ReSharper disable once UseNullPropagation
         if (WantEdit != null)
         {
            WantEdit(this, EventArgs.Empty);
         }
         Invalidate();
      }

      protected override void OnLeave(EventArgs e)
      {
         base.OnLeave(e);
         hideAllToolTips();
      }

      private void notifyWantDelete()
      {
         hideAllToolTips();
         // ReSharper disable once UseNullPropagation
         if (WantDelete != null)
         {
            WantDelete(this, EventArgs.Empty);
         }
         Invalidate();
      }

      #endregion

      #region OnPaint

      #region Member

      private bool _deleteButtonVisible = true;

      #endregion

      #region Const

      protected override Padding DefaultMargin
      {
         get { return MyTextEdit.DefMargin; }
      }

      /// <summary>
      /// The getter always reports a 30-pixel height and a width up to 16384, whatever the setter
      /// stored, so the control's height stays fixed.
      /// </summary>
      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override Size MaximumSize
      {
         get { return new Size(16384, 30); }
         set { base.MaximumSize = value; }
      }

      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public override Size MinimumSize
      {
         get { return new Size(10, 30); }
         set { base.MinimumSize = value; }
      }

      #endregion

      /// <summary>
      /// The drawing order matters: gradient first, then the translucent button strip, then the
      /// icons, and the border last so it sits on top. One hit test serves all four steps.
      /// </summary>
      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);

         if (DesignModeHelper.IsDesignMode)
         {
            doDrawDesignModePlaceholders(e.Graphics);
            return;
         }

         HitLocation hit = doHitTest();
         doDrawGradient(e.Graphics, hit);
         doDrawButtonsBackground(e.Graphics, hit);
         doDrawButtons(e.Graphics, hit);
         doDrawBorder(e.Graphics, hit);
      }

      #endregion

      #region MouseMove

      /// <summary>
      /// Hover highlights come from the hit test made during painting, so every move forces a
      /// repaint.
      /// </summary>
      protected override void OnMouseMove(MouseEventArgs e)
      {
         base.OnMouseMove(e);
         showHideToolTips();
         Invalidate();
      }

      protected override void OnMouseLeave(EventArgs e)
      {
         base.OnMouseLeave(e);
         showHideToolTips();
         Invalidate();
      }

      #endregion

      #region Mouse Click

      protected override void OnMouseClick(MouseEventArgs e)
      {
         base.OnMouseClick(e);

         // Only left clicks act; clicking the gradient area itself falls through to the edit case.
         if (e.Button.HasFlag(MouseButtons.Left))
         {
            switch (doHitTest())
            {
               case HitLocation.OutsideControl:
                  break;
               case HitLocation.Inside:
                  // link anklicken ist kein spezieller Button
               case HitLocation.ButtonEdit:
                  notifyWantEdit();
                  break;
               case HitLocation.ButtonDelete:
                  notifyWantDelete();
                  break;
               default:
                  throw new ArgumentOutOfRangeException();
            }
         }
      }

      #endregion

      #region Properties

      [DefaultValue(true)]
      public bool DeleteButtonVisible
      {
         get { return _deleteButtonVisible; }
         set
         {
            _deleteButtonVisible = value;
            Invalidate();
         }
      }

      /// <summary>
      /// Replaces any earlier marks with a list sorted by PercentagePosition. A null sequence
      /// throws from ToList. No Invalidate is called here, so the new gradient shows on the next
      /// paint.
      /// </summary>
      public void AddStopMarks(IEnumerable<GradientStopMark> infos, Color backgroundColor)
      {
         _infos = infos.ToList();
         _infos.Sort((x, y) => x.PercentagePosition.CompareTo(y.PercentagePosition));
         _backgroundColor = backgroundColor;
      }

      #endregion

      #region Helper

      private void doDrawDesignModePlaceholders(Graphics graphics)
      {
         // Design mode shows only a dashed outline inset by Padding plus one more pixel.
         using (HatchBrush brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
         using (Pen pen = new Pen(brush))
         {
            Rectangle goldenRect = new Rectangle(ClientRectangle.Left + Padding.Left, ClientRectangle.Top + Padding.Top,
               ClientRectangle.Width - Padding.Horizontal, ClientRectangle.Height - Padding.Vertical);
            goldenRect.Inflate(-1, -1);
            graphics.DrawRectangle(pen, goldenRect);
         }
      }

      private void doDrawGradient(Graphics graphics, HitLocation hit)
      {
         GradientDrawingHelper.DrawGradient(graphics, ClientRectangle, _infos == null ? null : _infos.ToArray(), _backgroundColor);
      }

      /// <summary>
      /// Behind the buttons a half-transparent white strip is filled. It runs from one button
      /// distance left of the edit icon to the right edge and only appears while the cursor is
      /// inside.
      /// </summary>
      private void doDrawButtonsBackground(Graphics graphics, HitLocation hit)
      {
         if (hit == HitLocation.OutsideControl)
            return;

         int left = getEditButtonRect(false).Left - getButtonDistance();
         Rectangle size = new Rectangle(left, 0, Width - left, Height);
         Brush brush = SkinHelper.GetUntranslatedBrush(Color.FromArgb(128, Color.White));
         graphics.FillRectangle(brush, size);
      }

      private void doDrawButtons(Graphics graphics, HitLocation hit)
      {
         if (hit == HitLocation.OutsideControl)
            return;

         Image editButton = SkinningResourcesHolder.X57;
         Rectangle editButtonRect = getEditButtonRect(false);
         // The edit icon takes the selected colour only while the cursor is over its hit area.
         ImageAttributes savedAttributes = ImageColorizer.GetColoredAttributes(hit == HitLocation.ButtonEdit
            ? SkinHelper.IconSelectedColor
            : SkinHelper.IconNormalColor);
         graphics.DrawImage(editButton, editButtonRect, 0, 0, editButton.Width, editButton.Height, GraphicsUnit.Pixel, savedAttributes);

         if (_deleteButtonVisible)
         {
            Image deleteButton = SkinningResourcesHolder.X58;
            Rectangle deleteButtonRect = getDeleteButtonRect(false);
            ImageAttributes savedAttributes2 = ImageColorizer.GetColoredAttributes(hit == HitLocation.ButtonDelete
               ? SkinHelper.IconSelectedColor
               : SkinHelper.IconNormalColor);
            graphics.DrawImage(deleteButton, deleteButtonRect, 0, 0, deleteButton.Width, deleteButton.Height, GraphicsUnit.Pixel, savedAttributes2);
         }
      }

      private void doDrawBorder(Graphics graphics, HitLocation hit)
      {
         Color borderColor = hit == HitLocation.OutsideControl
            ? SkinHelper.DialogTextBoxNormalBorderColor
            : SkinHelper.DialogTextBoxHoverBorderColor;
         Rectangle rect = new Rectangle(ClientRectangle.Left, ClientRectangle.Top,
            ClientRectangle.Width - 1, ClientRectangle.Height - 1);
         graphics.DrawRectangle(SkinHelper.GetUntranslatedPen(borderColor), rect);
      }

      /// <summary>
      /// This margin centres the edit image vertically, computed from its width, for example (30 -
      /// 16) / 2 = 7 for a 16-pixel image.
      /// </summary>
      private int getButtonDistance()
      {
         Image left = SkinningResourcesHolder.X57;
         return (Height - left.Width)/2;
      }

      /// <summary>
      /// With the delete button shown, the edit icon sits one image and two margins left of the
      /// delete slot. For example, Width 200, margin 7 and image width 16 give x = 200 - 7 - 16 - 7
      /// - 16 = 154. With it hidden, the edit icon takes the delete slot at the far right.
      /// </summary>
      private Rectangle getEditButtonRect(bool forHitTesting)
      {
         if (_deleteButtonVisible)
         {
            Image image = SkinningResourcesHolder.X57;
            int distance = getButtonDistance();
            Point location = new Point(Width - distance - image.Width - distance - image.Width,
               (Height - image.Width)/2);
            Rectangle rect = new Rectangle(location, image.Size);
            return forHitTesting ? makeHitTestButtonRect(rect) : rect;
         }

         return coreGetDeleteButtonRect(forHitTesting);
      }

      private Rectangle getDeleteButtonRect(bool forHitTesting)
      {
         return _deleteButtonVisible ? coreGetDeleteButtonRect(forHitTesting) : Rectangle.Empty;
      }

      /// <summary>
      /// Right-aligned with one margin to the edge, for example x = 200 - 7 - 16 = 177 for Width
      /// 200 and a 16-pixel image; size and margin come from the delete image.
      /// </summary>
      private Rectangle coreGetDeleteButtonRect(bool forHitTesting)
      {
         Image image = SkinningResourcesHolder.X58;
         int distance = (Height - image.Width)/2;
         Point location = new Point(Width - distance - image.Width,
            (Height - image.Width)/2);
         Rectangle rect = new Rectangle(location, image.Size);
         return forHitTesting ? makeHitTestButtonRect(rect) : rect;
      }

      /// <summary>
      /// The hit area spans the full height and adds half a margin on each side. Since 2*d/2
      /// evaluates to d, a margin of 7 turns left 154, width 16 into left 151, width 23.
      /// </summary>
      private Rectangle makeHitTestButtonRect(Rectangle rectangle)
      {
         return new Rectangle(rectangle.Left - getButtonDistance()/2, 0,
            rectangle.Width + 2*getButtonDistance()/2, Height);
      }

      /// <summary>
      /// The global cursor position is read instead of event arguments, so the same test works from
      /// paint, click and the timer callback. The edit area is checked before the delete area.
      /// </summary>
      private HitLocation doHitTest()
      {
         // ReSharper disable once JoinDeclarationAndInitializer
         Point pt;
         pt = PointToClient(Control.MousePosition);
         if (!ClientRectangle.Contains(pt))
         {
            return HitLocation.OutsideControl;
         }

         // ReSharper disable once InvertIf
         if (getEditButtonRect(true).Contains(pt))
         {
            return HitLocation.ButtonEdit;
         }

         if (getDeleteButtonRect(true).Contains(pt))
         {
            return HitLocation.ButtonDelete;
         }

         return HitLocation.Inside;
      }

      #endregion

      #region ToolTips

      /// <summary>
      /// The auto-property starts false despite the attribute and is set true only by
      /// initiToolTipStuff outside design mode.
      /// </summary>
      [DefaultValue(true)]
      public bool UseToolTips { get; set; }

      #region Members

      private ToolTipController _toolTipController;
      /// <summary>
      /// The previous hit and mouse position decide whether the delay restarts; the _showToolTip
      /// fields hold what the timer callback will display.
      /// </summary>
      private HitLocation _prevToolTipHitLocation;
      private System.Timers.Timer _mouseMoveTimer;
      private string _showToolTipText;
      private Point _showToolTipPosition;
      private HitLocation _showToolTipHit;
      private Point _prevMousePosition = Point.Empty;

      #endregion

      #region Constructor

      private void initiToolTipStuff()
      {
         UseToolTips = true;
         _toolTipController = new ToolTipController();
         // A System.Timers.Timer fires on a thread-pool thread, hence the marshalling in its
         // Elapsed handler.
         _mouseMoveTimer = new System.Timers.Timer(_toolTipController.InitialDelay);
         _mouseMoveTimer.Elapsed += mouseMoveTimer_Elapsed;
      }

      #endregion

      #region Show and Hide

      private void showHideToolTips()
      {
         if (!UseToolTips)
         {
            return;
         }

         HitLocation hit = doHitTest();
         switch (hit)
         {
            case HitLocation.OutsideControl:
               // Resetting the remembered area means re-entering the control always schedules a
               // new hint.
               _prevToolTipHitLocation = HitLocation.OutsideControl;
               _toolTipController.HideHint();
               break;

            case HitLocation.Inside:
               showToolTip(hit, "Bearbeiten");
               break;

            case HitLocation.ButtonEdit:
               showToolTip(hit, "Bearbeiten");
               break;

            case HitLocation.ButtonDelete:
               showToolTip(hit, "Löschen");
               break;

            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      /// <summary>
      /// The delay restarts only when the hovered area changes or the cursor leaves a small box
      /// around its last position, so jitter of a few pixels does not postpone the hint.
      /// </summary>
      private void showToolTip(HitLocation hit, string text)
      {
         // ReSharper disable once InvertIf
         if (_prevToolTipHitLocation != hit ||
            wasMoved(_prevMousePosition, Control.MousePosition))
         {
            _toolTipController.HideHint();
            _prevToolTipHitLocation = hit;
            _prevMousePosition = MousePosition;
            _showToolTipHit = hit;
            _showToolTipText = text;
            _showToolTipPosition = MousePosition;
            _mouseMoveTimer.Stop();
            _mouseMoveTimer.Start();
         }
      }

      /// <summary>
      /// Stopping the timer makes each schedule fire once. The hit test is repeated on the UI
      /// thread, so a hint is dropped if the cursor has since moved to another area.
      /// </summary>
      private void mouseMoveTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
      {
         System.Timers.Timer timer = _mouseMoveTimer;
         if (timer == null || IsDisposed)
         {
            return;
         }
         timer.Stop();
         FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Always,
            () =>
            {
               if (!IsDisposed && _toolTipController != null && doHitTest() == _showToolTipHit)
               {
                  _toolTipController.ShowHint(_showToolTipText, _showToolTipPosition);
               }
            });
      }

      /// <summary>
      /// Each point gets a 6x6 box; boxes overlap when both coordinates differ by less than 6. From
      /// (100,100), a move to (105,100) counts as not moved, while (106,100) counts as moved.
      /// </summary>
      private static bool wasMoved(Point prevMousePosition, Point mousePosition)
      {
         Rectangle prevMouseRect = makeRect(prevMousePosition, 3);
         Rectangle mouseRect = makeRect(mousePosition, 3);
         return !prevMouseRect.IntersectsWith(mouseRect);
      }

      private static Rectangle makeRect(Point point, int corona)
      {
         return new Rectangle(point.X - corona, point.Y - corona, corona*2, corona*2);
      }

      /// <summary>
      /// The pending timer is stopped as well, so a delayed hint cannot appear after hiding; the
      /// guard covers design mode, where neither object exists.
      /// </summary>
      private void hideAllToolTips()
      {
         if (_mouseMoveTimer == null || _toolTipController == null)
         {
            return;
         }
         _mouseMoveTimer.Stop();
         _toolTipController.HideHint();
      }

      #endregion

      #region Handle Form Events

      private void toolTipHandleFormLeave()
      {
         hideAllToolTips();
      }

      #endregion

      #endregion
   }

}
