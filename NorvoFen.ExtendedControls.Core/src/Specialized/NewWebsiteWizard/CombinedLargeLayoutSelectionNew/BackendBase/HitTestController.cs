/*
 * Tracks which layout item in a two-column grid is hovered and which is selected, and turns mouse
 * and keyboard notifications into item state flags, partial repaints and scrolling on the owner
 * control. The mouse move, leave and click paths first move the current item into the matching
 * "previous" field and then store the new one. The handle methods compare that pair, clear Hover
 * or Selected on the old item, set it on the new one, invalidate both draw rectangles and repaint
 * at once. Keyboard moves build a hit result for a target index and pass it through
 * NotifyMouseClick, so keys and clicks share one selection path. HitTestHelper maps pixel
 * rectangles to item indexes and back, using the same row pitch of item height plus spacing.
 */
using System;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase
{
	internal sealed class HitTestController
	{
		/// <summary>
		/// Only kept so handleHoverChanged can clear the Hover flag and repaint the old item; null
		/// means nothing was hovered.
		/// </summary>
		BackendLayoutWrapper _previousHoverLayout;

		BackendLayoutWrapper _currentHoverLayout;

		BackendLayoutWrapper _previousSelectedLayout;

		/// <summary>
		/// The selected pair works like the hover pair, but the current value stays until a click
		/// on another layout or Clear.
		/// </summary>
		BackendLayoutWrapper _currentSelectedLayout;

		readonly LayoutSelectRootControl _owner;

		/// <summary>
		/// Drops the references only: Hover or Selected flags already set on wrapper objects stay
		/// set, and nothing is invalidated.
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
		/// Counts only rows that fit completely, because GetRowsPerPage uses integer division.
		/// </summary>
		int RowsPerPage => HitTestHelper.GetRowsPerPage(_owner.Parent.ClientRectangle);

		private void handleHoverChanged()
		{
			bool needUpdate = false;
			// Two nulls count as unchanged, and two wrappers with the same Index count as the same
			// item.
			if (_previousHoverLayout.WasChanged(_currentHoverLayout))
			{
				if (_previousHoverLayout != null)
				{
					// The rectangle is taken from the item before its flag changes, then only that
					// region is marked for repaint.
					Rectangle beforeDirtyRect = calcDrawRectangle(_previousHoverLayout);
					_previousHoverLayout.State &= ~ItemState.Hover;
					_owner.Invalidate(beforeDirtyRect);
					needUpdate = true;
				}

				if (_currentHoverLayout != null)
				{
					Rectangle nowDirtyRect = calcDrawRectangle(_currentHoverLayout);
					_currentHoverLayout.State |= ItemState.Hover;
					_owner.Invalidate(nowDirtyRect);
					needUpdate = true;
				}
			}
			if (needUpdate)
			{
				// Control.Update paints the invalidated regions now instead of waiting for the
				// next paint message.
				_owner.Update();
			}
		}

		private void handleSelectedChanged(bool force)
		{
			bool needUpdate = false;
			// NotifyMouseClick passes true only after its own IsEqualTo check, so on that path the
			// WasChanged test is skipped.
			if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout))
			{
				if (_previousSelectedLayout != null)
				{
					Rectangle beforeDirtyRect = calcDrawRectangle(_previousSelectedLayout);
					_previousSelectedLayout.State &= ~ItemState.Selected;
					_owner.Invalidate(beforeDirtyRect);
					needUpdate = true;
				}

				if (_currentSelectedLayout != null)
				{
					Rectangle nowDirtyRect = calcDrawRectangle(_currentSelectedLayout);
					_currentSelectedLayout.State |= ItemState.Selected;
					_owner.Invalidate(nowDirtyRect);
					needUpdate = true;
				}
			}
			if (needUpdate)
			{
				_owner.NotifyNeedUpdateUI();
				_owner.Update();
				// Scrolling is checked only when a repaint happened, and only for the new
				// selection; a null selection is ignored.
				ensureLayoutVisible(_currentSelectedLayout);
			}
		}

		/// <summary>
		/// The item rectangle is compared with a window that starts at the current vertical scroll
		/// position and has the size of the parent's client area; an item fully inside it leaves
		/// the scroll position unchanged.
		/// </summary>
		private void ensureLayoutVisible(BackendLayoutWrapper layout)
		{
			if (layout != null)
			{
				Rectangle layoutRect = calcDrawRectangle(layout);
				Rectangle visibleRect = new Rectangle(0, _owner.GetYScrollPosition(), _owner.Parent.ClientRectangle.Width, _owner.Parent.ClientRectangle.Height);
				if (!visibleRect.Contains(layoutRect))
				{
					int additionalOffset = calcAdditionalScrollOffset();
					// This also covers items that are only partly above the window. Row 0 scrolls
					// to 0 so the top padding stays visible. Other rows scroll so the item top
					// sits 50 pixels below the window top; for example, a top of 560 gives a
					// scroll position of 510.
					if (layoutRect.Top <= visibleRect.Top)
					{
						if (layout.RowIndex <= 0)
						{
							_owner.SetYScrollPosition(0, true);
							return;
						}
						_owner.SetYScrollPosition(layoutRect.Top - DimensionInfos.InnerControlPaddingTop, true);
						return;
					}
					// Example: scroll position 600 and client height 400 give a window bottom of
					// 1000. An item bottom of 1050 gives 50 + 18 = 68, and
					// calcAdditionalScrollOffset is added on top of that.
					int delta = (layoutRect.Bottom - visibleRect.Bottom) + DimensionInfos.InnerControlPaddingBottom;
					_owner.SetYScrollPosition(_owner.GetYScrollPosition() + delta + additionalOffset, true);
                }
			}
		}

		/// <summary>
		/// The remainder of the parent height divided by one row pitch, plus 18. For example, with
		/// a pitch of 218 and a height of 500, 500 % 218 = 64 and the result is 82.
		/// </summary>
		private int calcAdditionalScrollOffset()
		{
			int parentHeight = _owner.Parent.ClientRectangle.Height;
			int sum = DimensionInfos.CoreGlobalInnerControlHeight + DimensionInfos.InnerControlPaddingBottom;
			return System.Math.Abs(parentHeight % sum) + DimensionInfos.InnerControlPaddingBottom;
		}

		private static Rectangle calcDrawRectangle(BackendLayoutWrapper layout)
		{
			return OneLayoutViewInfo.CalcDrawRectangle(layout);
		}

		/// <summary>
		/// A null Layout in the hit result clears the hover, because handleHoverChanged treats null
		/// as "no item".
		/// </summary>
		public void NotifyMouseMove(HitTestResult hitInfo)
		{
			_previousHoverLayout = _currentHoverLayout;
			_currentHoverLayout = hitInfo.Layout;
			if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout))
			{
				handleHoverChanged();
			}
		}

		public void NotifyMouseLeave()
		{
			_previousHoverLayout = _currentHoverLayout;
			_currentHoverLayout = null;
			if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout))
			{
				handleHoverChanged();
			}
		}

		/// <summary>
		/// A double click only notifies the owner and does not change the selection itself.
		/// </summary>
		public void NotifyMouseDoubleClick(HitTestResult hitInfo)
		{
			if (hitInfo.IsOnAny())
			{
				_owner.NotifyLayoutOrVariantDoubleClick();
			}
		}

		public void NotifyMouseClick(HitTestResult hitInfo)
		{
			if (hitInfo.IsOnAny())
			{
				_previousSelectedLayout = _currentSelectedLayout;
				// A hit that is on something but not on a layout keeps the current selection, so
				// IsEqualTo returns true and nothing repaints.
				if (hitInfo.IsOnLayout())
				{
					_currentSelectedLayout = hitInfo.Layout;
				}
				if (!_previousSelectedLayout.IsEqualTo(_currentSelectedLayout))
				{
					handleSelectedChanged(true);
				}
			}
		}

		public void KeyboardGoPageUp(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}
			// With two columns, 2 * RowsPerPage indexes is one page of rows. For example, selected
			// 13 with 3 rows per page gives 13 - 6 = 7, and the result is clamped at 0.
			HitTestResult hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 2 * RowsPerPage, 0), infos);
			NotifyMouseClick(hitInfo);
		}

		public void KeyboardGoUp(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}
			// Subtracting 2 moves up one row in the same column.
			HitTestResult hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 2, 0), infos);
			NotifyMouseClick(hitInfo);
		}

		public void KeyboardGoLeft(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}
			// Stepping one index back from column 0 wraps to the end of the previous row, for
			// example from 2 to 1.
			HitTestResult hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0), infos);
			NotifyMouseClick(hitInfo);
		}

		public void KeyboardGoRight(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}
			// The result is clamped to the last index, so pressing Right on the last item selects
			// it again and nothing repaints.
			HitTestResult hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1), infos);
			NotifyMouseClick(hitInfo);
		}

		public void KeyboardGoDown(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}
			HitTestResult hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 2, infos.Length - 1), infos);
			NotifyMouseClick(hitInfo);
		}

		public void KeyboardGoPageDown(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}
			HitTestResult hitInfo = SelectionHelper.MakeHitInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 2 * RowsPerPage, infos.Length - 1), infos);
			NotifyMouseClick(hitInfo);
		}

		public void KeyboardGoFirst(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}
			HitTestResult hitInfo = SelectionHelper.MakeHitInfoForIndex(0, infos);
			NotifyMouseClick(hitInfo);
		}

		public void KeyboardGoLast(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}
			HitTestResult hitInfo = SelectionHelper.MakeHitInfoForIndex(infos.Length - 1, infos);
			NotifyMouseClick(hitInfo);
		}
	}

	/// <summary>
	/// Row pitch is item height plus InnerControlPaddingBottom, and the first row starts
	/// InnerControlPaddingTop pixels down.
	/// </summary>
	internal static class HitTestHelper
	{
		/// <summary>
		/// Returns an array typed as IEnumerable, and an empty one when itemCount is zero or below.
		/// Example with pitch 218: top 300 maps to row 1, index 2. Bottom 700 maps to row 2, index
		/// 4, plus 2 gives 6. With 5 items, 6 is clamped to 4, so the result is 2, 3, 4.
		/// </summary>
		public static System.Collections.Generic.IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
		{
			System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>();
			if (itemCount > 0)
			{
				int first = limitRange(getCombinedItemIndexAtY(rectangle.Top, true), 0, itemCount - 1);
				int last = limitRange(getCombinedItemIndexAtY(rectangle.Bottom, false), 0, itemCount - 1);
				for (int i = first; i <= last; ++i) {
					result.Add(i);
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// Example: a height of 500 with a pitch of 218 gives 2 rows.
		/// </summary>
		public static int GetRowsPerPage(Rectangle rectangle) => rectangle.Height / (DimensionInfos.CoreGlobalInnerControlHeight + DimensionInfos.InnerControlPaddingBottom);

		private static int limitRange(int value, int minValue, int maxValue) => Math.Min(maxValue, Math.Max(value, minValue));

		private static int getCombinedItemIndexAtY(int y, bool min)
		{
			const int paddingTop = DimensionInfos.InnerControlPaddingTop;
			const int paddingBottom = DimensionInfos.InnerControlPaddingBottom;
			y -= paddingTop;
			int sum = DimensionInfos.CoreGlobalInnerControlHeight + paddingBottom;
			int idx = (y / sum) * 2;
			// When min is false, the result is the first index of the following row rather than
			// the last index of this one.
			return min ? idx : idx + 2;
		}

		/// <summary>
		/// The two columns are fixed through index / 2 and index % 2. Example: index 3 gives row 1
		/// and column 1, so x = block width + 18 and y = 50 + one pitch.
		/// </summary>
		public static Point GetCombinedItemStart(int index)
		{
			int row = index / 2;
			return new Point((index % 2) * (DimensionInfos.OneLayoutBlockWidth + DimensionInfos.InnerControlPaddingBottom),
				DimensionInfos.InnerControlPaddingTop + (row * (DimensionInfos.CoreGlobalInnerControlHeight + DimensionInfos.InnerControlPaddingBottom)));
		}
	}
}
