/*
 * Draws a horizontal strip of layout preview thumbnails with a left and a right scroll button, and
 * lets the user choose one layout by clicking it or with the arrow, Home and End keys. All
 * geometry, skin brushes and per-layout scaled images sit in a nested cache that is rebuilt on
 * resize; hit testing and painting both read the same rectangles from it, so what is drawn and
 * what is clicked always match. Every change of selection goes through SetActiveLayout, which
 * raises a cancellable Changing event, scrolls the active item into view, repaints and then raises
 * Changed. Ctrl-clicks, right-clicks and the Up and Down keys are passed to the host as separate
 * events, and hovering a thumbnail shows that layout's tooltip text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SolsaRel.Skinning;
using Keys = System.Windows.Forms.Keys;

namespace SolsaRel.Specialized.NewWebsiteWizard
{
    public class LayoutTopSelectionControl : Control
    {
        #region Private Constants

        /// <summary>
        /// Horizontal gap in pixels between two neighbouring layout frames; used both to count how
        /// many frames fit and to step from one frame rectangle to the next.
        /// </summary>
        private const int FrameSpacing = 7;
        /// <summary>
        /// Gap in pixels between each scroll button and the nearest frame, reserved once on each
        /// side when the usable width is worked out.
        /// </summary>
        private const int ButtonSpacing = 8;
        private const int ButtonYOffset = 0;

        /// <summary>
        /// Value of the Win32 WM_SETFOCUS message, which WndProc intercepts.
        /// </summary>
        private const int WmSetfocus = 7;

        #endregion

        #region Fields

        /// <summary>
        /// Index into _layouts of the layout drawn in the first visible slot. Slot i on screen
        /// shows layout _scrollOffset + i.
        /// </summary>
        private int _scrollOffset;
        /// <summary>
        /// Created in the constructor outside design mode, or on first access through uiCache.
        /// OnSizeChanged refreshes it only once it exists.
        /// </summary>
        private UICache _uiCache;

        /// <summary>
        /// True while the pointer is over an enabled scroll button. checkUnhover clears the flag
        /// and repaints the button once the pointer moves off it.
        /// </summary>
        private bool _hoverLeft;
        private bool _hoverRight;

        private readonly ToolTip _toolTip;

        #endregion

        #region Dispose

        /// <summary>
        /// The control is disposed first and the cache afterwards. The cache is set to null, so a
        /// second Dispose call does not touch it again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing && _toolTip != null)
            {
                _toolTip.Dispose();
            }

            if (_uiCache != null)
            {
                _uiCache.Dispose();
                _uiCache = null;
            }
        }

        #endregion

        #region UI Cache

        /// <summary>
        /// Creates the cache lazily, so code that runs before construction or in design mode still
        /// gets geometry computed from the current client size.
        /// </summary>
        private UICache uiCache
        {
            get
            {
                return _uiCache ?? (_uiCache = new UICache(this));
            }
        }

        #endregion //UI Cache

        #region Layouts

        /// <summary>
        /// Layouts in display order. Indexes in events, hit tests and _activeLayoutIndex all point
        /// into this list.
        /// </summary>
        private readonly List<BaseLayoutInfo> _layouts = new List<BaseLayoutInfo>();
        /// <summary>
        /// -1 means nothing is selected. Otherwise it is a valid index into _layouts, because
        /// SetActiveLayout accepts only in-range values.
        /// </summary>
        private int _activeLayoutIndex = -1;

        #endregion //Layouts

        #region Construction

        public LayoutTopSelectionControl()
        {
            // In design mode no styles, cache or tooltip are set up. The control then paints only
            // a dashed frame in OnPaint.
            if (!DesignModeHelper.IsDesignMode)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                UpdateStyles();

                // With standard double-click off, a quick second press arrives as another click
                // instead of a DoubleClick, so repeated presses on a scroll button all take
                // effect.
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.StandardClick, true);

                Enabled = true;
                Visible = true;
                TabStop = true;

                _uiCache = new UICache(this);

                _toolTip = new ToolTip();
            }

            BackColor = SkinHelper.NewWebsiteWizardTopPanelBackgroundColor;
        }

        #endregion Construction

        /// <summary>
        /// Returns null when no layout is selected or the stored index is outside the current list.
        /// </summary>
        public BaseLayoutInfo GetSelectedLayout()
        {
            if (_activeLayoutIndex >= 0 && _activeLayoutIndex <= _layouts.Count - 1)
            {
                return _layouts[_activeLayoutIndex];
            }

            return null;
        }

        #region Size

        /// <summary>
        /// A zero index indicates, that we go from first to last layout!
        /// </summary>
        public void GoLeft()
        {
            // Wraps around. With 5 layouts and index 0 the result is 4. With no selection (-1) the
            // value -2 also wraps to the last layout. With an empty list it becomes -1, which
            // SetActiveLayout ignores.
            int newLayout = _activeLayoutIndex - 1;
            if (newLayout < 0)
            {
                newLayout = _layouts.Count - 1;
            }

            SetActiveLayout(newLayout);
        }

        /// <summary>
        /// A zero index indicates, that we go from last to first layout!
        /// </summary>
        public void GoRight()
        {
            // Wraps from the last layout back to 0. With no selection (-1) it moves to 0.
            int newLayout = _activeLayoutIndex + 1;
            if (newLayout >= _layouts.Count)
            {
                newLayout = 0;
            }

            SetActiveLayout(newLayout);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Rebuilds rectangles and the visible count only when the cache already exists.
            // Otherwise the cache picks up the current size when it is first created.
            if (!DesignModeHelper.IsDesignMode)
            {
                if (_uiCache != null)
                {
                    uiCache.RefillSizes(this);
                }
            }
        }

        #endregion //Size

        #region Keyboard-Zeugs

        /// <summary>
        /// Hidden from the designer and from serialization, so it must be set in code. When on, the
        /// control can be selected and tabbed to. When off, it can do neither.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool AllowKeyboard
        {
            get
            {
                return _allowKeyboard;
            }
            set
            {
                _allowKeyboard = value;

                if (value)
                {
                    SetStyle(ControlStyles.Selectable, true);
                    this.TabStop = true;
                    this.UpdateStyles();
                }
                else
                {
                    SetStyle(ControlStyles.Selectable, false);
                    this.TabStop = false;
                    this.UpdateStyles();
                }
            }
        }
        private bool _allowKeyboard;

        /// <summary>
        /// Überschreibt WM_SETFUCUS
        /// Stellt sicher, dass die Komponente Focus bekommen kann
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // While keyboard use is allowed, the focus message is handled here by selecting the
            // control, and base processing is skipped. Without keyboard use the message goes on to
            // the base class as usual.
            if (m.Msg == WmSetfocus)
            {
                if (AllowKeyboard)
                {
                    Select();
                    m.Result = IntPtr.Zero;
                    return;
                }
            }

            base.WndProc(ref m);
        }

        #endregion //Keyboard-Zeugs

        #region HitTest

        private HitInfo doHitTest(Point location)
        {
            // The point is turned into a 1x1 rectangle so the same IntersectsWith test works for
            // buttons and frames.
            Rectangle b = new Rectangle(location, new Size(1, 1));

            // Buttons are tested before frames, so where they overlap a frame the button wins.
            Rectangle rc = uiCache.ButtonLeftRect;
            if (rc.IntersectsWith(b))
            {
                return new HitInfo { HitType = HitInfoType.LeftButton };
            }

            rc = uiCache.ButtonRightRect;
            if (rc.IntersectsWith(b))
            {
                return new HitInfo { HitType = HitInfoType.RightButton };
            }

            foreach (Rectangle r in uiCache.LayoutRects)
            {
                if (r.IntersectsWith(b))
                {
                    // Converts the slot position to a list index. For example, with _scrollOffset
                    // 3 a hit in the second slot (position 1) gives layout 4. The result can reach
                    // past the list when fewer layouts than slots exist, so callers check it
                    // against _layouts.Count.
                    return new HitInfo { HitType = HitInfoType.Layout, LayoutIndex = _scrollOffset + Array.IndexOf(uiCache.LayoutRects, r) };
                }
            }

            return new HitInfo { HitType = HitInfoType.None };
        }

        private enum HitInfoType
        {
            None,
            LeftButton,
            RightButton,
            Layout
        }

        /// <summary>
        /// Result of doHitTest. LayoutIndex stays -1 unless HitType is Layout.
        /// </summary>
        private class HitInfo
        {
            public HitInfo()
            {
                HitType = HitInfoType.None;
                LayoutIndex = -1;
            }

            public HitInfoType HitType { get; set; }
            public int LayoutIndex { get; set; }
        }

        #endregion //HitTest

        #region ToolTip

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Hover state is taken from the same hit test that clicks use, so the hand cursor
            // appears exactly where a click would act.
            var hitInfo = doHitTest(e.Location);

            switch (hitInfo.HitType)
            {
                case HitInfoType.None:
                    Cursor = Cursors.Default;

                    checkUnhover();
                    break;

                case HitInfoType.LeftButton:
                    // A button that cannot scroll is not drawn and gets no hover state or hand
                    // cursor.
                    if (canScrollLeft)
                    {
                        Cursor = Cursors.Hand;
                        _hoverLeft = true;
                        Invalidate(uiCache.ButtonLeftRect);
                    }
                    break;

                case HitInfoType.RightButton:
                    if (canScrollRight)
                    {
                        Cursor = Cursors.Hand;
                        _hoverRight = true;
                        Invalidate(uiCache.ButtonRightRect);
                    }
                    break;

                case HitInfoType.Layout:
                    if (hitInfo.LayoutIndex >= 0 && hitInfo.LayoutIndex < _layouts.Count)
                    {
                        // Shows the hand cursor only over layouts that a click would select. The
                        // active layout keeps the default cursor.
                        Cursor = _activeLayoutIndex == hitInfo.LayoutIndex
                                     ? Cursors.Default
                                     : Cursors.Hand;

                        checkUnhover();

                        // The tooltip is shown again only when the pointer moves onto a different
                        // layout, so moving within one thumbnail does not restart it. It is placed
                        // one cursor height below the pointer and lasts 1000 ms.
                        if (_hoverIndex != hitInfo.LayoutIndex)
                        {
                            _hoverIndex = hitInfo.LayoutIndex;
                            _toolTip.Show(_layouts[hitInfo.LayoutIndex].GetToolTipText(), this, e.Location.X, e.Location.Y + Cursor.Size.Height, 1000);
                        }
                    }
                    else
                    {
                        checkUnhover();
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving the control clears any button hover so the button is repainted in its normal
            // state.
            checkUnhover();
        }

        private void checkUnhover()
        {
            // The mouse position is read again here because this method is also called from
            // OnMouseLeave, which has no coordinates. The tooltip reset happens inside this
            // branch, so it runs while a button hover flag is set or a layout tooltip index is stored.
            if (_hoverLeft || _hoverRight || _hoverIndex != -1)
            {
                var hi = doHitTest(PointToClient(Control.MousePosition));

                if (_hoverLeft && hi.HitType != HitInfoType.LeftButton)
                {
                    _hoverLeft = false;
                    Invalidate(uiCache.ButtonLeftRect);
                }

                if (_hoverRight && hi.HitType != HitInfoType.RightButton)
                {
                    _hoverRight = false;
                    Invalidate(uiCache.ButtonRightRect);
                }

                if (hi.HitType != HitInfoType.Layout)
                {
                    _hoverIndex = -1;
                    _toolTip.Hide(this);
                }
            }

        }

        #endregion //ToolTip

        /// <summary>
        /// A layout is visible when it falls in the window [_scrollOffset, _scrollOffset +
        /// MaxLayoutVisibleCount).
        /// </summary>
        private bool isIndexVisible(int index)
        {
            return index >= _scrollOffset && index < _scrollOffset + uiCache.MaxLayoutVisibleCount;
        }

        /// <summary>
        /// Clamps first to 0 and then to maxScrollOffset. For example, 10 layouts with 4 visible
        /// gives a maximum of 6, so a request for 8 becomes 6 and the strip shows layouts 6 to 9.
        /// </summary>
        private void setScrollOffset(int ofs)
        {
            _scrollOffset = ofs;
            if (_scrollOffset < 0)
            {
                _scrollOffset = 0;
            }

            int max = Math.Max(0, maxScrollOffset);
            if (_scrollOffset > max)
            {
                _scrollOffset = max;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                // Clicking takes keyboard focus only when keyboard use is on, so arrow keys can
                // follow a mouse pick.
                if (AllowKeyboard)
                {
                    Select();
                }

                bool needRefresh = false;

                var hitInfo = doHitTest(e.Location);
                switch (hitInfo.HitType)
                {
                    case HitInfoType.None:
                        break;

                    case HitInfoType.LeftButton:
                        // Each counted click moves one position. With Clicks of 2 the strip moves
                        // two positions, but it stops at 0 because canScrollLeft is checked again
                        // on each pass.
                        for (int loop = 0; loop < e.Clicks; loop++)
                        {
                            if (canScrollLeft)
                            {
                                _scrollOffset--;
                                if (_scrollOffset < 0)
                                {
                                    _scrollOffset = 0;
                                }

                                needRefresh = true;
                            }
                        }
                        break;

                    case HitInfoType.RightButton:
                        for (int loop = 0; loop < e.Clicks; loop++)
                        {
                            // Moves one position per counted click and is clamped to
                            // maxScrollOffset, so the last page of layouts always fills the strip.
                            if (canScrollRight)
                            {
                                _scrollOffset++;
                                int max = maxScrollOffset;
                                if (_scrollOffset > max)
                                {
                                    _scrollOffset = max;
                                }

                                needRefresh = true;
                            }
                        }
                        break;

                    case HitInfoType.Layout:
                        // Only Ctrl on its own counts. Ctrl+Shift falls through to normal
                        // selection. A Ctrl-click raises LayoutSpecialClick and never changes the
                        // selection. Layout is null when the hit index is past the end of the
                        // list.
                        if (ModifierKeys == Keys.Control)
                        {
                            var l = LayoutSpecialClick;
                            if (l != null)
                            {
                                l(this, new LayoutSpecialClickEventArgs
                                {
                                    Index = hitInfo.LayoutIndex,
                                    Layout = hitInfo.LayoutIndex >= 0 && hitInfo.LayoutIndex < _layouts.Count
                                                 ? _layouts[hitInfo.LayoutIndex]
                                                 : null
                                });
                            }
                        }
                        else if (_activeLayoutIndex != hitInfo.LayoutIndex)
                        {
                            // Clicking the layout that is already active does nothing, so no
                            // Changing or Changed event is raised for it.
                            SetActiveLayout(hitInfo.LayoutIndex);
                            needRefresh = true;
                        }
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }

                if (needRefresh)
                {
                    // Refresh repaints at once, so the scrolled strip or the new frame shows
                    // before the handler returns.
                    Refresh();
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The hit test runs only when someone has subscribed. Right-clicks on buttons or
                // empty space are ignored, and right-clicking never changes the selection.
                var evt = this.RightClick;

                if (evt != null)
                {
                    var hitInfo = doHitTest(e.Location);

                    switch (hitInfo.HitType)
                    {
                        case HitInfoType.None:
                        case HitInfoType.LeftButton:
                        case HitInfoType.RightButton:
                            break;

                        case HitInfoType.Layout:
                            evt(this, new LayoutRightClickEventArgs
                                          {
                                              SelectedIndex = hitInfo.LayoutIndex,
                                              SelectedLayout = hitInfo.LayoutIndex >= 0 && hitInfo.LayoutIndex < _layouts.Count
                                                                   ? _layouts[hitInfo.LayoutIndex]
                                                                   : null
                                          });
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        /// <summary>
        /// Largest offset at which the last layout sits in the last slot. For example, 10 layouts
        /// and 4 slots give 6.
        /// </summary>
        private int maxScrollOffset
        {
            get
            {
                return _layouts.Count - uiCache.MaxLayoutVisibleCount;
            }
        }

        private bool canScrollRight
        {
            get
            {
                // True while layouts remain to the right of the last slot. For example, 10
                // layouts, offset 6 and 4 slots: 10 - 6 = 4, which is not greater than 4, so the
                // right button is disabled.
                return _layouts.Count - _scrollOffset > uiCache.MaxLayoutVisibleCount;
            }
        }

        private bool canScrollLeft
        {
            get { return _scrollOffset > 0; }
        }

        /// <summary>
        /// Marks navigation keys as input keys so they reach OnKeyDown instead of moving focus to
        /// another control.
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }

            base.OnPreviewKeyDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (AllowKeyboard)
            {
                // Unlike GoLeft and GoRight, keyboard moves do not wrap around. Left at index 0
                // and Right at the last index do nothing. With no selection (-1), Right picks 0,
                // while Left and Home do nothing.
                switch (e.KeyCode)
                {
                    case Keys.Left:
                        if (_activeLayoutIndex > 0)
                        {
                            SetActiveLayout(_activeLayoutIndex - 1);
                        }
                        break;

                    case Keys.Right:
                        if (_activeLayoutIndex < _layouts.Count - 1)
                        {
                            SetActiveLayout(_activeLayoutIndex + 1);
                        }
                        break;

                    case Keys.Home:
                        if (_activeLayoutIndex > 0)
                        {
                            SetActiveLayout(0);
                        }
                        break;

                    case Keys.End:
                        if (_activeLayoutIndex < _layouts.Count - 1)
                        {
                            SetActiveLayout(_layouts.Count - 1);
                        }
                        break;

                    // Up and Down do not change the selection here. They are only passed to
                    // subscribers of the Up and Down events.
                    case Keys.Up:
                        {
                            var d = Up;
                            if (d != null)
                            {
                                d(this, EventArgs.Empty);
                            }
                        }
                        break;

                    case Keys.Down:
                        {
                            var d = Down;
                            if (d != null)
                            {
                                d(this, EventArgs.Empty);
                            }
                            break;
                        }
                }

            }
        }

        #region Layout list

        public int LayoutCount
        {
            get
            {
                return _layouts.Count;
            }
        }

        /// <summary>
        /// Replaces the whole list rather than appending to it. A null or empty argument leaves the
        /// strip empty. When layouts are given, the first is selected, which raises the usual
        /// Changing and Changed events and can be cancelled.
        /// </summary>
        public void AddLayouts(params BaseLayoutInfo[] color)
        {
            _layouts.Clear();
            _activeLayoutIndex = -1;
            if (color != null && color.Length > 0)
            {
                _layouts.AddRange(color);
            }

            if (_layouts.Count > 0)
            {
                SetActiveLayout(0);
            }
            else
            {
                SetActiveLayout(-1);
            }
        }

        #region SelectedLayoutChanged

        public event EventHandler<SelectedLayoutChangedEventArgs> SelectedLayoutChanged;
        public event EventHandler<SelectedLayoutChangingEventArgs> SelectedLayoutChanging;
        public event EventHandler<LayoutSpecialClickEventArgs> LayoutSpecialClick;
        public event EventHandler<LayoutRightClickEventArgs> RightClick;


        /// <summary>
        /// The only place the selection changes. Out-of-range indexes are ignored silently. The
        /// Changing event runs before any state changes, so a handler that sets Cancel leaves both
        /// the index and the scroll position as they were.
        /// </summary>
        public void SetActiveLayout(int index)
        {
            if (index >= 0 && index < _layouts.Count)
            {
                var h = SelectedLayoutChanging;
                if (h != null)
                {
                    var e = new SelectedLayoutChangingEventArgs
                                {
                                    NewSelectedIndex = index,
                                    PreviousSelectedIndex = _activeLayoutIndex,
                                    NewSelectedLayout =
                                        index >= 0 && index < _layouts.Count ? _layouts[index] : null,
                                    PreviousSelectedLayout =
                                        _activeLayoutIndex >= 0 && _activeLayoutIndex < _layouts.Count
                                            ? _layouts[_activeLayoutIndex]
                                            : null,
                                };
                    h(this, e);
                    if (e.Cancel)
                    {
                        return;
                    }
                }

                _activeLayoutIndex = index;

                // When the new layout is off-screen it becomes the first visible slot, or as far
                // left as clamping allows. With 10 layouts and 4 slots, selecting 8 gives offset
                // 6.
                if (!isIndexVisible(_activeLayoutIndex))
                {
                    setScrollOffset(_activeLayoutIndex);
                }

                // Changed is raised only after the repaint, so handlers see the strip already
                // showing the new selection.
                Refresh();

                var record = SelectedLayoutChanged;
                if (record != null)
                {
                    record(this, new SelectedLayoutChangedEventArgs
                                 {
                                     SelectedIndex = index,
                                     SelectedLayout =
                                         index >= 0 && index < _layouts.Count
                                             ? _layouts[index]
                                             : null
                                 });
                }
            }
        }

        #endregion //SelectedLayoutChanged

        #endregion //Layout list

        #region Mitgebrachte Farbfelder wie z.B. Grundfarben

        /// <summary>
        /// Returns the same count as LayoutCount. It is hidden from the designer and from
        /// IntelliSense.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public int ColorCount
        {
            get
            {
                return _layouts.Count;
            }
        }

        #endregion

        public event EventHandler Down;
        public event EventHandler Up;

        #region Size

        /// <summary>
        /// The getter ignores any stored value and always reports the size of the frame image, so
        /// the control can never be smaller than one frame. The setter still stores the value in
        /// the base class.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                return new Size(uiCache.LayoutauswahlRahmen.Width, uiCache.LayoutauswahlRahmen.Height);
            }
            set
            {
                base.MinimumSize = value;
            }
        }

        /// <summary>
        /// Height is locked to the frame image height, so the control cannot grow taller than one
        /// frame. The width limit is a fixed constant.
        /// </summary>
        public override Size MaximumSize
        {
            get
            {
                return new Size(8912, uiCache.LayoutauswahlRahmen.Height);
            }
            set
            {
                base.MaximumSize = value;
            }
        }

        #endregion //Size

        #region Paint

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // With a transparent back color nothing is filled, so the parent shows through.
            if (BackColor == Color.Transparent)
                return;

            // The brush comes from the current skin and is not disposed here.
            var brush = SkinHelper.GetCurrentSkin().GetUntranslatedBrush(BackColor);
            e.Graphics.FillRectangle(brush, e.ClipRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (DesignModeHelper.IsDesignMode)
            {
                // Rahmen des Controls im DesignMode
                using (HatchBrush brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                using (Pen p = new Pen(brush))
                {
                    var clientRectangle = ClientRectangle;
                    clientRectangle.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(p, clientRectangle);
                }
            }
            else
            {
                // Hover highlighting uses the live mouse position rather than _hoverLeft and
                // _hoverRight, so a repaint for any reason shows the correct state.
                HitInfo hitInfo = doHitTest(PointToClient(MousePosition));

                // [<]
                {
                    Rectangle rc = uiCache.ButtonLeftRect;
                    if (rc.IntersectsWith(e.ClipRectangle))
                    {
                        // A button that cannot scroll is not drawn, so only the background shows
                        // there. Its brush already has a transform matching the button's origin,
                        // set in RefillSizes.
                        if (canScrollLeft)
                        {
                            var brush = hitInfo.HitType == HitInfoType.LeftButton
                                            ? uiCache.LayoutauswahlButtonLinksHoverBrush
                                            : uiCache.LayoutauswahlButtonLinksBrush;
                            e.Graphics.FillRectangle(brush, rc);
                        }
                    }
                }

                // [>]
                {
                    Rectangle rc = uiCache.ButtonRightRect;
                    if (rc.IntersectsWith(e.ClipRectangle))
                    {
                        if (canScrollRight)
                        {
                            var brush = hitInfo.HitType == HitInfoType.RightButton
                                            ? uiCache.LayoutauswahlButtonRechtsHoverBrush
                                            : uiCache.LayoutauswahlButtonRechtsBrush;
                            e.Graphics.FillRectangle(brush, rc);
                        }
                    }
                }

                // Layouts
                if (_layouts.Count > 0)
                {
                    Rectangle[] rects = uiCache.LayoutRects;

                    // Loops over slots, not layouts, and never past the layouts that exist. Each
                    // slot then maps to its layout through _scrollOffset.
                    int numberOfRects = Math.Min(_layouts.Count, rects.Length);
                    for (int loop = 0; loop < numberOfRects; loop++)
                    {
                        if (loop < 0 || loop >= rects.Length)
                            continue;

                        Rectangle rc = rects[loop];
                        if (rc.IntersectsWith(e.ClipRectangle))
                        {
                            int realIndex = _scrollOffset + loop;

                            if (loop < _layouts.Count && realIndex >= 0 && realIndex < _layouts.Count)
                            {
                                var layoutInfo = _layouts[realIndex];

                                // Rahmen zeichnen
                                var brush =
                                    _activeLayoutIndex == realIndex
                                        ? uiCache.LayoutauswahlRahmenAktivBrush
                                        : uiCache.LayoutauswahlRahmenBrush;

                                // Both frame brushes are shared by every slot, so the transform is
                                // reset and moved to this slot's corner before each fill. This
                                // keeps the image's top-left on the frame's top-left.
                                brush.ResetTransform();
                                brush.TranslateTransform(rc.Left, rc.Top);
                                e.Graphics.FillRectangle(brush, rc);

                                // LayoutPreview zeichnen
                                Rectangle rcLayout = makeLayoutContentRect(rc);

                                // The preview brush is cached per layout and shared across paints,
                                // so its transform is likewise reset to the content rectangle each
                                // time.
                                brush = _uiCache.CheckGetScaledPreviewImageSmallBrush(layoutInfo, rcLayout.Size);
                                if (brush != null)
                                {
                                    brush.ResetTransform();
                                    brush.TranslateTransform(rcLayout.Left, rcLayout.Top);

                                    e.Graphics.FillRectangle(brush, rcLayout);

                                    // Overlay zeichnen
                                    var overlayBrush = _uiCache.CheckGetScaledOverlayImageSmallBrush(layoutInfo, rcLayout.Size);

                                    if (overlayBrush != null)
                                    {
                                        overlayBrush.ResetTransform();
                                        overlayBrush.TranslateTransform(rcLayout.Left, rcLayout.Top);

                                        e.Graphics.FillRectangle(overlayBrush, rcLayout);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns a frame rectangle into the inner area where the preview is drawn, using a fixed
        /// offset and a fixed size. For example, a frame at (30, 0) gives a content area at (41,
        /// 10) that is 139 by 109.
        /// </summary>
        private static Rectangle makeLayoutContentRect(Rectangle lr)
        {
            lr.Offset(11, 10);
            lr.Width = 139;
            lr.Height = 109;
            return lr;
        }

        #endregion //Paint

        #region UICache
        /// <summary>
        /// Holds the skin images, a texture brush for each, the geometry for the current size, and
        /// scaled preview and overlay images per layout. Every image and brush it creates is kept
        /// for the cache's lifetime and reused on every paint.
        /// </summary>
        private class UICache : IDisposable
        {
            #region Properties

            private Image LayoutauswahlButtonLinks { get; set; }
            private Image LayoutauswahlButtonRechts { get; set; }
            private Image LayoutauswahlButtonLinksHover { get; set; }
            private Image LayoutauswahlButtonRechtsHover { get; set; }
            public Image LayoutauswahlRahmen { get; private set; }
            private Image LayoutauswahlRahmenAktiv { get; set; }

            public TextureBrush LayoutauswahlButtonLinksBrush { get; private set; }
            public TextureBrush LayoutauswahlButtonLinksHoverBrush { get; private set; }
            public TextureBrush LayoutauswahlButtonRechtsBrush { get; private set; }
            public TextureBrush LayoutauswahlButtonRechtsHoverBrush { get; private set; }
            public TextureBrush LayoutauswahlRahmenBrush { get; private set; }
            public TextureBrush LayoutauswahlRahmenAktivBrush { get; private set; }

            public Rectangle ButtonLeftRect { get; private set; }

            public Rectangle ButtonRightRect { get; private set; }

            public Rectangle[] LayoutRects { get; private set; }

            public int MaxLayoutVisibleCount { get; private set; }

            #endregion //Properties

            #region Konstruktor

            /// <summary>
            /// fill must run first, because RefillSizes reads the image sizes and moves the brushes
            /// it creates.
            /// </summary>
            public UICache(LayoutTopSelectionControl owner)
            {
                fill();
                RefillSizes(owner);
            }

            /// <summary>
            /// Disposes the brushes it created and the cached preview and overlay images and brushes.
            /// The skin images are loaded from resources and are not disposed here.
            /// </summary>
            public void Dispose()
            {
                LayoutauswahlButtonLinksBrush.Dispose();
                LayoutauswahlButtonLinksHoverBrush.Dispose();
                LayoutauswahlButtonRechtsBrush.Dispose();
                LayoutauswahlButtonRechtsHoverBrush.Dispose();
                LayoutauswahlRahmenBrush.Dispose();
                LayoutauswahlRahmenAktivBrush.Dispose();

                foreach (var kv in _previewImageCache)
                {
                    kv.Value.Dispose();
                }
                foreach (var kv in _previewImageBrushCache)
                {
                    kv.Value.Dispose();
                }
                foreach (var kv in _overlayImageCache)
                {
                    if (kv.Value != null) kv.Value.Dispose();
                }
                foreach (var kv in _overlayImageBrushCache)
                {
                    if (kv.Value != null) kv.Value.Dispose();
                }
            }

            private readonly Dictionary<BaseLayoutInfo, Image> _previewImageCache = new Dictionary<BaseLayoutInfo, Image>();
            private readonly Dictionary<BaseLayoutInfo, TextureBrush> _previewImageBrushCache = new Dictionary<BaseLayoutInfo, TextureBrush>();

            /// <summary>
            /// Keyed only by layout, so the size matters only on the first call for that layout.
            /// Later calls return the brush built then, whatever size they pass.
            /// </summary>
            public TextureBrush CheckGetScaledPreviewImageSmallBrush(BaseLayoutInfo layout, Size size)
            {
                TextureBrush brush;
                if (_previewImageBrushCache.TryGetValue(layout, out brush))
                {
                    return brush;
                }

                var image = CheckGetScaledPreviewImageSmall(layout, size);
                var newBrush = new TextureBrush(image);

                _previewImageBrushCache.Add(layout, newBrush);
                return newBrush;
            }

            private Image CheckGetScaledPreviewImageSmall(BaseLayoutInfo layout, Size size)
            {
                Image image;
                if (_previewImageCache.TryGetValue(layout, out image))
                {
                    return image;
                }

                Image srcImage = layout.GetPreviewImageSmall();

                // Either way the cache ends up owning the image. A correctly sized source is kept
                // as it is. Otherwise a scaled copy is stored and the source is disposed once
                // scaling is done.
                if (srcImage.Size == size)
                {
                    _previewImageCache.Add(layout, srcImage);
                    return srcImage;
                }

                Image newImage = ImageHelper.ScaleOrSizeOrClipImage(srcImage, size);
                _previewImageCache.Add(layout, newImage);

                srcImage.Dispose();
                return newImage;
            }

            private readonly Dictionary<BaseLayoutInfo, Image> _overlayImageCache = new Dictionary<BaseLayoutInfo, Image>();
            private readonly Dictionary<BaseLayoutInfo, TextureBrush> _overlayImageBrushCache = new Dictionary<BaseLayoutInfo, TextureBrush>();

            public TextureBrush CheckGetScaledOverlayImageSmallBrush(BaseLayoutInfo layout, Size size)
            {
                TextureBrush brush;
                if (_overlayImageBrushCache.TryGetValue(layout, out brush))
                {
                    return brush;
                }

                // A missing overlay is cached as a null entry, so later paints do not ask the
                // layout again and get null straight away.
                var image = CheckGetScaledOverlayImageSmall(layout, size);
                if (image == null)
                {
                    _overlayImageBrushCache.Add(layout, null);
                    return null;
                }

                var newBrush = new TextureBrush(image);

                _overlayImageBrushCache.Add(layout, newBrush);
                return newBrush;
            }

            private Image CheckGetScaledOverlayImageSmall(BaseLayoutInfo layout, Size size)
            {
                Image image;
                if (_overlayImageCache.TryGetValue(layout, out image))
                {
                    return image;
                }

                // Returns null when the layout has no overlay. That null is stored so the lookup
                // happens only once per layout.
                Image srcImage = layout.GetOverlayImageSmall();
                if (srcImage == null)
                {
                    _overlayImageCache.Add(layout, null);
                    return null;
                }

                if (srcImage.Size == size)
                {
                    _overlayImageCache.Add(layout, srcImage);
                    return srcImage;
                }

                // As with the preview, the cache keeps the resized copy and disposes the source
                // image.
                Image newImage = ImageHelper.ScaleOrSizeOrClipImage(srcImage, size);
                _overlayImageCache.Add(layout, newImage);

                srcImage.Dispose();
                return newImage;
            }

            #endregion //Konstruktor

            #region Fill

            /// <summary>
            /// Loads the six skin images and wraps each in a texture brush. Nothing else in the
            /// cache works until this has run.
            /// </summary>
            private void fill()
            {
                LayoutauswahlButtonLinks = SkinningResources.layoutauswahl_button_links;
                LayoutauswahlButtonLinksHover = SkinningResources.layoutauswahl_button_links_hover;

                LayoutauswahlButtonRechts = SkinningResources.layoutauswahl_button_rechts;
                LayoutauswahlButtonRechtsHover = SkinningResources.layoutauswahl_button_rechts_hover;

                LayoutauswahlRahmen = SkinningResources.layoutauswahl_rahmen;
                LayoutauswahlRahmenAktiv = SkinningResources.layoutauswahl_rahmen_aktiv;

                LayoutauswahlButtonLinksBrush = new TextureBrush(LayoutauswahlButtonLinks);
                LayoutauswahlButtonLinksHoverBrush = new TextureBrush(LayoutauswahlButtonLinksHover);
                LayoutauswahlButtonRechtsBrush = new TextureBrush(LayoutauswahlButtonRechts);
                LayoutauswahlButtonRechtsHoverBrush = new TextureBrush(LayoutauswahlButtonRechtsHover);
                LayoutauswahlRahmenBrush = new TextureBrush(LayoutauswahlRahmen);
                LayoutauswahlRahmenAktivBrush = new TextureBrush(LayoutauswahlRahmenAktiv);
            }

            #endregion //Fill

            #region Größen

            /// <summary>
            /// Called on every resize. The button brushes are moved to their button's origin here,
            /// once, because each button has only one position. The frame brushes are moved per
            /// slot while painting instead.
            /// </summary>
            public void RefillSizes(Control owner)
            {
                ButtonLeftRect = getButtonLeftRect(owner);
                ButtonRightRect = getButtonRightRect(owner);
                LayoutRects = getLayoutRects(owner);

                MaxLayoutVisibleCount = getMaxLayoutVisibleCount(owner);

                LayoutauswahlButtonLinksBrush.ResetTransform();
                LayoutauswahlButtonLinksHoverBrush.ResetTransform();
                LayoutauswahlButtonRechtsBrush.ResetTransform();
                LayoutauswahlButtonRechtsHoverBrush.ResetTransform();

                LayoutauswahlButtonLinksBrush.TranslateTransform(ButtonLeftRect.Left, ButtonLeftRect.Top);
                LayoutauswahlButtonLinksHoverBrush.TranslateTransform(ButtonLeftRect.Left, ButtonLeftRect.Top);
                LayoutauswahlButtonRechtsBrush.TranslateTransform(ButtonRightRect.Left, ButtonRightRect.Top);
                LayoutauswahlButtonRechtsHoverBrush.TranslateTransform(ButtonRightRect.Left, ButtonRightRect.Top);
            }

            private Rectangle getButtonLeftRect(Control owner)
            {
                int left = owner.ClientRectangle.Left;
                int top = owner.ClientRectangle.Top;
                // Centers the button vertically. For example, with a client height of 140 and a
                // 40-pixel button, the top is 50.
                return new Rectangle(left, top + (owner.ClientRectangle.Height - LayoutauswahlButtonLinks.Height) / 2,
                                     LayoutauswahlButtonLinks.Width, LayoutauswahlButtonLinks.Height);
            }

            private Rectangle getButtonRightRect(Control owner)
            {
                int left = owner.ClientRectangle.Left;
                int top = owner.ClientRectangle.Top;
                // Right-aligned and centered vertically the same way as the left button.
                return new Rectangle(left + owner.ClientRectangle.Width - LayoutauswahlButtonRechts.Width,
                                     top + (owner.ClientRectangle.Height - LayoutauswahlButtonRechts.Height) / 2,
                                     LayoutauswahlButtonRechts.Width, LayoutauswahlButtonRechts.Height);
            }

            private int getMaxLayoutVisibleCount(Control owner)
            {
                if (owner == null) throw new ArgumentNullException("owner");

                int width = owner.ClientRectangle.Width;
                int buttonSpaceWidth = 2 * LayoutauswahlButtonLinks.Width + 2 * ButtonSpacing;
                int availableWidth = width - buttonSpaceWidth;

                // N frames need N*W + (N-1)*FrameSpacing pixels, which gives N = (available +
                // FrameSpacing) / (W + FrameSpacing). For example, width 800 and 20-pixel buttons
                // leave 800 - 56 = 744. With 160-pixel frames that is 751 / 167 = 4, since 4
                // frames take 661 pixels and 5 would take 828.
                int actCount = (availableWidth + FrameSpacing) / (LayoutauswahlRahmen.Width + FrameSpacing);
                return actCount;
            }

            private Rectangle[] getLayoutRects(Control owner)
            {
                int top = owner.ClientRectangle.Top;
                int width = owner.ClientRectangle.Width;

                int buttonSpaceWidth = 2 * LayoutauswahlButtonLinks.Width + 2 * ButtonSpacing;

                int availableWidth = width - buttonSpaceWidth;
                // Uses the same count as getMaxLayoutVisibleCount, so the number of rectangles
                // equals MaxLayoutVisibleCount and hit tests, painting and scrolling agree.
                int actCount = (availableWidth + FrameSpacing) / (LayoutauswahlRahmen.Width + FrameSpacing);

                var rects = new List<Rectangle>();
                // The first frame starts just right of the left button plus ButtonSpacing. Each
                // following frame moves right by one frame width plus FrameSpacing.
                int left = owner.ClientRectangle.Left + LayoutauswahlButtonLinks.Width + ButtonSpacing;
                for (int loop = 0; loop < actCount; loop++)
                {
                    rects.Add(new Rectangle(left, top, LayoutauswahlRahmenAktiv.Width, LayoutauswahlRahmenAktiv.Height));
                    left += LayoutauswahlRahmenAktiv.Width + FrameSpacing;
                }

                return rects.ToArray();
            }

            #endregion //Größen
        }
        #endregion //UICache

        #region Hover
        /// <summary>
        /// Index of the layout whose tooltip was last shown, or -1. OnMouseMove compares against it
        /// so the tooltip is not shown again while the pointer stays on the same layout.
        /// </summary>
        private int _hoverIndex = -1;
        #endregion //Hover
    }
}
