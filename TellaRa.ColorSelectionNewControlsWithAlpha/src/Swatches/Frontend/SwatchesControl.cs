/*
 * A Panel that paints a grid of color swatches, lets the user pick one with the left mouse button,
 * and shows the hovered color's HTML code as a delayed tooltip. Colors come from a factory set
 * through SetColorScheme, are computed lazily and are cached until the factory changes. Painting,
 * mouse handling and tooltips each run FullViewInfo.HitTest again on the current mouse position.
 * Clicks and moves go to a UserInteractionController, which sets SelectedIndex and the cursor. A
 * System.Timers.Timer delays each tooltip, and its callback passes work back to the control's
 * thread before the hint is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using DevExpress.Utils;
using EltaTor.WinForms.Common;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendBase;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendDimensions;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendPainters;
using TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendViewInfos;
using ZetaColorTools;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.Frontend
{
    public class SwatchesControl : Panel
    {
        #region Fields

        /// <summary>
        /// Becomes true once the Leave handler is attached to the parent form, so the handler is
        /// attached at most once.
        /// </summary>
        private bool _connected;
        private readonly UserInteractionController _userInteractionController;
        /// <summary>
        /// -1 means nothing is selected. SetColorScheme and resizing reset it directly, without
        /// raising SelectedColorChanged.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// Cached result of _calcColors. Null means the next read of Colors recomputes it.
        /// </summary>
        private Color[] _colors;
        private Func<Color[]> _calcColors;

        #endregion


        #region Construction and finalization

        public SwatchesControl()
        {
            // In design mode none of the runtime setup runs. The controller, tooltip controller,
            // timer and color factory stay unset, and OnPaint takes its design-mode branch.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);
                SetStyle(ControlStyles.Selectable, true);
                UpdateStyles();

                Enabled = true;
                Visible = true;
                TabStop = true;

                // Starts with an empty color set, so Colors has a factory to call before
                // SetColorScheme is used.
                CalcColors = () => new Color[0];
                _userInteractionController = new UserInteractionController(this);
                initiToolTipStuff();
            }
            BackColor = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogBackgroundColor;
        }

        protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

        #endregion


        #region Events

        /// <summary>
        /// Occurs when <see cref="SelectedIndex"/> is changed.
        /// </summary>
        public event EventHandler SelectedColorChanged;

        /// <summary>
        /// Called from the SelectedIndex setter. Only EventArgs.Empty is passed, so handlers read
        /// SelectedColor to get the value.
        /// </summary>
        private void notifyNeedUpdateUI()
        {
            SelectedColorChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion


        #region Const WMSetfocus

        /// <summary>
        /// The Windows WM_SETFOCUS message.
        /// </summary>
        private const int WMSetfocus = 7;
        
        /// <summary>
        /// On WM_SETFOCUS the control calls Select and marks the message handled instead of passing
        /// it to the base Panel. Every other message goes to the base.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WMSetfocus)
            {
                Select();
                m.Result = IntPtr.Zero;
            }
            else base.WndProc(ref m);
        }

        #endregion


        #region Programmatically available functionality

        /// <summary>
        /// Get maximum count of swatches that can be displayed.
        /// When <see cref="ClientSize"/> is changed this value would be changed.
        /// </summary>
        public int MaxSwatches => FullViewInfo.CalcMaxSwatches(ClientSize);

        /// <summary>
        /// The scheme factory is called again on each recomputation. Its result goes through
        /// ColorSwatchesOptimizer, which drops empty, transparent and duplicate colors and sorts
        /// the rest. Resetting the index here raises no event.
        /// </summary>
        public void SetColorScheme(Func<IColorScheme> colorScheme)
        {
            CalcColors = () => ColorSwatchesOptimizer.OptimizeColorScheme(colorScheme());
            _selectedIndex = -1;
            Invalidate();
        }

        #endregion


        #region Color accessing/initializing

        /// <summary>
        /// Setting a new factory clears the cache, so the next read of Colors calls the new
        /// factory.
        /// </summary>
        private Func<Color[]> CalcColors
        {
            get => _calcColors;
            set
            {
                _colors = null;
                _calcColors = value;
            }
        }

        /// <summary>
        /// The factory runs on the first read after a reset. Its array is then shared by painting,
        /// hit testing and tooltips until the factory is replaced.
        /// </summary>
        private Color[] Colors => _colors ?? (_colors = CalcColors());

        /// <summary>
        /// Gets the currently selected color.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color SelectedColor => SelectedIndex >= 0 && SelectedIndex < Colors.Length ? Colors[SelectedIndex] : Color.Empty;

        /// <summary>
        /// Gets or sets the index of the currently selected color. Range from 0 to MaxIndex.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                // There is no range or equality check. Assigning the same index still repaints and
                // raises SelectedColorChanged, and an out-of-range index makes SelectedColor
                // return Color.Empty.
                _selectedIndex = value;
                Invalidate();

                notifyNeedUpdateUI();
            }
        }

        #endregion


        #region Flat Painting

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);
            // Paints the dimension background color over whatever the base drew, but only within
            // the clip rectangle.
            args.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(DimensionInfos.BackgroundColor), args.ClipRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode)
            {
                using (HatchBrush brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.DashedVertical, SystemColors.ControlDark))
                using (Pen pen = new Pen(brush))
                {
                    // Design-mode placeholder: a dashed outline inset by Padding and one more
                    // pixel.
                    Rectangle rect = new Rectangle(ClientRectangle.Left + Padding.Left, ClientRectangle.Top + Padding.Top,
                                                   ClientRectangle.Width - Padding.Horizontal, ClientRectangle.Height - Padding.Vertical);
                    rect.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
            else
            {
                // Uses the live mouse position, so the hover border follows where the cursor is
                // when this paint runs.
                HitTestResult prevHit = doHitTest();
                AllSwatchesPainter.Paint(e.Graphics, this.ClientRectangle, Colors, prevHit);
            }
        }

        #endregion


        #region Mouse handling

        private HitTestResult doHitTest()
        {
            // Reads MousePosition and converts it from screen to client coordinates instead of
            // using event arguments, so paint and timer code can call this too.
            return FullViewInfo.HitTest(PointToClient(MousePosition), ClientSize, Colors);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            HitTestResult hit = doHitTest();
            _userInteractionController.NotifyMouseClick(hit, e.Button);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            HitTestResult hit = doHitTest();
            _userInteractionController.NotifyMouseDown(hit, e.Button);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Once the mouse is outside, the hit test gives None, which hides any hint. The
            // repaint clears the hover border.
            showHideToolTips();
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            showHideToolTips();
            
            HitTestResult hit = doHitTest();
            _userInteractionController.NotifyMouseMove(hit, e.Button);
        }

        #endregion


        #region Size/Visibility properties and events

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A resize changes how many columns the grid has, so a stored index could point at a
            // different cell. The selection is cleared without raising SelectedColorChanged.
            _selectedIndex = -1;
            Invalidate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // The form is looked up here and not in the constructor, because the control may have
            // no form until it is shown. The handler is attached only once a form is found.
            if (!_connected)
            {
                var form = this.FindForm();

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

        #endregion Size and visibility events


        #region ToolTip Handling

        #region Properties, initialization

        private ToolTipController _toolTipController;
        private System.Timers.Timer _mouseMoveTimer;

        private void initiToolTipStuff()
        {
            UseToolTips = true;
            _toolTipController = new ToolTipController();
            // The timer interval equals the tooltip controller's InitialDelay. Elapsed stops the
            // timer, so the timer fires once per scheduled hint.
            _mouseMoveTimer = new System.Timers.Timer(_toolTipController.InitialDelay);
            _mouseMoveTimer.Elapsed += mouseMoveTimer_Elapsed;
        }

        [DefaultValue(true)]
        public bool UseToolTips { get; set; }

        #endregion


        #region Main work when any mouse events occur

        private void showHideToolTips()
        {
            if (!UseToolTips)
                return;

            HitTestResult hit = doHitTest();
            switch (hit.HitLocation)
            {
                case HitLocation.None:
                    // Resetting the previous location makes the next swatch hover count as a new
                    // target, even if the mouse barely moved.
                    _prevToolTipHitLocation = HitLocation.None;
                    _toolTipController.HideHint();
                    break;
                case HitLocation.Swatch:
                    showToolTip(hit);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion


        #region ToolTip showing part

        /// <summary>
        /// Pending hint captured when the delay starts and read when the timer elapses.
        /// </summary>
        private string _showToolTipText;
        private Point _showToolTipPosition;
        private HitLocation _showToolTipHit;

        /// <summary>
        /// Last scheduled target, used to avoid restarting the delay on every small mouse move.
        /// </summary>
        private HitLocation _prevToolTipHitLocation = HitLocation.None;
        private Point _prevMousePosition = Point.Empty;

        private void showToolTip(HitTestResult hit)
        {
            // A hint is rescheduled only on entering a swatch from outside one, or after the mouse
            // has moved beyond the 3-pixel radius tested by wasMoved.
            if (_prevToolTipHitLocation != hit.HitLocation || wasMoved(_prevMousePosition, MousePosition))
            {
                _toolTipController.HideHint();

                _prevToolTipHitLocation = hit.HitLocation;
                _prevMousePosition = MousePosition;

                _showToolTipHit = hit.HitLocation;
                // The index is valid here because HitTest reports Swatch only for an index below
                // Colors.Length.
                _showToolTipText = makeToolTipText(Colors[hit.Index]);
                _showToolTipPosition = MousePosition;

                // Stop then Start restarts the full delay from now.
                _mouseMoveTimer.Stop();
                _mouseMoveTimer.Start();
            }
        }

        private static string makeToolTipText(Color color)
        {
            return ColorConvertingHelper.Instance.ConvertColorToHtmlColor(color);
        }

        /// <summary>
        /// Shows the pending tool tip once the initial delay has passed.
        /// </summary>
        /// <remarks>
        /// Mouse must still be over the same kind of area when the delay has passed.
        /// </remarks>
        private void mouseMoveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed runs on a thread-pool thread. The hint logic is handed to
            // FormHelper.SyncOrAsyncInvoke in synchronous mode so that it runs against the
            // control.
            _mouseMoveTimer.Stop();
            FormHelper.SyncOrAsyncInvoke(this, AsyncMode.Synchronous, () =>
            {
                HitTestResult hit = doHitTest();
                // Only the kind of hit is compared, not the index. Any swatch still under the
                // mouse shows the pending text.
                if (hit.HitLocation == _showToolTipHit)
                {
                    _toolTipController.ShowHint(_showToolTipText, _showToolTipPosition);
                }
            });
        }
        /// <summary>
        /// The two 6-by-6 squares around the points stop intersecting once the points are 6 or more
        /// pixels apart on either axis. For example, (10,10) and (15,10) still overlap, while
        /// (10,10) and (16,10) count as moved.
        /// </summary>
        private static bool wasMoved(Point prevMousePosition, Point mousePosition)
        {
            Rectangle prevRect = makeRect(prevMousePosition, 3);
            Rectangle currentRect = makeRect(mousePosition, 3);
            return !prevRect.IntersectsWith(currentRect);
        }

        private static Rectangle makeRect(Point point, int corona)
        {
            return new Rectangle(point.X - corona, point.Y - corona, corona * 2, corona * 2);
        }

        #endregion


        #region Form Handling

        private void hideAllToolTips()
        {
            // Stopping the timer cancels any pending delay before the current hint is hidden.
            _mouseMoveTimer.Stop();
            _toolTipController.HideHint();
        }

        private void toolTipHandleFormLeave()
        {
            hideAllToolTips();
        }

        #endregion

        #endregion ToolTip handling
    }

}
