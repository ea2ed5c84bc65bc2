using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendBase
{
    /// <summary>
    /// This is a root control for the combined layout selection.
    /// This root control serves as an inner scrollable control.
    /// This allows us to let the parent control fire click-events while keeping all mouse-related logic encapsualted
    /// in the childcontrol.
    /// </summary>
    public class LayoutSelectRootControl : Control
    {
        #region Private fields

        private readonly HitTestController _hitTestController;

        private BackendLayoutWrapper[] _infos;

        private const int WMSetfocus = 7;

        /// <summary>
        /// Occurs when the views changed and the UI needs to be updated.
        /// </summary>
        public event EventHandler NeedUpdateUI;
        /// <summary>
        /// Occurs when a layout or a variant is double-clicked.
        /// </summary>
        public event EventHandler LayoutOrVariantDoubleClick;

        #endregion

        /// <summary>
        /// Constructor. Initializes the control.
        /// </summary>
        public LayoutSelectRootControl()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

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

        /// <summary>
        /// Handles the focus message by selecting this control instead of the default focus behaviour.
        /// </summary>
        /// <param name="m">The message.</param>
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

        /// <summary>
        /// Notifies the event handler (or the parent control) that the views changed.
        /// </summary>
        internal void NotifyNeedUpdateUI()
        {
            NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }

        internal void NotifyLayoutOrVariantDoubleClick()
        {
            LayoutOrVariantDoubleClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Notifies the event handler when a keyboard action is performed.
        /// </summary>
        /// <param name="msg">The message.</param>
        /// <param name="keyData">The keys to be processed.</param>
        /// <returns>True if handled, false otherwise.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var args = new KeyEventArgs(keyData);
            OnKeyDown(args);
            if (args.Handled)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Count of screenshots.
        /// </summary>
        public int ElementCount => _infos?.Length ?? 0;

        /// <summary>
        /// Gets the currently selected layout.
        /// </summary>
        /// <returns>The selected layout or null.</returns>
        public Configuration.BaseLayoutInfo GetSelectedLayout()
        {
            return _infos
                .FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))
                ?.UnderlyingInfo;
        }

        /// <summary>
        /// Gets the currently selected variant.
        /// </summary>
        /// <returns>The selected variant or null.</returns>
        public Configuration.BaseVariantInfo GetSelectedVariant()
        {
            return _infos
                .FirstOrDefault(l => l.Variants.Any(v => v.State.HasFlag(ItemState.Selected)))
                ?.Variants.FirstOrDefault(v => v.State.HasFlag(ItemState.Selected))
                ?.UnderlyingInfo;
        }

        /// <summary>
        /// Adds the given layouts together with their variants.
        /// </summary>
        /// <param name="infos">
        /// The layouts to add.
        /// </param>
        public void AddLayouts(Configuration.BaseLayoutInfo[] infos)
        {
            Width = infos.Length * DimensionInfos.OneLayoutBlockWidth + (infos.Length - 1) * 22;

            var layoutList = new System.Collections.Generic.List<BackendLayoutWrapper>();
            int layoutIndex = 0;

            foreach (var info in infos)
            {
                BackendLayoutWrapper layout = new BackendLayoutWrapper
                {
                    UnderlyingInfo = info,
                    Index = layoutIndex,
                    State = ItemState.None,
                    Tag = null
                };

                var variantList = new System.Collections.Generic.List<BackendVariantWrapper>();
                int variantIndex = 0;
                foreach (var variant in info.VariantInfos)
                {
                    variantList.Add(new BackendVariantWrapper
                    {
                        UnderlyingInfo = variant,
                        Index = variantIndex,
                        Parent = layout,
                        State = ItemState.None,
                        Tag = null
                    });

                    variantIndex++;
                }

                layout.Variants = variantList.ToArray();

                layoutList.Add(layout);

                layoutIndex++;
            }

            _infos = layoutList.ToArray();
        }


        /// <summary>
        /// Paints the background.
        /// </summary>
        /// <param name="args">The arguments.</param>
        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);

            args.Graphics.FillRectangle(
                ProducerSkinManager
                    .Instance
                    .GetUntranslatedBrush(
                        ProducerSkinManager
                            .Instance
                            .CurrentSkin
                            .NewWebsiteWizardAppearanceInfos.BackgroundColor),
                args.ClipRectangle);
        }

        /// <summary>
        /// When the control is repainted, try to find all relevant screenshots and draw them already.
        /// </summary>
        /// <param name="e">The event argument. We use the clip rectangle to filter down the screenshots to draw.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle clipRectangle = adjustClipRectangle(e.ClipRectangle);

            if (_infos == null)
            {
                return;
            }

            var indexes = HitTestHelper.GetCombinedItemIndexesInRect(clipRectangle, _infos.Length);
            foreach (var i in indexes)
            {
                BackendLayoutWrapper layout = _infos[i];
                OneCombinedItemPainter.Paint(e.Graphics, clipRectangle, layout, Height, HitTestHelper.GetCombinedItemStartX(i));
            }
        }

        private Rectangle adjustClipRectangle(Rectangle clipRectangle)
        {
            return clipRectangle;
        }

        /// <summary>
        /// Gets the x scroll position.
        /// </summary>
        public int GetXScrollPosition()
        {
            return ((MyScrollableControl)Parent).AutoScrollPositionX;
        }

        /// <summary>
        /// Sets the x scroll position.
        /// </summary>
        /// <param name="posX">The position to set.</param>
        /// <param name="animate">If true, the scroll operation should be animated.</param>
        public void SetXScrollPosition(int posX, bool animate = true)
        {
            if (animate)
            {
                var transition = new Transitions.Transition(new Transitions.TransitionType_Acceleration(150));
                transition.add(Parent, "AutoScrollPositionX", posX);
                transition.run();
            }
            else
            {
                ((MyScrollableControl)Parent).AutoScrollPositionX = posX <= 0 ? 0 : posX;
            }
        }

        /// <summary>
        /// Updates the hover state when the mouse moves.
        /// </summary>
        /// <param name="e">
        /// The mouse event arguments.
        /// </param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            HitTestResult hit = OneCombinedItemViewInfo.HitTest(e.Location, _infos);
            _hitTestController.NotifyMouseMove(hit);
        }

        /// <summary>
        /// Resets the hover state when the mouse leaves the control.
        /// </summary>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hitTestController.NotifyMouseLeave();
        }

        /// <summary>
        /// Scrolls horizontally with the mouse wheel.
        /// </summary>
        /// <param name="e">
        /// The mouse event arguments.
        /// </param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetXScrollPosition(GetXScrollPosition() - e.Delta, false);
        }

        /// <summary>
        /// Focuses the control and passes the click to the hit test controller.
        /// </summary>
        /// <param name="e">
        /// The mouse event arguments.
        /// </param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                Select();
                Focus();
            }

            HitTestResult hit = OneCombinedItemViewInfo.HitTest(e.Location, _infos);
            _hitTestController.NotifyMouseClick(hit);
        }

        /// <summary>
        /// Handles a double click as a click followed by a double click notification.
        /// </summary>
        /// <param name="e">
        /// The mouse event arguments.
        /// </param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);

            this.OnMouseClick(e);

            HitTestResult hit = OneCombinedItemViewInfo.HitTest(e.Location, _infos);
            _hitTestController.NotifyMouseDoubleClick(hit);
        }

        /// <summary>
        /// Handles the keyboard navigation between the layouts.
        /// </summary>
        /// <param name="e">
        /// The key event arguments.
        /// </param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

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
        /// Selects the first layout, if any.
        /// </summary>
        public void SelectFirst()
        {
            if (_infos is { Length: > 0 })
            {
                _hitTestController.KeyboardGoFirst(_infos);
            }
        }
    }
}
