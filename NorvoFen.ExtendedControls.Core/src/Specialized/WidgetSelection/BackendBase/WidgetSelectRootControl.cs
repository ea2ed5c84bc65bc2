/*
 * Draws a grid of widgets and turns mouse, wheel and keyboard input into hover, selection and
 * click notifications. AddWidgets wraps each BaseWidgetInfo with its position and state, resets
 * the image cache and HitTestController, and sizes the control to its full content height through
 * ResponsiveCalculationEngine, so the parent MyScrollableControl does the scrolling. Painting asks
 * HitTestHelper which items touch the clip rectangle and where they start, then hands each one to
 * OneWidgetPainter. Input handlers hit-test through BaseWidgetInfoViewInfo, report to
 * HitTestController, and stop once the owning form is closing.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Transitions;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendAccessibility;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.Configuration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase;

public class WidgetSelectRootControl : Control
{
	/// <summary>
	/// When false, coreHandleKeyDown ignores every key, including Return.
	/// </summary>
	public bool AllowKeyboard { get; set; } = true;

	public WidgetSelectRootControl()
	{
		// In design mode neither HitTestController nor the image cache is created, so the members
		// that use them need a run-time instance.
		if (!DesignModeHelper.IsDesignMode)
		{
			DoubleBuffered = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.StandardClick, true);
			Enabled = true;
			Visible = true;
			// Selectable and TabStop let the control take focus, which keyboard navigation depends
			// on.
			SetStyle(ControlStyles.Selectable, true);
			TabStop = true;

			UpdateStyles();

			HitTestController = new HitTestController(this);
			_imageCache = new ImageCache();
		}
	}

	protected override AccessibleObject CreateAccessibilityInstance()
	{
		return new WidgetSelectRootControlAccessibleObject(this);
	}

	protected override void DestroyHandle()
	{
		// Null-conditional because the cache is never created in design mode.
		_imageCache?.Clear();
		base.DestroyHandle();
	}

	protected override void OnMouseWheel(MouseEventArgs e)
	{
		base.OnMouseWheel(e);
		// Delta is positive when the wheel rolls away from the user, so one 120 step from position
		// 300 goes to 180; negative results are clamped to 0 by SetYScrollPosition.
		SetYScrollPosition(GetYScrollPosition() - e.Delta, false);
	}

	internal WidgetRowHeightInfo RowsInfo { get; private set; }
	internal HitTestController HitTestController { get; }

	public event EventHandler NeedUpdateUI;
	public event EventHandler WidgetClick;

	internal void NotifyNeedUpdateUI()
	{
		NeedUpdateUI?.Invoke(this, EventArgs.Empty);
	}

	internal void NotifyWidgetClick()
	{
		WidgetClick?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// Set by the FormClosing handler that checkBind binds, and never reset.
	/// </summary>
	private bool _isClosing;

	/// <summary>
	/// Also true once the form is disposed or has no handle; a control without a form counts as not
	/// closing.
	/// </summary>
	private bool IsClosing
	{
		get {
			if (_isClosing)
			{
				return true; // Yes, closed
			}

			var f = FindForm();
			return f != null ? f.IsDisposed || !f.IsHandleCreated : false;
		}
	}

	private bool _didBindClosingHandler;

	internal void ImmediatelyScrollToTop()
	{
		// Jumps without animation, then selects the first widget if there is one.
		SetYScrollPosition(0, false);
		SelectFirst();
	}

	private const int WMSetfocus = 0x0007;

	protected override void WndProc(ref Message m)
	{
		// While the form is not closing, WM_SETFOCUS is answered here with Select() and is not
		// passed to base.WndProc.
		if (m.Msg == WMSetfocus && !IsClosing)
		{
			Select();

			m.Result = IntPtr.Zero;
		}
		else
		{
			base.WndProc(ref m);
		}
	}

	/// <summary>
	/// Arrow, Home, End and Return keys reach OnKeyDown here before WinForms uses them for dialog
	/// navigation, and returning true ends their processing. KeyCode drops modifiers, so Shift+Left
	/// navigates like Left.
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		var keyArgs = new KeyEventArgs(keyData);
		OnKeyDown(keyArgs);
		if (keyArgs.Handled) { return true; }
		return base.ProcessCmdKey(ref msg, keyData);
	}

	public int ElementCount => _infos?.Length ?? 0;

	public BaseWidgetInfo GetSelectedWidget()
	{
		// Null when there are no widgets or none carries the Selected flag.
		return _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.UnderlyingInfo;
	}

	/// <summary>
	/// No bounds check: needs AddWidgets first and 0 ≤ index &lt; ElementCount.
	/// </summary>
	internal BackendWidgetInfoWrapper GetAtIndex(int index)
	{
		return _infos[index];
	}

	private BackendWidgetInfoWrapper[] _infos = null;
	private bool _duringHeightChanging = false;
	private readonly ImageCache _imageCache;

	/// <summary>
	/// A null sequence gives an empty array, so EmptyText can be painted; indexes follow
	/// enumeration order from 0.
	/// </summary>
	public void AddWidgets(IEnumerable<BaseWidgetInfo> infos)
	{
		var list = new List<BackendWidgetInfoWrapper>();

		if (infos != null)
		{
			int index = 0;

			foreach (BaseWidgetInfo baseWidget in infos)
			{
				var entry = new BackendWidgetInfoWrapper {
					UnderlyingInfo = baseWidget,
					Index = index,
					State = ItemState.None,
					Tag = null
				};

				list.Add(entry);

				++index;
			}
		}

		// The cache and controller are reset before the new array replaces the old one, and the
		// height is calculated last for the new items.
		_imageCache.Clear();
		HitTestController.Reset();
		_infos = list.ToArray();

		calculateHeight();
	}

	private Size _previousParentSize = Size.Empty;

	protected override void OnSizeChanged(EventArgs e)
	{
		base.OnSizeChanged(e);

		// The parent's client size is compared instead of this control's size: the Height set by
		// coreCalculateHeight raises this event again, and the unchanged parent size keeps that
		// from recalculating a second time.
		var cur = Parent?.ClientSize ?? Size.Empty;

		if (cur != _previousParentSize)
		{
			_previousParentSize = cur;
			calculateHeight();
		}

		// Invalidate, Update and Refresh repaint synchronously after every size change.
		Invalidate();
		Update();
		Refresh();
	}

	private void calculateHeight()
	{
		_duringHeightChanging = true;

		try
		{
			coreCalculateHeight();
		}
		finally
		{
			_duringHeightChanging = false;
		}
	}

	private void coreCalculateHeight()
	{
		// With no items or no width, RowsInfo becomes null, so OnPaint draws only EmptyText, and
		// the height fills the parent's client area, or 200 without a parent.
		if (_infos == null || _infos.Length <= 0 || Width <= 0)
		{
			RowsInfo = null;
			Height = Parent == null ? 200 : Parent.ClientSize.Height;
			return;
		}

		RowsInfo = ResponsiveCalculationEngine.CalcRowHeights(Width, _infos);

		// add scroll up / down
		int totalHeight = RowsInfo.RowHeights.Sum(h => h.Height) + ((RowsInfo.RowHeights.Length - 1) * 32);
		// Rows of 100, 120 and 100 give 320 + 2 × 32 = 384, and the control height adds
		// ScrollOffsetTop and ScrollOffsetBottom to that.
		Height = DimensionInfos.ScrollOffsetTop + totalHeight + DimensionInfos.ScrollOffsetBottom;
	}

	public string EmptyText { get; set; } = null;

	protected override void OnPaintBackground(PaintEventArgs args)
	{
		base.OnPaintBackground(args);
		args.Graphics.FillRectangle(
			ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin
				.WidgetSelectionAppearanceInfos.CanvasBackgroundColor), args.ClipRectangle);

		// The FormClosing binding is tried on each run-time paint, because FindForm finds a form
		// only once the control is parented; checkBind binds once and then stops.
		if (!DesignModeHelper.IsDesignMode)
		{
			checkBind();
		}
	}

	private void checkBind()
	{
		if (!_didBindClosingHandler)
		{
			var f = FindForm();
			if (f == null)
			{
				return;
			}

			f.FormClosing += delegate
			{
				_isClosing = true;
			};

			_didBindClosingHandler = true;
		}
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);

		if (!DesignModeHelper.IsDesignMode)
		{
			// Applies only when there are no widgets and EmptyText has non-whitespace content; the
			// trimmed text replaces the grid.
			if (ElementCount <= 0 && !string.IsNullOrWhiteSpace(EmptyText))
			{
				EmptyTextPainter.Paint(e.Graphics, ClientRectangle, EmptyText.Trim());
				return;
			}

			if (RowsInfo == null)
			{
				return;
			}

			var clipRect = adjustClipRectangle(e.ClipRectangle);
			// Only items in rows touching the clip rectangle are painted, and each item's start
			// position is found by walking the rows again.
			var itemIndexes = HitTestHelper.GetCombinedItemIndexesInRect(RowsInfo, clipRect, _infos.Length);
			LogCentral.Current.Info("[Widget] ------------------");
			Trace.TraceInformation("[Widget] ------------------");
			foreach (int itemIndex in itemIndexes)
			{
				var item = _infos[itemIndex];
				int verticalOffset;
				var pos = HitTestHelper.GetCombinedItemStartPos(RowsInfo, itemIndex, out verticalOffset);
				LogCentral.Current.Info($"[Widget] Index = {itemIndex}, pos = ({pos.X}|{pos.Y}).");
				Trace.TraceInformation($"[Widget] Index = {itemIndex}, pos = ({pos.X}|{pos.Y}).");
				OneWidgetPainter.Paint(e.Graphics, item, RowsInfo, pos, _imageCache);
			}

			LogCentral.Current.Info("[Widget] ------------------");
			Trace.TraceInformation("[Widget] ------------------");
		}
	}

	private Rectangle adjustClipRectangle(Rectangle clipRectangle)
	{
		return clipRectangle;
	}

	public int GetYScrollPosition()
	{
		// Parent must be a MyScrollableControl, or the cast throws.
		var owner = (MyScrollableControl)Parent;
		return owner.AutoScrollPositionY;
	}

	/// <summary>
	/// Negative positions become 0; any upper limit is left to the parent. The animated path
	/// changes the parent's AutoScrollPositionY by name through a 150 ms linear Transition.
	/// </summary>
	public void SetYScrollPosition(int posY, bool animate = true)
	{
		if (animate)
		{
			var tx = new Transition(new TransitionType_Linear(150));
			tx.add(Parent, nameof(MyScrollableControl.AutoScrollPositionY), posY <= 0 ? 0 : posY);
			tx.run();
		}
		else
		{
			var owner = (MyScrollableControl)Parent;
			owner.AutoScrollPositionY = posY <= 0 ? 0 : posY;
		}
	}

	protected override void OnMouseMove(MouseEventArgs e)
	{
		base.OnMouseMove(e);

		if (IsClosing)
		{
			return;
		}

		var hitTest = BaseWidgetInfoViewInfo.HitTest(RowsInfo, e.Location, _infos);
		HitTestController.NotifyMouseMove(hitTest);
	}

	internal BackendWidgetInfoWrapper GetElementAt(Point clientLocation)
	{
		var hitTest = BaseWidgetInfoViewInfo.HitTest(RowsInfo, clientLocation, _infos);
		return hitTest.Widget;
	}

	protected override void OnMouseLeave(EventArgs e)
	{
		base.OnMouseLeave(e);

		if (IsClosing)
		{
			return;
		}

		HitTestController.NotifyMouseLeave();
	}

	protected override void OnMouseClick(MouseEventArgs e)
	{
		base.OnMouseClick(e);

		if (IsClosing)
		{
			return;
		}

		// Only the left button takes focus, but a click is reported for every button.
		if (e.Button == MouseButtons.Left)
		{
			Select();
			Focus();
		}

		var hitTest = BaseWidgetInfoViewInfo.HitTest(RowsInfo, e.Location, _infos);
		HitTestController.NotifyMouseClick(hitTest, true);
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
		base.OnKeyDown(e);

		if (coreHandleKeyDown(e.KeyCode))
		{
			e.Handled = true;
		}
	}

	/// <summary>
	/// Returns true when a key was handled, and false otherwise. Left and Up share KeyboardGoLeft,
	/// Right and Down share KeyboardGoRight, Home and End go to the ends, and Return raises
	/// WidgetClick.
	/// </summary>
	private bool coreHandleKeyDown(Keys keyCode)
	{
		if (AllowKeyboard && _infos != null)
		{
			// Navigation keys are handled only with two or more widgets.
			if (_infos.Length > 1)
			{
				switch (keyCode)
				{
					case Keys.Left:
					case Keys.Up:
						{
							HitTestController.KeyboardGoLeft(_infos);
						}
						return true;
					
					case Keys.Right:
					case Keys.Down:
						{
							HitTestController.KeyboardGoRight(_infos);
						}
						return true;
					
					case Keys.Home:
						{
							HitTestController.KeyboardGoFirst(_infos);
						}
						return true;
					
					case Keys.End:
						{
							HitTestController.KeyboardGoLast(_infos);
						}
						return true;
					
					case Keys.Return:
						{
							NotifyWidgetClick();
						}
						return true;
					
					default:
						{
						}
						return false;
				}
			}
			else if (_infos.Length > 0)
			{
				// A single widget handles only Return, so arrow keys fall through to normal
				// processing.
				if (keyCode == Keys.Return)
				{
					NotifyWidgetClick();
					return true;
				}

				return false;
			}

			return false;
		}

		return false;
	}

	public void SelectFirst()
	{
		if (_infos != null && _infos.Length > 0)
		{
			HitTestController.KeyboardGoFirst(_infos);
		}
	}

	/// <summary>
	/// Applies the same key mapping to keys that come from elsewhere and discards whether the key
	/// was handled.
	/// </summary>
	internal void NotifyKeyboard(KeyboardEventArgs args)
	{
		coreHandleKeyDown(args.Key);
	}
}
