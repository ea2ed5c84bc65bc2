/*
 * Custom-drawn horizontal strip of layouts, each with its variants, placed inside a
 * MyScrollableControl parent that provides horizontal scrolling. AddLayouts wraps the data and
 * sizes the control to its full width. OnPaint draws only the items that touch the clip area.
 * Mouse and keyboard input is hit-tested and passed to a HitTestController, which sets the Hover
 * and Selected flags on the wrappers and raises this control's events. The selected layout and
 * variant are read back by scanning those flags.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Transitions;

using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendPainters;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.Configuration;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendBase
{
    /// <summary>
    /// A control with the scrollable selectable list of layouts and variants
    /// </summary>
    public class LayoutSelectRootControl : Control
    {
        public LayoutSelectRootControl()
        {
            // In design mode no styles are set and _hitTestController stays null.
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
                SetStyle(ControlStyles.Selectable, true); //to receive keyboard focus
                TabStop = true;

                UpdateStyles();

                _hitTestController = new HitTestController(this);
            }
        }

        private readonly HitTestController _hitTestController;
        private BackendLayoutWrapper[] _infos;

        private const int WMSetfocus = 0x0007;
        /// <summary>
        /// The Win32 set-focus message (0x0007) is answered by calling Select and is not passed to
        /// the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WMSetfocus)
            {
                Select();
                m.Result = IntPtr.Zero;
                return;
            }

            base.WndProc(ref m);
        }

        public event EventHandler NeedUpdateUI;
        public event EventHandler LayoutOrVariantDoubleClick;

        internal void NotifyNeedUpdateUI()
        {
            NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }
        internal void NotifyLayoutOrVariantDoubleClick()
        {
            LayoutOrVariantDoubleClick?.Invoke(this, EventArgs.Empty);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //need to do this, because of key conflicts between underlying scrollable control and backend
            var args = new KeyEventArgs(keyData);
            // If OnKeyDown marks the key handled, returning true stops any further processing of
            // that key.
            OnKeyDown(args);
            if (args.Handled)
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public int ElementCount
        {
            get
            {
                // Zero before AddLayouts has been called.
                return _infos?.Length ?? 0;
            }
        }

        public BaseLayoutInfo GetSelectedLayout()
        {
            // Returns the first layout whose Selected flag is set, or null if none is.
            var layout = _infos.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected));
            return layout?.UnderlyingInfo;
        }

        /// <summary>
        /// Gets the selected variant or null, if no variant or no layout is selected
        /// </summary>
        /// <returns></returns>
        public BaseVariantInfo GetSelectedVariant()
        {
            // Finds the first layout that has a selected variant, then that variant, so the
            // layout's own flag is not consulted.
            var layout = _infos.FirstOrDefault(l => l.Variants.Any(v => v.State.HasFlag(ItemState.Selected)));
            var variant = layout?.Variants.FirstOrDefault(v => v.State.HasFlag(ItemState.Selected));

            return variant?.UnderlyingInfo;
        }

        public void AddLayouts(BaseLayoutInfo[] infos)
        {
            // Three layouts with a block width of 300 give 3*300 + 2*22 = 944. Gaps fall only
            // between blocks, so the width matches HitTestHelper's stride.
            Width = infos.Length * DimensionInfos.OneLayoutBlockWidth + (infos.Length - 1) * 22; //calculate total width

            var list = new System.Collections.Generic.List<BackendLayoutWrapper>();

            var layoutIndex = 0;
            // Layout indexes count across the strip from 0, variant indexes restart at 0 for each
            // layout, and each variant keeps a reference to its parent wrapper.
            foreach (var info in infos)
            {
                var backendLayout = new BackendLayoutWrapper
                {
                    UnderlyingInfo = info,
                    Index = layoutIndex,
                    State = ItemState.None,
                    Tag = null
                };

                var variants = new System.Collections.Generic.List<BackendVariantWrapper>();
                var variantIndex = 0;
                foreach (var varInfo in info.VariantInfos)
                {
                    variants.Add(new BackendVariantWrapper
                    {
                        UnderlyingInfo = varInfo,
                        Index = variantIndex,
                        Parent = backendLayout,
                        State = ItemState.None,
                        Tag = null
                    });

                    variantIndex++;
                }

                backendLayout.Variants = variants.ToArray();

                list.Add(backendLayout);

                layoutIndex++;
            }

            // Replaces any earlier set of wrappers as a whole.
            _infos = list.ToArray();
        }

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);
            // Fills only the invalidated area with the skin's background color; the items are
            // painted over it in OnPaint.
            args.Graphics.FillRectangle(
                SkinHelper.GetUntranslatedBrush(SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos.BackgroundColor),
                args.ClipRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var adjustedClipRect = adjustClipRectangle(e.ClipRectangle);

            if (_infos == null)
            {
                return;
            }

            // Only the items overlapping the clip area are painted, each at index times the
            // stride.
            foreach (var index in HitTestHelper.GetCombinedItemIndexesInRect(adjustedClipRect, _infos.Length))
            {
                var layout = _infos[index];
                OneCombinedItemPainter.Paint(e.Graphics, adjustedClipRect, layout, Height, HitTestHelper.GetCombinedItemStartX(index));
            }
        }

        private Rectangle adjustClipRectangle(Rectangle clipRectangle)
        {
            return clipRectangle;
        }

        public int GetXScrollPosition()
        {
            // The parent must be a MyScrollableControl, or the cast throws.
            return ((Skinning.CustomScrollable.MyScrollableControl)Parent).AutoScrollPositionX;
        }

        /// <summary>
        /// Animated moves run an accelerating transition on the parent's AutoScrollPositionX and
        /// are not clamped. Direct moves clamp negative positions to 0.
        /// </summary>
        public void SetXScrollPosition(int posX, bool animate = true)
        {
            if (animate)
            {
                var transition = new Transition(new TransitionType_Acceleration(150));
                transition.add(Parent, "AutoScrollPositionX", posX);
                transition.run();
            }
            else
            {
                ((Skinning.CustomScrollable.MyScrollableControl)Parent).AutoScrollPositionX = posX <= 0 ? 0 : posX;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var result = OneCombinedItemViewInfo.HitTest(e.Location, _infos);
            _hitTestController.NotifyMouseMove(result);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hitTestController.NotifyMouseLeave();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A wheel notch reports Delta 120, so a position of 300 becomes 180: wheel up scrolls
            // left, with no animation.
            SetXScrollPosition((GetXScrollPosition() - e.Delta), false);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only the left button takes focus, but every button's click still goes to selection
            // below.
            if (e.Button == MouseButtons.Left)
            {
                Select();
                Focus();
            }

            var result = OneCombinedItemViewInfo.HitTest(e.Location, _infos);
            _hitTestController.NotifyMouseClick(result);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OnMouseClick(e); //first, call mouse click, so the item is selected

            var result = OneCombinedItemViewInfo.HitTest(e.Location, _infos);
            _hitTestController.NotifyMouseDoubleClick(result);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Arrow, Home and End keys act only when there is more than one layout. Setting
            // Handled lets ProcessCmdKey consume the key.
            if (_infos != null && _infos.Length > 1)
            {
                if (e.KeyCode == Keys.Left)
                {
                    _hitTestController.KeyboardGoLeft(_infos);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    _hitTestController.KeyboardGoRight(_infos);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Home)
                {
                    _hitTestController.KeyboardGoFirst(_infos);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.End)
                {
                    _hitTestController.KeyboardGoLast(_infos);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Selects the first layout through the same path as the Home key, and works even when
        /// there is only one layout.
        /// </summary>
        public void SelectFirst()
        {
            if (_infos != null && _infos.Length > 0)
            {
                _hitTestController.KeyboardGoFirst(_infos);
            }
        }
    }
}
