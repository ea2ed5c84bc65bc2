/*
 * Shows a scrollable grid of layout tiles inside a MyScrollableControl parent. Each BaseLayoutInfo
 * is wrapped in a BackendLayoutWrapper, the control sets its own height to fit all rows, and it
 * paints only tiles that meet the parent's visible area. Mouse and keyboard input is hit-tested
 * and passed to a HitTestController. The controller changes item State and calls back through the
 * internal Notify methods, which raise the public events. Scrolling sets the parent's
 * AutoScrollPositionY, either directly or through a 150 ms linear transition.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using Transitions;
using SolsaRel.Skinning.CustomScrollable;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendPainters;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.Configuration;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.Frontend;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase
{
    [PublicAPI]
    public class LayoutSelectContentControl : Control, ILayoutWrapperHolder
    {
        private readonly HitTestController _hitTestController;

        private BackendLayoutWrapper[] _infos;
        private const int WMSetfocus = 0x07;

        protected override void WndProc(ref Message m)
        {
            // When Windows sends WM_SETFOCUS, focus is routed through Select, so the control
            // becomes its container's active control. The message is then answered with zero
            // instead of going to the base handler.
            if (m.Msg == WMSetfocus)
            {
                // have to give the focus
                Select();

                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// True while a scroll transition runs. Animated requests that arrive meanwhile are
        /// ignored, not queued or retargeted.
        /// </summary>
        private bool _animating;
        private readonly KeyTwicePressPreventer _keyTwicePressPreventer = new KeyTwicePressPreventer();

        public event EventHandler NeedUpdateUI;

        public event EventHandler<LayoutItemEventArgs> LayoutDoubleClick;

        public event EventHandler<LayoutItemEventArgs> LayoutSelectClick;

        public event EventHandler<LayoutItemEventArgs> LayoutPreviewClick;

        /// <summary>
        /// These are called by HitTestController; each one raises its event only when there are
        /// subscribers.
        /// </summary>
        internal void NotifyNeedUpdateUI()
        {
            NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }

        internal void NotifyLayoutDoubleClick([NotNull] BaseLayoutInfo layout)
        {
            LayoutDoubleClick?.Invoke(this, new LayoutItemEventArgs(layout));
        }

        internal void NotifyLayoutPreviewClick([NotNull] BaseLayoutInfo layout)
        {
            LayoutPreviewClick?.Invoke(this, new LayoutItemEventArgs(layout));
        }

        internal void NotifyLayoutSelectClick([NotNull] BaseLayoutInfo layout)
        {
            LayoutSelectClick?.Invoke(this, new LayoutItemEventArgs(layout));
        }

        public LayoutSelectContentControl()
        {
            // In design mode no styles are set and _hitTestController stays null, so AddLayouts
            // and the input handlers work only at run time.
            if (!DesignModeHelper.IsDesignMode)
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
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Offers each command key to OnKeyDown first, because arrow, page and Home/End keys
            // would otherwise be taken for dialog navigation. Only keys OnKeyDown leaves unhandled
            // go on to the base.
            var args = new KeyEventArgs(keyData);
            OnKeyDown(args);
            if (args.Handled)
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public int ElementCount => _infos?.Length ?? 0;


        internal bool ShowSelectButton { get; set; }

        Size ILayoutWrapperHolder.SelectButtonSize { get; set; }

        Size ILayoutWrapperHolder.PreviewButtonSize { get; set; }

        /// <summary>
        /// Returns the first wrapper flagged Selected, or null when there are no layouts or none is
        /// selected.
        /// </summary>
        [UsedImplicitly]
        public BaseLayoutInfo GetSelectedLayout()
        {
            var @this = _infos;
            var selectedItem = @this?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected));

            return selectedItem?.UnderlyingInfo; // wir können auch NULL liefern sobald der Dialog leer ist!
        }

        /// <summary>
        /// Replaces all wrappers, numbering them from 0 in input order with no state. It then
        /// resizes, makes the controller forget old hover and selection, and repaints. infos must
        /// not be null, since it is enumerated directly.
        /// </summary>
        public void AddLayouts(bool showSelectButton, BaseLayoutInfo[] infos)
        {
            ShowSelectButton = showSelectButton;

            var newList = new List<BackendLayoutWrapper>();

            var index = 0;
            foreach (var info in infos)
            {
                var wrapper = new BackendLayoutWrapper(this)
                {
                    UnderlyingInfo = info,
                    Index = index,
                    State = ItemState.None,
                    Tag = null
                };

                newList.Add(wrapper);

                index++;
            }

            _infos = newList.ToArray();

            adjustSizes();

            _hitTestController.Clear();

            Invalidate();
        }

        /// <summary>
        /// Height is lines × CoreGlobalInnerControlHeight, plus 18 between lines, plus 29. E.g. 10
        /// items in 3 columns make 4 lines, giving 4 × height + 54 + 29. Setting Height re-enters
        /// through OnSizeChanged; the width is the same, so the second pass yields the same height
        /// and stops.
        /// </summary>
        private void adjustSizes()
        {
            if (_infos != null)
            {
                var columnCount = HitTestHelper.GetColumnCount(ClientSize.Width);

                var lineCount = _infos.Length / columnCount;
                if (_infos.Length % columnCount != 0)
                {
                    lineCount++;
                }

                var totalHeight = (lineCount * DimensionInfos.CoreGlobalInnerControlHeight) + ((lineCount - 1) * 18) + 11 + 18;
                Height = totalHeight;
            }
        }

        /// <summary>
        /// A width change can change the column count and so the needed height.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            adjustSizes();
        }

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);

            // Fills only the clipped area with the appearance background colour, over the default
            // background.
            args.Graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(AppearanceInfos.BackgroundColor), args.ClipRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_infos == null)
            {
                return;
            }

            var visibleRousourceThings = GetFullVisibleClientArea();

            var visibleClientRectangle = visibleRousourceThings;

            // Only items whose rectangle meets the scroll-offset visible area are painted. Each
            // painter call also gets the next wrapper, or null for the last item.
            foreach (var itemIndex in HitTestHelper.GetCombinedItemIndexesInRect(visibleClientRectangle, _infos.Length, ClientSize.Width))
            {
                var info = _infos[itemIndex];

                OneLayoutPainter.Paint(e.Graphics, visibleRousourceThings, info, HitTestHelper.GetCombinedItemStart(itemIndex, ClientSize.Width), itemIndex, itemIndex == _infos.Length - 1 ? null : _infos[itemIndex + 1], ClientSize.Width, ShowSelectButton);
            }
        }

        /// <summary>
        /// Needs Parent to be set. Both painting and HitTestController's invalidation rectangles
        /// use this area.
        /// </summary>
        internal Rectangle GetFullVisibleClientArea()
        {
            var visibleClientRectangle = Parent.ClientRectangle;
            visibleClientRectangle.Offset(0, GetYScrollPosition());
            return visibleClientRectangle;
        }

        public int GetYScrollPosition()
        {
            var parentControl = (MyScrollableControl)Parent;

            return parentControl.AutoScrollPositionY;
        }

        private bool _allowAnimate = true;
        /// <summary>
        /// Negative targets become 0 on both paths. The animated path changes the parent's
        /// AutoScrollPositionY by name through the Transitions library, and _animating is reset
        /// when the transition completes.
        /// </summary>
        public void SetYScrollPosition(int posY, bool animate = true)
        {
            if (animate && _allowAnimate)
            {
                if (!_animating)
                {
                    _animating = true;

                    var transition = new Transition(new TransitionType_Linear(150));
                    transition.add(Parent, "AutoScrollPositionY", posY <= 0 ? 0 : posY);
                    transition.TransitionCompletedEvent += (sender, args) =>
                    {
                        _animating = false;
                    };
                    transition.run();
                }
            }
            else
            {
                var parentControl = (MyScrollableControl)Parent;

                parentControl.AutoScrollPositionY = posY <= 0 ? 0 : posY;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            var info = OneCombinedItemViewInfo.HitTest(new HitTestInput { Location = e.Location, Infos = _infos, ClientWidth = ClientSize.Width, ShowSelectButton = ShowSelectButton });

            _hitTestController.NotifyMouseMove(info);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            _hitTestController.NotifyMouseLeave();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // The wheel delta is 120 per notch, so one notch moves 15 pixels. Positive deltas
            // lower the position, and this scroll is never animated.
            var diff = e.Delta / 8;

            SetYScrollPosition(GetYScrollPosition() - diff, false);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Only the left button takes focus, but a click with any button is hit-tested and
            // handled as a selection click.
            if (e.Button == MouseButtons.Left)
            {
                Select(); // give focus
                Focus();
            }

            var info = OneCombinedItemViewInfo.HitTest(new HitTestInput { Location = e.Location, Infos = _infos, ClientWidth = ClientSize.Width, ShowSelectButton = ShowSelectButton });

            _hitTestController.NotifyMouseClick(info);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            var info = OneCombinedItemViewInfo.HitTest(new HitTestInput { Location = e.Location, Infos = _infos, ClientWidth = ClientSize.Width, ShowSelectButton = ShowSelectButton });

            _hitTestController.NotifyMouseDown(info);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            // Reruns click handling first, so the item is already selected before
            // NotifyMouseDoubleClick decides whether to raise LayoutDoubleClick.
            OnMouseClick(e);

            var info = OneCombinedItemViewInfo.HitTest(new HitTestInput { Location = e.Location, Infos = _infos, ClientWidth = ClientSize.Width, ShowSelectButton = ShowSelectButton });

            _hitTestController.NotifyMouseDoubleClick(info);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // sonst gibts nichts zum navigieren, und die Navigation crasht sonst
            if (_infos != null && _infos.Length > 1)
            {
                var key = e.KeyCode;

                // Each handled key sets Handled, so ProcessCmdKey returns true and the key goes no
                // further. PageUp and PageDown are dropped as too fast, and left unhandled, when
                // the same key repeats within the preventer's limit.
                if (key == Keys.Up)
                {
                    _hitTestController.KeyboardGoUp(_infos);
                    e.Handled = true;
                }
                else if (key == Keys.PageUp)
                {
                    if (!_keyTwicePressPreventer.WasPressedTooFast(key))
                    {
                        _hitTestController.KeyboardGoPageUp(_infos);
                        e.Handled = true;
                    }
                }
                else if (key == Keys.Left)
                {
                    _hitTestController.KeyboardGoLeft(_infos);
                    e.Handled = true;
                }
                else if (key == Keys.Right)
                {
                    _hitTestController.KeyboardGoRight(_infos);
                    e.Handled = true;
                }
                else if (key == Keys.Down)
                {
                    _hitTestController.KeyboardGoDown(_infos);
                    e.Handled = true;
                }
                else if (key == Keys.PageDown)
                {
                    if (!_keyTwicePressPreventer.WasPressedTooFast(key))
                    {
                        _hitTestController.KeyboardGoPageDown(_infos);
                        e.Handled = true;
                    }
                }
                else if (key == Keys.Home)
                {
                    _hitTestController.KeyboardGoFirst(_infos);
                    e.Handled = true;
                }
                else if (key == Keys.End)
                {
                    _hitTestController.KeyboardGoLast(_infos);
                    e.Handled = true;
                }

                // Every key is recorded here, including unhandled keys and ones dropped as too
                // fast. Repeats closer together than the limit therefore keep being dropped.
                _keyTwicePressPreventer.RecordKey(key);

                if (e.Handled)
                {
                    Trace.TraceInformation($"[LAYOUTSELECTROOTCONTROL] Handled Key '{key}'.");
                }
            }
        }

        /// <summary>
        /// Selects the first item.
        /// </summary>
        /// <param name="allowAnimate">determines, whether a scrolling animation should be given.</param>
        public void SelectFirst(bool allowAnimate)
        {
            if (_infos != null && _infos.Length > 0)
            {
                // Overrides _allowAnimate only for this call and restores it in finally even if
                // selection throws. SetYScrollPosition reads it when scrolling the first item into
                // view.
                var temp = _allowAnimate;
                _allowAnimate = allowAnimate;
                try
                {
                    _hitTestController.KeyboardGoFirst(_infos);
                }
                finally
                {
                    _allowAnimate = temp;
                }
            }
        }
    }
}
