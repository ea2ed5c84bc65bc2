/*
 * Draws the scrolling two-column list of layout cards and turns mouse and keyboard input into
 * selection changes. AddLayouts wraps the layouts, sizes the control tall enough for every row and
 * repaints. OnPaint then draws only the items inside the parent's visible area. Mouse events are
 * hit-tested with OneCombinedItemViewInfo and, like the navigation keys, handed to a
 * HitTestController. The parent must be a MyScrollableControl, because scrolling reads and writes
 * its AutoScrollPositionY.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.Configuration;
using EltaTor.Logging;
using Transitions;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase
{
	public class LayoutSelectRootControl : Control
	{
		/// <summary>
		/// Created only outside design mode; the input handlers and AddLayouts use it without a
		/// null check.
		/// </summary>
		private readonly HitTestController _hitTestController;
		/// <summary>
		/// Null until AddLayouts runs. Each wrapper's State carries its Selected and Hover flags.
		/// </summary>
		private BackendLayoutWrapper[] _infos;

		private readonly KeyTwicePressPreventer _keyTwicePressPreventer = new KeyTwicePressPreventer();

		/// <summary>
		/// 7 is the Win32 WM_SETFOCUS message.
		/// </summary>
		private const int WMSetfocus = 7;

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

		public LayoutSelectRootControl()
		{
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

		/// <summary>
		/// On WM_SETFOCUS the control selects itself and returns zero without calling the base
		/// handler.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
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

		/// <summary>
		/// Command keys such as the arrows, Home and End reach OnKeyDown here first. When one is
		/// marked handled, returning true keeps it from going on to the form's default handling.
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
			var info = _infos?.FirstOrDefault(l => l.State.HasFlag(ItemState.Selected));
			return info?.UnderlyingInfo;
		}

		/// <summary>
		/// Replaces any earlier layouts rather than appending. Every wrapper starts with no state,
		/// and its Index equals its array position.
		/// </summary>
		public void AddLayouts(BaseLayoutInfo[] infos)
		{
			var newInfos = new System.Collections.Generic.List<BackendLayoutWrapper>();
			int index = 0;
			foreach (var info in infos)
			{
				var newInfo = new BackendLayoutWrapper
				{
					UnderlyingInfo = info,
					Index = index,
					State = ItemState.None,
					Tag = null
				};

				newInfos.Add(newInfo);

				index++;
			}

			_infos = newInfos.ToArray();

			// calculate the necessary height to display all layouts
			adjustSizes();

			// clear
			_hitTestController.Clear();

			// refresh all
			Invalidate();
		}

		/// <summary>
		/// Rows are the item count halved and rounded up. Rows overlap by 8 pixels and 76 pixels
		/// are added, plus 120 for an even count. For example, 5 items give 3 × row height + 60, 4
		/// items give 2 × row height + 188, and 0 items give 204.
		/// </summary>
		private void adjustSizes()
		{
			int rowCount = _infos.Length / 2;
			if (_infos.Length % 2 != 0)
			{
				rowCount++;
			}
			int controlHeight = (rowCount * DimensionInfos.CoreGlobalInnerControlHeight + (rowCount - 1) * -8 + // rows
				58 + 18);

			if (_infos.Length % 2 == 0)
			{
				controlHeight += 120;
			}

			Height = controlHeight;
		}

		protected override void OnPaintBackground(PaintEventArgs args)
		{
			base.OnPaintBackground(args);

			// fill the background
			args.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.BackgroundColor), args.ClipRectangle);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (_infos == null)
			{
				return;
			}

			// Shifting the parent's client rectangle by the scroll position gives the visible area
			// in this control's coordinates.
			var visibleRectangle = GetFullVisibleClientArea();
			var visibleItemIndexes = HitTestHelper.GetCombinedItemIndexesInRect(visibleRectangle, _infos.Length);
			foreach (int index in visibleItemIndexes)
			{
				var info = _infos[index];
				var point = HitTestHelper.GetCombinedItemStart(index);

				// Each item also gets its successor, or null for the last item, so the painter
				// knows whether to draw a connecting line.
				OneLayoutPainter.Paint(e.Graphics, visibleRectangle, info, point, index, index == _infos.Length - 1 ? null : _infos[index + 1]);
			}
		}

		internal Rectangle GetFullVisibleClientArea()
		{
			var rect = Parent.ClientRectangle;
			rect.Offset(0, GetYScrollPosition());

			return rect;
		}

		public int GetYScrollPosition()
		{
			return ((MyScrollableControl)Parent).AutoScrollPositionY;
		}

		/// <summary>
		/// Negative targets are clamped to 0. The animated path has the Transition library set the
		/// parent's AutoScrollPositionY, named as a string, over 150 ms.
		/// </summary>
		public void SetYScrollPosition(int posY, bool animate = true)
		{
			if (animate && _allowAnimate)
			{
				var transition = new Transition(new TransitionType_Linear(150));
				transition.add(Parent, "AutoScrollPositionY", posY <= 0 ? 0 : posY);
				transition.run();
			}
			else
			{
				((MyScrollableControl)Parent).AutoScrollPositionY = posY <= 0 ? 0 : posY;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			var resultInfo = OneCombinedItemViewInfo.HitTest(e.Location, _infos);

			_hitTestController.NotifyMouseMove(resultInfo);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			_hitTestController.NotifyMouseLeave();
		}

		/// <summary>
		/// Scrolls by the wheel delta without animation. A delta of 120 at position 300 moves to
		/// 180.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			SetYScrollPosition(GetYScrollPosition() - e.Delta, false);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			// Only the left button takes focus, but a click with any button is hit-tested.
			if (e.Button == MouseButtons.Left)
			{
				Select();
				Focus();
			}

			var resultInfo = OneCombinedItemViewInfo.HitTest(e.Location, _infos);

			_hitTestController.NotifyMouseClick(resultInfo);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);

			// The double click is first handled as a click, so the hit item is selected before the
			// double-click notification.
			OnMouseClick(e);

			var resultInfo = OneCombinedItemViewInfo.HitTest(e.Location, _infos);

			_hitTestController.NotifyMouseDoubleClick(resultInfo);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			// With no layouts or only one, no key is handled or recorded.
			if (_infos?.Length > 1)
			{
				var keyCode = e.KeyCode;
				switch (keyCode)
				{
					case Keys.Up:
						{
							_hitTestController.KeyboardGoUp(_infos);
							e.Handled = true;
							break;
						}
					case Keys.PageUp:
						{
							// A page key repeated too quickly is ignored and stays unhandled.
							if (!_keyTwicePressPreventer.WasPressedTooFast(keyCode))
							{
								_hitTestController.KeyboardGoPageUp(_infos);
								e.Handled = true;
							}
							break;
						}
					case Keys.Left:
						{
							_hitTestController.KeyboardGoLeft(_infos);
							e.Handled = true;
							break;
						}
					case Keys.Right:
						{
							_hitTestController.KeyboardGoRight(_infos);
							e.Handled = true;
							break;
						}
					case Keys.Down:
						{
							_hitTestController.KeyboardGoDown(_infos);
							e.Handled = true;
							break;
						}
					case Keys.PageDown:
						{
							if (!_keyTwicePressPreventer.WasPressedTooFast(keyCode))
							{
								_hitTestController.KeyboardGoPageDown(_infos);
								e.Handled = true;
							}
							break;
						}
					case Keys.Home:
						{
							_hitTestController.KeyboardGoFirst(_infos);
							e.Handled = true;
							break;
						}
					case Keys.End:
						{
							_hitTestController.KeyboardGoLast(_infos);
							e.Handled = true;
							break;
						}
				}

				// Every key reaching this point is recorded, handled or not, for the repeat check
				// on page keys.
				_keyTwicePressPreventer.RecordKey(keyCode);

				if (e.Handled)
				{
					LogCentral.Current.Info($"[LAYOUTSELECTROOTCONTROL] Handled Key '{keyCode}'.");
				}
			}
		}

		/// <summary>
		/// Read only by SetYScrollPosition; SelectFirst overrides it for the length of one call.
		/// </summary>
		private bool _allowAnimate = true;

		public void SelectFirst(bool allowAnimate)
		{
			// check
			if (_infos?.Length > 0)
			{
				// Restoring the old value in finally means an exception cannot leave the override
				// in place. Any scroll made through SetYScrollPosition during KeyboardGoFirst
				// follows allowAnimate.
				bool tmpAnimation = _allowAnimate;

				_allowAnimate = allowAnimate;
				try
				{
					_hitTestController.KeyboardGoFirst(_infos);
				}
				finally
				{
					_allowAnimate = tmpAnimation;
				}
			}
		}

	}
}
