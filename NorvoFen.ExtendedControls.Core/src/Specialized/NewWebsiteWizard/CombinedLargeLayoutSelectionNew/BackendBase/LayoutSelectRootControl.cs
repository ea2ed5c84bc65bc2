/*
 * Shows layout entries in a control hosted inside a MyScrollableControl. Its height is sized for
 * two columns, and only the entries that cross the clip area are painted. Mouse and key input go
 * through HitTestHelper and OneCombinedItemViewInfo to a HitTestController, which owns hover and
 * selection state and scrolling. AddLayouts must run before painting or hit testing has anything
 * to show. Scroll positions are read from and written to the parent, either directly or as a 150
 * ms linear transition. SelectionHelper turns the wrapper array into a selected index or a hit
 * result for keyboard moves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Transitions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.Configuration;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using EltaTor.Logging;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase {
	public class LayoutSelectRootControl : Control {
		/// <summary>
		/// This is created only outside design mode, so every input handler depends on runtime
		/// construction.
		/// </summary>
		private readonly HitTestController _hitTestController;
		private readonly KeyTwicePressPreventer _keyTwicePressPreventer = new KeyTwicePressPreventer();
		/// <summary>
		/// This stays null until AddLayouts runs. Each wrapper's Index equals its position here.
		/// </summary>
		private BackendLayoutWrapper[] _infos;

		public LayoutSelectRootControl() {
			// Selectable with TabStop lets the control take keyboard focus. The double-buffer and
			// user-paint styles let OnPaint draw everything without flicker.
			if (!DesignModeHelper.IsDesignMode) {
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

		/// <summary>
		/// Message number of WM_SETFOCUS.
		/// </summary>
		private const int WMSetfocus = 7;

		protected override void WndProc(ref Message m) {
			// Focus messages are answered by Select(), which runs the WinForms selection path, and
			// are not passed to base handling.
			if (m.Msg == WMSetfocus) {
				Select();
				m.Result = IntPtr.Zero;
				return;
			}
			base.WndProc(ref m);
		}

		// Need Content Updates

		public event EventHandler NeedUpdateUI;

		public event EventHandler LayoutOrVariantDoubleClick;

		internal void NotifyNeedUpdateUI() {
			if (NeedUpdateUI != null) {
				NeedUpdateUI.Invoke(this, EventArgs.Empty);
			}
		}

		internal void NotifyLayoutOrVariantDoubleClick() {
			if (LayoutOrVariantDoubleClick != null) {
				LayoutOrVariantDoubleClick.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Every command key is routed through OnKeyDown first, so arrows, Home, End and paging
		/// reach the navigation code. When a key is handled, returning true stops further
		/// processing.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			var args = new KeyEventArgs(keyData);
			OnKeyDown(args);
			if (args.Handled) {
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		// External extra API

		public int ElementCount => _infos?.Length ?? 0;

		/// <summary>
		/// Returns null when nothing is selected. AddLayouts must have run first, because _infos is
		/// dereferenced directly.
		/// </summary>
		public BaseLayoutInfo GetSelectedLayout() {
			return _infos.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected))?.UnderlyingInfo;
		}

		// External data API

		public void AddLayouts(BaseLayoutInfo[] infos) {
			// Replaces any earlier entries. The hit-test state is then cleared, so no stale hover
			// or selection points into the old array.
			var list = new List<BackendLayoutWrapper>();
			var counter = 0;
			foreach (var item in infos) {
				var wrapper = new BackendLayoutWrapper { UnderlyingInfo = item, Index = counter, State = ItemState.None, Tag = null };
				list.Add(wrapper);
				counter++;
			}

			_infos = list.ToArray();
			adjustSizes();

			_hitTestController.Clear();
			Invalidate();
		}

		/// <summary>
		/// Rows are half the count rounded up. For example, 5 entries give 3 rows, so the height is
		/// 3 × line height + 2 × 18 + 50 + 18. An empty array gives 0 rows, and the formula yields
		/// -18 + 68 = 50.
		/// </summary>
		private void adjustSizes() {
			var recordsInColumn1 = _infos.Length / 2;
			if (_infos.Length % 2 != 0) {
				recordsInColumn1++;
			}
			var lineHeight = BackendDimensions.DimensionInfos.CoreGlobalInnerControlHeight;
			var linePadding = 18;
			var extraBorder = 50;
			var extraMargin = 18;

			Height = recordsInColumn1 * lineHeight + (recordsInColumn1 - 1) * linePadding + extraBorder + extraMargin;
		}

		// Draw

		protected override void OnPaintBackground(PaintEventArgs args) {
			base.OnPaintBackground(args);

			// Fills only the invalidated area with the skin background.
			args.Graphics.FillRectangle(
				ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.BackgroundColor),
				args.ClipRectangle);
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);

			// The clip is trimmed first, so entries under the parent's right margin are not
			// painted.
			var workingCanvasRect = adjustClipRectangle(e.ClipRectangle);

			if (_infos == null) {
				return;
			}

			// Only entries whose areas cross the clip are painted, each at the start point
			// HitTestHelper gives for its index.
			var idxList = HitTestHelper.GetCombinedItemIndexesInRect(workingCanvasRect, _infos.Length);
			foreach (var idx in idxList) {
				var info = _infos[idx];
				OneLayoutPainter.Paint(e.Graphics, workingCanvasRect, info, HitTestHelper.GetCombinedItemStart(idx));
			}
		}

		private Rectangle adjustClipRectangle(Rectangle clipRectangle) {
			// Wg. Linkrand rechts
			var w = Parent.Width - 18;
			var xpos = GetXScrollPosition();
			// For example, with a parent 600 wide and scroll 0, w is 582. A clip whose Right is
			// 700 loses 118 pixels of width, so it ends at 582.
			if (clipRectangle.Right >= w + xpos) {
				var overlap = clipRectangle.Right - (w + xpos);
				clipRectangle.Width -= overlap;
			}
			return clipRectangle;
		}

		// Moving and scrollbar logic

		public int GetXScrollPosition() {
			// The cast requires the parent to be a MyScrollableControl and throws otherwise. The
			// same holds for the other scroll members.
			var parent = (MyScrollableControl)Parent;
			return parent.AutoScrollPositionX;
		}

		public int GetYScrollPosition() {
			var parent = (MyScrollableControl)Parent;
			return parent.AutoScrollPositionY;
		}

		public void SetXScrollPosition(int posX, bool animate = true) {
			if (animate) {
				// The transition sets the parent's property by name. Only the direct path clamps
				// negative values to 0.
				var t = new Transition(new TransitionType_Linear(150));
				t.add(Parent, "AutoScrollPositionX", posX);
				t.run();
			}
			else {
				var parent = (MyScrollableControl)Parent;
				parent.AutoScrollPositionX = (posX <= 0) ? 0 : posX;
			}
		}

		public void SetYScrollPosition(int posY, bool animate = true) {
			if (animate) {
				var t = new Transition(new TransitionType_Linear(150));
				t.add(Parent, "AutoScrollPositionY", (posY <= 0) ? 0 : posY);
				t.run();
			}
			else {
				var parent = (MyScrollableControl)Parent;
				parent.AutoScrollPositionY = (posY <= 0) ? 0 : posY;
			}
		}

		// Hit logic

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);

			var hit = OneCombinedItemViewInfo.HitTest(e.Location, _infos);
			_hitTestController.NotifyMouseMove(hit);
		}

		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);

			_hitTestController.NotifyMouseLeave();
		}

		protected override void OnMouseWheel(MouseEventArgs e) {
			base.OnMouseWheel(e);

			// One wheel notch up gives a positive Delta of 120, which lowers the scroll position
			// by 120. It is applied without animation and clamped at 0.
			SetYScrollPosition(GetYScrollPosition() - e.Delta, false);
		}

		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);

			// A left click takes focus, so the keys that follow reach this control.
			if (e.Button == MouseButtons.Left) {
				Select();
				Focus();
			}

			var hit = OneCombinedItemViewInfo.HitTest(e.Location, _infos);
			_hitTestController.NotifyMouseClick(hit);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e) {
			base.OnMouseDoubleClick(e);

			// Click handling runs first, so the entry is selected before the double-click
			// notification.
			OnMouseClick(e);

			var hit = OneCombinedItemViewInfo.HitTest(e.Location, _infos);
			_hitTestController.NotifyMouseDoubleClick(hit);
		}

		// Keydown

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);

			// With zero or one entry no key is handled, and keys go on to normal processing.
			if (_infos != null && _infos.Length > 1) {
				var keyCode = e.KeyCode;
				if (keyCode == Keys.Up) {
					_hitTestController.KeyboardGoUp(_infos);
					e.Handled = true;
				}
				else
				if (keyCode == Keys.Prior) {
					// A PageUp repeated too quickly is ignored and left unhandled. The same
					// applies to PageDown below.
					if (!_keyTwicePressPreventer.WasPressedTooFast(keyCode)) {
						_hitTestController.KeyboardGoPageUp(_infos);
						e.Handled = true;
					}
				}
				else
				if (keyCode == Keys.Left) {
					_hitTestController.KeyboardGoLeft(_infos);
					e.Handled = true;
				}
				else
				if (keyCode == Keys.Right) {
					_hitTestController.KeyboardGoRight(_infos);
					e.Handled = true;
				}
				else
				if (keyCode == Keys.Down) {
					_hitTestController.KeyboardGoDown(_infos);
					e.Handled = true;
				}
				else
				if (keyCode == Keys.Next) {
					if (!_keyTwicePressPreventer.WasPressedTooFast(keyCode)) {
						_hitTestController.KeyboardGoPageDown(_infos);
						e.Handled = true;
					}
				}
				else
				if (keyCode == Keys.Home) {
					_hitTestController.KeyboardGoFirst(_infos);
					e.Handled = true;
				}
				else
				if (keyCode == Keys.End) {
					_hitTestController.KeyboardGoLast(_infos);
					e.Handled = true;
				}

				// Every key is recorded, handled or not, and this is what the timing checks for
				// PageUp and PageDown compare against.
				_keyTwicePressPreventer.RecordKey(keyCode);

				if (e.Handled) {
					LogCentral.Current.Info($"[LAYOUTSELECTROOTCONTROL] Handled Key '{keyCode}'.");
				}
			}
		}

		/// <summary>
		/// Does nothing when no entries exist.
		/// </summary>
		public void SelectFirst() {
			var l = _infos;
			if (l != null && l.Length > 0) {
				_hitTestController.KeyboardGoFirst(_infos);
			}
		}
	}

	static class SelectionHelper {
		/// <summary>
		/// Returns the Index of the first selected entry. With no selection it returns 0 if entries
		/// exist and -1 if the array is empty.
		/// </summary>
		public static int GetSelectedLayoutIndex(BackendLayoutWrapper[] infos) {
			foreach (var l in infos) {
				if (l.State.HasFlag(ItemState.Selected)) {
					return l.Index;
				}
			}

			if (infos.Length == 0) {
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Only Layout is filled. The index must lie within the array.
		/// </summary>
		public static HitTestResult MakeHitInfoForIndex(int index, BackendLayoutWrapper[] infos) {
			return new HitTestResult {
				Layout = infos[index],
			};
		}
	}
}
