/*
 * Tracks which layout item is hovered and which is selected, keeping a previous and a current
 * reference for each, and turns mouse and keyboard input into changes of the ItemState flags on
 * those wrappers. When a reference changes, the old item loses its flag and the new one gains it,
 * both draw rectangles are invalidated on the owner, and the owner repaints. A selection change
 * also notifies the owner and scrolls the new item into view. Keyboard moves compute a target
 * index and go through NotifyMouseClick, so they follow the same selection path as a click.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase
{
	internal sealed class HitTestController
	{
		/// <summary>
		/// Hover pair: each mouse notification moves the current reference into previous before
		/// setting the new one, and handleHoverChanged reads both.
		/// </summary>
		private BackendLayoutWrapper _previousHoverLayout;
		private BackendLayoutWrapper _currentHoverLayout;

		/// <summary>
		/// Selection pair, updated the same way from NotifyMouseClick and the keyboard moves.
		/// </summary>
		private BackendLayoutWrapper _previousSelectedLayout;
		private BackendLayoutWrapper _currentSelectedLayout;
		
		private readonly LayoutSelectRootControl _owner;

		/// <summary>
		/// Only drops the references; any Hover or Selected flag still set on a wrapper stays set,
		/// and the next change will not clear it.
		/// </summary>
		public void Clear()
		{
			_previousHoverLayout = null;
			_currentHoverLayout = null;
			_previousSelectedLayout = null;
			_currentSelectedLayout = null;
		}

		public HitTestController(LayoutSelectRootControl owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// Whole rows that fit in the parent, by integer division, e.g. a height of 650 with a row
		/// height of 200 gives 3.
		/// </summary>
		private int RowsPerPage
			=> HitTestHelper.GetRowsPerPage(_owner.Parent.ClientRectangle);

		private void handleHoverChanged()
		{
			// local vars
			bool wasChanged = false;

			// Each rectangle is taken before its flag changes, and Update runs once after both
			// invalidations so both regions repaint together.
			if (_previousHoverLayout.WasChanged(_currentHoverLayout))
			{
				// clear the "Hover" state
				if (_previousHoverLayout != null)
				{
					var drawRectangle = calcDrawRectangleForInvalidate(_previousHoverLayout);
					_previousHoverLayout.State &= ~ItemState.Hover;

					_owner.Invalidate(drawRectangle);
					wasChanged = true;
				}

				// set the "Hover" state
				if (_currentHoverLayout != null)
				{
					var drawRectangle = calcDrawRectangleForInvalidate(_currentHoverLayout);
					_currentHoverLayout.State |= ItemState.Hover;

					_owner.Invalidate(drawRectangle);
					wasChanged = true;
				}
			}

			if (wasChanged)
			{
				_owner.Update();
			}
		}

		/// <summary>
		/// The only caller passes force as true, so the WasChanged check is skipped there.
		/// </summary>
		private void handleSelectedChanged(bool force)
		{
			// local vars
			bool wasChanged = false;

			if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout))
			{
				// clear the "Selected" state
				if (_previousSelectedLayout != null)
				{
					var drawRectangle = calcDrawRectangleForInvalidate(_previousSelectedLayout);
					_previousSelectedLayout.State &= ~ItemState.Selected;

					_owner.Invalidate(drawRectangle);
					wasChanged = true;
				}

				// set the "Selected" state
				if (_currentSelectedLayout != null)
				{
					var drawRectangle = calcDrawRectangleForInvalidate(_currentSelectedLayout);
					_currentSelectedLayout.State |= ItemState.Selected;

					_owner.Invalidate(drawRectangle);
					wasChanged = true;
				}
			}

			// Scrolling happens after the repaint and notification, and only when a flag actually
			// changed.
			if (wasChanged)
			{
				// notify
				_owner.NotifyNeedUpdateUI();
				_owner.Update();

				// ensure visible
				ensureLayoutVisible(_currentSelectedLayout);
			}
		}

		/// <summary>
		/// Compares the item's content rectangle with the visible window and, if the item is not
		/// fully inside it, scrolls so that it is.
		/// </summary>
		private void ensureLayoutVisible(BackendLayoutWrapper layout)
		{
			if (layout != null)
			{
				// calculate rectangles
				var layoutDrawRectangle = calcDrawRectangleForScrollVisible(layout);
				// Visible window in content coordinates: it starts at the current vertical scroll
				// position and is as large as the parent's client area.
				var visibleRectangle = new Rectangle(0, _owner.GetYScrollPosition(), _owner.Parent.ClientRectangle.Width, _owner.Parent.ClientRectangle.Height);

				// check
				if (!visibleRectangle.Contains(layoutDrawRectangle))
				{
					// calculate offset
					var offset = calcAdditionalScrollOffset();
					// move controls upwards - top row more visible
					if (layoutDrawRectangle.Top <= visibleRectangle.Top)
					{
						// The first row scrolls to the very top; any other row is placed 58 pixels
						// below the top edge, the same top margin HitTestHelper uses.
						if (layout.RowIndex <= 0)
						{
							_owner.SetYScrollPosition(0);
						}
						else
						{
							_owner.SetYScrollPosition(layoutDrawRectangle.Top - 58);
						}
					}
					// move controls downwards - bottom row more visible
					else
					{
						// Scrolls down by the overflow past the bottom edge plus 18, then adds the
						// partial-row offset.
						int delta = (layoutDrawRectangle.Bottom - visibleRectangle.Bottom + 18);
						_owner.SetYScrollPosition(_owner.GetYScrollPosition() + delta + offset);
					}
				}
			}
		}

		/// <summary>
		/// Leftover height below the last whole row, minus 8; e.g. 500 % 200 = 100 gives 92, while
		/// an exact fit gives -8. A row height of zero would throw DivideByZeroException.
		/// </summary>
		private int calcAdditionalScrollOffset()
		{
			int controlHeight = _owner.Parent.ClientRectangle.Height;
			int rowHeight = (DimensionInfos.CoreGlobalInnerControlHeight - 8);
			int offset = System.Math.Abs(controlHeight % rowHeight) - 8;

			return offset;
		}

		/// <summary>
		/// An empty origin yields the item's position in content coordinates, which
		/// ensureLayoutVisible compares against the scroll window.
		/// </summary>
		private static Rectangle calcDrawRectangleForScrollVisible(BackendLayoutWrapper layout) => OneLayoutViewInfo.CalcDrawRectangle(Rectangle.Empty, layout);

		/// <summary>
		/// Offset by the owner's visible client area so the rectangle matches what Invalidate
		/// repaints.
		/// </summary>
		private Rectangle calcDrawRectangleForInvalidate(BackendLayoutWrapper layout) => OneLayoutViewInfo.CalcDrawRectangle(_owner.GetFullVisibleClientArea(), layout);

		public void NotifyMouseMove(HitTestResult hitInfo)
		{
			// The old value must be saved before it is overwritten, or the previous item would
			// keep its Hover flag.
			_previousHoverLayout = _currentHoverLayout;
			_currentHoverLayout = hitInfo.Layout;

			// check
			if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout))
			{
				// handle
				handleHoverChanged();
			}
		}

		public void NotifyMouseLeave()
		{
			_previousHoverLayout = _currentHoverLayout;
			// A null current reference makes handleHoverChanged only clear the old item.
			_currentHoverLayout = null;

			// check
			if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout))
			{
				// handle
				handleHoverChanged();
			}
		}

		public void NotifyMouseDoubleClick(HitTestResult hitInfo)
		{
			// Raises the owner's double-click event for any hit and leaves the selection
			// unchanged.
			if (hitInfo.IsOnAny())
			{
				// notify
				_owner.NotifyLayoutOrVariantDoubleClick();
			}
		}

		public void NotifyMouseClick(HitTestResult hitInfo)
		{
			// Only hits on a layout change the selection; other hits are ignored.
			if (hitInfo.IsOnLayout())
			{
				_previousSelectedLayout = _currentSelectedLayout;
				_currentSelectedLayout = hitInfo.Layout;

				// check
				if (!_previousSelectedLayout.IsEqualTo(_currentSelectedLayout))
				{
					// handle
					handleSelectedChanged(true);
				}
			}
		}

		/// <summary>
		/// Items sit two per row, so one page is 2 * RowsPerPage items; e.g. index 7 with 3 rows
		/// per page moves to max(7 - 6, 0) = 1.
		/// </summary>
		public void KeyboardGoPageUp(BackendLayoutWrapper[] infos)
		{
			// has layouts
			if ((infos != null) && (infos.Length > 0))
			{
				var resultInfo = SelectionHelper.MakeHitInfoForIndex(System.Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 2 * RowsPerPage, 0), infos);
				NotifyMouseClick(resultInfo);
			}
		}

		/// <summary>
		/// One row up is two items back, clamped at the first item.
		/// </summary>
		public void KeyboardGoUp(BackendLayoutWrapper[] infos)
		{
			// has layouts
			if ((infos != null) && (infos.Length > 0))
			{
				var resultInfo = SelectionHelper.MakeHitInfoForIndex(System.Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 2, 0), infos);
				NotifyMouseClick(resultInfo);
			}
		}

		public void KeyboardGoLeft(BackendLayoutWrapper[] infos)
		{
			// has layouts
			if ((infos != null) && (infos.Length > 0))
			{
				var resultInfo = SelectionHelper.MakeHitInfoForIndex(System.Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0), infos);
				NotifyMouseClick(resultInfo);
			}
		}

		public void KeyboardGoRight(BackendLayoutWrapper[] infos)
		{
			// has layouts
			if ((infos != null) && (infos.Length > 0))
			{
				// Clamped to the last item; e.g. with 10 items, index 9 stays at 9.
				var resultInfo = SelectionHelper.MakeHitInfoForIndex(System.Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1), infos);
				NotifyMouseClick(resultInfo);
			}
		}

		public void KeyboardGoDown(BackendLayoutWrapper[] infos)
		{
			// has layouts
			if ((infos != null) && (infos.Length > 0))
			{
				// One row down is two items on; e.g. index 8 of 10 becomes min(10, 9) = 9.
				var resultInfo = SelectionHelper.MakeHitInfoForIndex(System.Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 2, infos.Length - 1), infos);
				NotifyMouseClick(resultInfo);
			}
		}

		public void KeyboardGoPageDown(BackendLayoutWrapper[] infos)
		{
			// has layouts
			if ((infos != null) && (infos.Length > 0))
			{
				var resultInfo = SelectionHelper.MakeHitInfoForIndex(System.Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 2 * RowsPerPage, infos.Length - 1), infos);
				NotifyMouseClick(resultInfo);
			}
		}

		/// <summary>
		/// First and last item, whichever item is currently selected.
		/// </summary>
		public void KeyboardGoFirst(BackendLayoutWrapper[] infos)
		{
			// has layouts
			if ((infos != null) && (infos.Length > 0))
			{
				var resultInfo = SelectionHelper.MakeHitInfoForIndex(0, infos);
				NotifyMouseClick(resultInfo);
			}
		}

		public void KeyboardGoLast(BackendLayoutWrapper[] infos)
		{
			// has layouts
			if ((infos != null) && (infos.Length > 0))
			{
				var resultInfo = SelectionHelper.MakeHitInfoForIndex(infos.Length - 1, infos);
				NotifyMouseClick(resultInfo);
			}
		}
	}
}
