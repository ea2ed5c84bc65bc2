/*
 * Hosts the template grid inside a scrolling parent. AddLayouts wraps each template in a wrapper
 * whose Index is its array position, sizes the control to fit the rows, and painting draws only
 * the wrappers that intersect the parent's visible band. Mouse events are hit-tested against the
 * wrappers and passed to the hit-test controller, which calls back into the Notify methods to
 * raise events; hover changes go to the tooltip controller. Keyboard navigation goes through the
 * same controller. Scrolling reads and writes AutoScrollPositionY on the parent, so the parent
 * must be a MyScrollableControl.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Transitions;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase
{
    public class LayoutSelectContentControl : Control, ILayoutWrapperHolder
    {
        private readonly HitTestController _hitTestController;
        private readonly LocalToolTipController _localToolTipController;

        /// <summary>
        /// Normally true; SelectFirst lowers it only for the length of one call, so any scroll
        /// request made during that call can skip the animation.
        /// </summary>
        private bool _allowAnimate = true;
        /// <summary>
        /// Win32 WM_SETFOCUS message id, handled in WndProc.
        /// </summary>
        private const int WMSetfocus = 7;

        /// <summary>
        /// True while a scroll transition runs; further animated scroll requests are dropped until
        /// its completed event clears the flag.
        /// </summary>
        private bool _animating;
        /// <summary>
        /// Starts empty rather than null, so ElementCount and painting work before any layouts are
        /// added; AddLayouts replaces the whole array.
        /// </summary>
        private BackendLayoutWrapper[] _infos = new BackendLayoutWrapper[0];

        private readonly KeyTwicePressPreventer _keyTwicePressPreventer = new KeyTwicePressPreventer();

        public LayoutSelectContentControl()
        {
            // Styles and controllers are set up only at run time; in the designer both controllers
            // stay null, which is why HideTooltips uses a null-conditional call.
            if (DesignModeHelper.IsDesignMode == false)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.StandardDoubleClick, true);
                SetStyle(ControlStyles.StandardClick, true);
                Enabled = true;
                Visible = true;
                SetStyle(ControlStyles.Selectable, true);
                TabStop = true;
                UpdateStyles();
                _hitTestController = new HitTestController(this);
                _localToolTipController = new LocalToolTipController();
            }
        }

        protected override void WndProc(ref Message m)
        {
            // WM_SETFOCUS is answered by selecting the control through Windows Forms instead of
            // the default handling, so focus goes through normal control selection.
            if (m.Msg == WMSetfocus)
            {
                Select();
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        public event EventHandler NeedUpdateUI;
        public event EventHandler<LayoutItemRightClickEventArgs> RightClickOnItem;
        public event EventHandler<LayoutItemEventArgs> LayoutDoubleClick;
        public event EventHandler<LayoutItemEventArgs> LayoutSelectClick;
        public event EventHandler<LayoutItemEventArgs> LayoutPreviewClick;

        internal void NotifyNeedUpdateUI()
        {
            NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }

        internal void NotifyLayoutDoubleClick(BaseLayoutInfo layout)
        {
            LayoutDoubleClick?.Invoke(this, new LayoutItemEventArgs(layout));
        }

        internal void NotifyLayoutPreviewClick(BaseLayoutInfo layout)
        {
            LayoutPreviewClick?.Invoke(this, new LayoutItemEventArgs(layout));
        }

        internal void NotifyLayoutSelectClick(BaseLayoutInfo layout)
        {
            LayoutSelectClick?.Invoke(this, new LayoutItemEventArgs(layout));
        }

        internal void NotifyRightClickOnItem(LayoutItemRightClickEventArgs args)
        {
            RightClickOnItem?.Invoke(this, args);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every command key, including arrows that containers may use for focus movement, is
            // sent to OnKeyDown first, so grid navigation sees it; base processing runs afterwards
            // only for a key OnKeyDown left unhandled.
            var args = new KeyEventArgs(keyData);
            OnKeyDown(args);
            if (args.Handled)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public int ElementCount => _infos?.Length ?? 0;

        Size ILayoutWrapperHolder.SelectButtonSize { get; set; }
        Size ILayoutWrapperHolder.PreviewButtonSize { get; set; }

        public BaseLayoutInfo GetSelectedLayout()
        {
            // Returns the template of the first wrapper flagged Selected, or null when none is
            // selected or the grid is empty.
            return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.UnderlyingInfo;
        }

        public void AddLayouts(BaseLayoutInfo[] infos)
        {
            var list = new System.Collections.Generic.List<BackendLayoutWrapper>();
            // Index equals the wrapper's position in the final array; painting, hit-testing and
            // SelectionHelper use it as an array index.
            int frontIndex = 0;
            foreach (var info in infos)
            {
                var wrapper = new BackendLayoutWrapper(this)
                {
                    UnderlyingInfo = info,
                    Index = frontIndex,
                    State = ItemState.None,
                    Tag = null
                };
                list.Add(wrapper);
                ++frontIndex;
            }
            _infos = list.ToArray();

            // Sizing comes before the repaint so the new row count is in place; the hit-test
            // controller is cleared because its state would refer to wrappers from the previous
            // array.
            adjustSizes();
            _hitTestController.Clear();
            Invalidate();
        }

        private void adjustSizes()
        {
            if (_infos != null && _infos.Length > 0)
            {
                // Column count comes from the current width (at least 1) and rows round up: for 7
                // items in 3 columns, 7/3 gives 2 plus 1 for the remainder, so 3 rows.
                int columnCount = Math.Max(1, HitTestHelper.GetColumnCount(ClientSize.Width));
                int rowCount = _infos.Length / columnCount;
                if ((_infos.Length % columnCount) != 0)
                {
                    ++rowCount;
                }

                // Each row after the first subtracts 12 pixels and 15 + 18 are added once; with 3
                // rows this gives 3 × CoreGlobalInnerControlHeight − 24 + 33.
                int height = (rowCount * DimensionInfos.CoreGlobalInnerControlHeight)
                             + ((rowCount - 1) * -12)
                             + 15 + 18;
                Height = height;
            }
            else
            {
                // With no items the control takes the parent's height, so the empty text is
                // centred in the visible area.
                if (Parent != null)
                {
                    Height = Parent.Height;
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            adjustSizes();
        }

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);

            // The skin's background brush fills only the invalidated clip area.
            args.Graphics.FillRectangle(
                ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.LayoutSelectionAppearanceInfos.BackgroundColor),
                args.ClipRectangle);
        }

        /// <summary>
        /// Null when there is no parent; the parent is expected to be the LayoutSelectionControl
        /// that owns the empty text.
        /// </summary>
        private string emptyText => ((LayoutSelectionControl)Parent)?.EmptyText;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // An empty grid shows only the trimmed empty text, centred on one line and ending in
            // an ellipsis if it is too wide; whitespace-only text draws nothing.
            if (_infos.Length == 0)
            {
                if (!string.IsNullOrWhiteSpace(emptyText))
                {
                    MyLayoutSelectionAppearanceInfos appInfo = ProducerSkinManager.Instance.CurrentSkin.LayoutSelectionAppearanceInfos;
                    Rectangle evenRect = new Rectangle(0, 0, Width, Height);
                    using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap)
                    {
                        Alignment = StringAlignment.Center,
                        LineAlignment = StringAlignment.Center,
                        Trimming = StringTrimming.EllipsisCharacter
                    })
                    using (var titleBrush = new SolidBrush(appInfo.TitleColor))
                    {
                        e.Graphics.DrawString(emptyText.Trim(), appInfo.TitleFont, titleBrush, evenRect, format);
                    }
                }
            }
            else
            {
                Rectangle fullVisibleClientArea = GetFullVisibleClientArea();
                Rectangle clipRectangle = fullVisibleClientArea;
                // Only items whose cells intersect the visible band are painted. Each painter call
                // also gets the following wrapper, or null for the last item.
                var indexes = HitTestHelper.GetCombinedItemIndexesInRect(clipRectangle, _infos.Length, ClientSize.Width);
                foreach (int frontIndex in indexes)
                {
                    var info = _infos[frontIndex];
                    OneLayoutPainter.Paint(
                        e.Graphics,
                        fullVisibleClientArea,
                        info,
                        HitTestHelper.GetCombinedItemStart(frontIndex, ClientSize.Width),
                        frontIndex,
                        (frontIndex == _infos.Length - 1) ? null : _infos[frontIndex + 1],
                        ClientSize.Width);
                }
            }
        }

        internal Rectangle GetFullVisibleClientArea()
        {
            // The parent's client rectangle, shifted down by the scroll offset, gives the part of
            // this control currently on screen: with a 400-pixel-high parent scrolled to 250, it
            // covers control Y 250 to 650.
            Rectangle rt = Parent.ClientRectangle;
            rt.Offset(0, GetYScrollPosition());
            return rt;
        }

        /// <summary>
        /// Receives Y scroll position.
        /// </summary>
        public int GetYScrollPosition()
        {
            return ((MyScrollableControl)Parent).AutoScrollPositionY;
        }

        /// <summary>
        /// Sets scroll position with Y given.
        /// </summary>
        public void SetYScrollPosition(int posY, bool animate = true)
        {
            // Negative targets are clamped to 0 on both paths. The animated path runs a 150 ms
            // linear transition on the parent's AutoScrollPositionY property and does nothing if a
            // transition is already running.
            if (animate && _allowAnimate)
            {
                if (!_animating)
                {
                    _animating = true;
                    Transition tr = new Transition(new TransitionType_Linear(150));
                    tr.add(Parent, "AutoScrollPositionY", (posY <= 0) ? 0 : posY);
                    tr.TransitionCompletedEvent += delegate
                    {
                        _animating = false;
                    };
                    tr.run();
                }
            }
            else
            {
                ((MyScrollableControl)Parent).AutoScrollPositionY = (posY <= 0) ? 0 : posY;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            var hit = OneCombinedItemViewInfo.HitTest(new HitTestInput
            {
                Location = e.Location,
                Infos = _infos,
                ClientWidth = ClientSize.Width
            });

            _hitTestController.NotifyMouseMove(hit);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hitTestController.NotifyMouseLeave();
            _localToolTipController.NotifyMouseLeave();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // One standard wheel notch (delta 120) scrolls 15 pixels; a positive delta (wheel
            // forward) lowers the position, so the view moves up.
            int delta = e.Delta / 8;
            SetYScrollPosition(GetYScrollPosition() - delta, animate: false);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Only the left button takes focus, but every button's hit is passed on with its
            // location, so right-clicks still reach the controller.
            if (e.Button == MouseButtons.Left)
            {
                Select();
                Focus();
            }

            var hit = OneCombinedItemViewInfo.HitTest(new HitTestInput
            {
                Location = e.Location,
                Infos = _infos,
                ClientWidth = ClientSize.Width
            });

            _hitTestController.NotifyMouseClick(hit, e.Button, e.Location);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            var hit = OneCombinedItemViewInfo.HitTest(new HitTestInput
            {
                Location = e.Location,
                Infos = _infos,
                ClientWidth = ClientSize.Width
            });

            _hitTestController.NotifyMouseDown(hit);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            // The click path runs first, so focus and the click reach the controller before the
            // double-click notification.
            OnMouseClick(e);

            var hit = OneCombinedItemViewInfo.HitTest(new HitTestInput
            {
                Location = e.Location,
                Infos = _infos,
                ClientWidth = ClientSize.Width
            });
            _hitTestController.NotifyMouseDoubleClick(hit);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Navigation runs only with at least two items.
            if (_infos.Length > 1)
            {
                var keyCode = e.KeyCode;

                if (keyCode == Keys.Up)
                {
                    _hitTestController.KeyboardGoUp(_infos);
                    e.Handled = true;
                }
                else if (keyCode == Keys.PageUp)
                {
                    // PageUp and PageDown act only when the preventer does not report the key as
                    // pressed too fast; otherwise the event stays unhandled.
                    if (!_keyTwicePressPreventer.WasPressedTooFast(keyCode))
                    {
                        _hitTestController.KeyboardGoPageUp(_infos);
                        e.Handled = true;
                    }
                }
                else if (keyCode == Keys.Left)
                {
                    _hitTestController.KeyboardGoLeft(_infos);
                    e.Handled = true;
                }
                else if (keyCode == Keys.Right)
                {
                    _hitTestController.KeyboardGoRight(_infos);
                    e.Handled = true;
                }
                else if (keyCode == Keys.Down)
                {
                    _hitTestController.KeyboardGoDown(_infos);
                    e.Handled = true;
                }
                else if (keyCode == Keys.PageDown)
                {
                    if (!_keyTwicePressPreventer.WasPressedTooFast(keyCode))
                    {
                        _hitTestController.KeyboardGoPageDown(_infos);
                        e.Handled = true;
                    }
                }
                else if (keyCode == Keys.Home)
                {
                    _hitTestController.KeyboardGoFirst(_infos);
                    e.Handled = true;
                }
                else if (keyCode == Keys.End)
                {
                    _hitTestController.KeyboardGoLast(_infos);
                    e.Handled = true;
                }

                // Every key is recorded, handled or not, so the next too-fast check has the latest
                // key to compare against.
                _keyTwicePressPreventer.RecordKey(keyCode);

                if (e.Handled)
                {
                    global::EltaTor.Logging.LogCentral.Current.Info($"[LAYOUTSELECTROOTCONTROL] Handled Key '{keyCode}'.");
                }
            }
        }

        /// <summary>
        /// Selects the first element always specifying whether to allow animation.
        /// </summary>
        public void SelectFirst(bool allowAnimate)
        {
            if (_infos != null && _infos.Length > 0)
            {
                // The previous flag is restored in finally, so an exception from the controller
                // cannot leave animation disabled.
                var old = _allowAnimate;
                _allowAnimate = allowAnimate;
                try
                {
                    _hitTestController.KeyboardGoFirst(_infos);
                }
                finally
                {
                    _allowAnimate = old;
                }
            }
        }

        internal void NotifyHoverChanged(BackendLayoutWrapper currentHoverLayout, Point screenPos)
        {
            _localToolTipController.NotifyHoverChanged(currentHoverLayout, screenPos);
        }

        public void HideTooltips()
        {
            _localToolTipController?.HideTooltips();
        }
    }
}
