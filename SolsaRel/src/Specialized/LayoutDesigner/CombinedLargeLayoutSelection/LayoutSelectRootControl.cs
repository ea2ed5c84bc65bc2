/*
 * A horizontal strip of layout entries that AddLayouts wraps with index and state and sizes to
 * fit. Painting, mouse and key input all feed a HitTestController, and this control re-raises that
 * controller's selection events with itself as sender. Scrolling reads and writes
 * AutoScrollPositionX on the parent, which this code casts to MyScrollableControl. At design time
 * the controller is never created, and painting skips the items and the background fill.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MoreLinq;
using Transitions;
using EltaTor.WinForms.DesignModeTools;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendBase;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendPainters;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Configuration;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomScrollable;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection
{
    /// <summary>
    /// A LayoutSelectRootControl must be placed within a MyScrollableControl.
    /// </summary>
    public class LayoutSelectRootControl : Control
    {
        /// <summary>
        /// Win32 WM_SETFOCUS message id.
        /// </summary>
        private const int WMSetfocus = 7;

	    /// <summary>
	    /// Stays null at design time, because the constructor creates it only outside design mode.
	    /// </summary>
	    private readonly HitTestController _hitTestController;

	    /// <summary>
	    /// Null until AddLayouts runs. Each wrapper's Index matches its position in the array.
	    /// </summary>
	    private BackendLayoutWrapper[] _infos;

	    public LayoutSelectRootControl()
	    {
		    if (!DesignModeHelper.IsDesignMode) {
			    DoubleBuffered = true;

			    SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			    SetStyle(ControlStyles.ResizeRedraw, true);
			    SetStyle(ControlStyles.UserPaint, true);
			    SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			    SetStyle(ControlStyles.StandardDoubleClick, false);
			    SetStyle(ControlStyles.StandardClick, true);

			    Enabled = true;
			    Visible = true;
			    SetStyle(ControlStyles.Selectable, true);
			    TabStop = true;

			    UpdateStyles();

			    _hitTestController = new HitTestController(this);

			    // Handlers of this control receive the control itself as sender, not the
			    // controller.
			    _hitTestController.SelectedLayoutChanging +=
				    (sender, args) => { SelectedLayoutChanging?.Invoke(this, args); };

			    _hitTestController.SelectedLayoutChanged +=
				    (sender, args) => { SelectedLayoutChanged?.Invoke(this, args); };
		    }
	    }

        protected override void WndProc(ref Message m)
        {
            // WM_SETFOCUS is answered by Select() with a zero result, and the base window
            // procedure never sees it.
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

        internal void NotifyNeedUpdateUI()
        {
            NeedUpdateUI?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Keys go through OnKeyDown first, so Left, Right, Home and End reach the controller
        /// before normal dialog key handling. A handled key returns true and stops there.
        /// </summary>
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

        public int ElementCount => _infos?.Length ?? 0;

        public BaseLayoutInfo GetSelectedLayout()
        {
            // Returns the first wrapper carrying the Selected flag, or null if there is none or no
            // layouts are loaded.
            return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.UnderlyingInfo;
        }

	    public BaseLayoutInfo GetLayoutByIndex(int index)
	    {
		    if (index < 0 || index >= ElementCount || _infos == null) {
			    return null;
		    }

		    return _infos[index].UnderlyingInfo;
	    }

	    public int SelectedIndex
        {
			// Gives the wrapper's stored Index, which AddLayouts set to its array position, or -1.
			get { return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.Index ?? -1; }
        }

	    public void RemoveSelection()
	    {
			_hitTestController.RemoveSelection();
	    }

		public void SelectLayoutByIndex(int index, bool animate = true)
	    {
		    if (_infos == null) {
			    return;
		    }

		    // An out-of-range index passes a result with a null Layout to the controller, the same
		    // as a click that hits nothing.
		    var hitTestResult = new HitTestResult
		    {
			    Layout = index >= 0 && index < _infos.Length
				    ? _infos[index]
				    : null
		    };

		    _hitTestController.NotifyMouseClick(hitTestResult, animate);

		    // After the controller has been notified, the flags are set directly: only the given
		    // index keeps Selected, and an out-of-range index clears it everywhere.
		    for (var i = 0; i < _infos.Length; i++) {
			    if (i == index) {
				    _infos[i].State |= ItemState.Selected;
			    }
			    else {
				    _infos[i].State &= ~ItemState.Selected;
			    }
		    }	    
	    }

	    public void SelectLayoutByUniqueID(long uniqueID, bool animate = true)
		{
			if (_infos == null) {
				return;
			}

			// MoreLinq's Index pairs each element with its position. When nothing matches,
			// FirstOrDefault returns the default pair, with Key 0 and a null Value, so the null
			// Value is what marks "not found".
			var tuple = _infos.Index()
				.FirstOrDefault(i => i.Value.UnderlyingInfo.UniqueID == uniqueID);

			if (tuple.Key < 0 || tuple.Value == null) {
				return;
			}

			SelectLayoutByIndex(tuple.Key, animate);
		}

		public void EnsureSelectedLayoutVisible(bool animate = false)
	    {
		    _hitTestController.ensureLayoutVisible(_hitTestController.GetSelectedLayout(), animate);
	    }

        public event EventHandler<SelectedLayoutChangingEventArgs> SelectedLayoutChanging;

        public event EventHandler<SelectedLayoutChangedEventArgs> SelectedLayoutChanged;

        public void AddLayouts(BaseLayoutInfo[] infos)
        {
	        // Width is all blocks plus a 4-pixel gap between each pair, plus 8 on each side. Three
	        // layouts with a block width of 100 give 300 + 8 + 16 = 324.
	        Width = infos.Length * DimensionInfos.OneLayoutBlockWidth + (infos.Length - 1) * 4 + 8 + 8;

	        // Replaces any earlier list. Every new item starts in state None, so nothing is
	        // selected after loading.
	        var backendInfos = new System.Collections.Generic.List<BackendLayoutWrapper>();

            var index = 0;

            foreach (var layoutInfo in infos) {
                var backendInfo = new BackendLayoutWrapper
                {
                    UnderlyingInfo = layoutInfo,
                    Index = index,
                    State = ItemState.None,
                    Tag = null
                };

                backendInfos.Add(backendInfo);

                index++;
            }

            _infos = backendInfos.ToArray();
        }

        protected override void OnPaintBackground(PaintEventArgs args)
        {
            base.OnPaintBackground(args);

            if (!DesignModeHelper.IsDesignMode) {
                args.Graphics.FillRectangle(
	                SkinHelper.GetUntranslatedBrush(SkinHelper.NewWebsiteWizardCombinedLayoutSelectAppearanceInfos
		                .BackgroundColor), args.ClipRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

	        if (!DesignModeHelper.IsDesignMode && _infos != null) {
		        // Only the indexes HitTestHelper returns for the clip rectangle are painted, each
		        // at the X it computes. adjustClipRectangle passes the rectangle through
		        // unchanged.
		        var indexes = HitTestHelper.GetCombinedItemIndexesInRect(adjustClipRectangle(e.ClipRectangle),
			        _infos.Length);

		        foreach (var index in indexes) {
			        var info = _infos[index];
			        OneCombinedItemPainter.Paint(e.Graphics, info, HitTestHelper.GetCombinedItemStartX(index));
		        }
	        }
        }

        private Rectangle adjustClipRectangle(Rectangle clipRectangle)
        {
            return clipRectangle;
        }

        public int GetXScrollPosition()
        {
            // Parent must be a MyScrollableControl, as the class summary requires; any other
            // parent makes the cast fail.
            return ((MyScrollableControl) Parent).AutoScrollPositionX;
        }

        public void SetXScrollPosition(int posX, bool animate = true)
        {
            if (animate) {
                // The Transitions library animates the parent's AutoScrollPositionX property by
                // name, with an acceleration curve of 150.
                var transition = new Transition(new TransitionType_Acceleration(150));
                transition.add(Parent, "AutoScrollPositionX", posX);
                transition.run();
            }
            else
            {
                ((MyScrollableControl) Parent).AutoScrollPositionX = posX;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            var hitInfo = OneCombinedItemViewInfo.HitTest(e.Location, _infos);
		    _hitTestController.NotifyMouseMove(hitInfo);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            _hitTestController.NotifyMouseLeave();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // Wheel movement is turned directly into horizontal scrolling, without animation, by
            // subtracting Delta from the current position.
            SetXScrollPosition(GetXScrollPosition() - e.Delta, false);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

	        // Only a left click takes focus, but the hit test and controller notification run for
	        // every button.
	        if (e.Button == MouseButtons.Left) {
		        Select();
		        Focus();
	        }

            var hitInfo = OneCombinedItemViewInfo.HitTest(e.Location, _infos);

            _hitTestController.NotifyMouseClick(hitInfo);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // With no layouts or only one, the keys are left unhandled, so ProcessCmdKey passes
            // them on to the base.
            if (_infos == null || _infos.Length <= 1)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Left:
                    _hitTestController.KeyboardGoLeft(_infos);
                    e.Handled = true;
                    break;
                case Keys.Right:
                    _hitTestController.KeyboardGoRight(_infos);
                    e.Handled = true;
                    break;
                case Keys.Home:
                    _hitTestController.KeyboardGoFirst(_infos);
                    e.Handled = true;
                    break;
                case Keys.End:
                    _hitTestController.KeyboardGoLast(_infos);
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Does nothing when there are no layouts. Otherwise it selects through the same controller
        /// path as the Home key.
        /// </summary>
        public void SelectFirst()
        {
            if (_infos == null || _infos.Length == 0)
            {
                return;
            }

            _hitTestController.KeyboardGoFirst(_infos);
        }
    }
}
