/*
 * Keeps the hover and selection state of the layout strip and its variants for the owning
 * LayoutSelectRootControl. Each kind of state is held as a previous/current pair for layouts and
 * for variants. The Notify and Keyboard methods move current into previous, store the new item
 * and, when anything differs, call a handler. The handler clears the flag on the old item, sets it
 * on the new one and invalidates only those rectangles. Keyboard moves build a synthetic hit
 * result and go through NotifyMouseClick, so keys and clicks share one selection path. Selection
 * keeps the layout and the variant consistent and scrolls the chosen layout into view.
 */
using System;
using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendBase
{
    internal sealed class HitTestController
    {
        /// <summary>
        /// Hover pair for layouts: previous holds the item whose Hover flag may need clearing, and
        /// current holds the item that should carry the flag.
        /// </summary>
        private BackendLayoutWrapper _previousHoverLayout;
        private BackendLayoutWrapper _currentHoverLayout;
        private BackendVariantWrapper _previousHoverVariant;
        private BackendVariantWrapper _currentHoverVariant;

        /// <summary>
        /// Selection pairs, kept the same way as the hover pairs but with the Selected flag.
        /// </summary>
        private BackendLayoutWrapper _previousSelectedLayout;
        private BackendLayoutWrapper _currentSelectedLayout;
        private BackendVariantWrapper _previousSelectedVariant;
        private BackendVariantWrapper _currentSelectedVariant;
        private readonly LayoutSelectRootControl _owner;

        public HitTestController(LayoutSelectRootControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Each pair is checked on its own, so moving between variants of one layout repaints only
        /// the two variants. Update runs only when something was actually invalidated.
        /// </summary>
        private void handleHoverChanged()
        {
            bool wasChanged = false;

            // WasChanged and IsEqualTo are called here even when the field is null, for example on
            // the first hover.
            if (_previousHoverLayout.WasChanged(_currentHoverLayout))
            {
                if (_previousHoverLayout != null)
                {
                    var rect = calcDrawRectangle(_previousHoverLayout);
                    _previousHoverLayout.State &= ~ItemState.Hover;
                    _owner.Invalidate(rect);
                    wasChanged = true;
                }

                if (_currentHoverLayout != null)
                {
                    var rect = calcDrawRectangle(_currentHoverLayout);
                    _currentHoverLayout.State |= ItemState.Hover;
                    _owner.Invalidate(rect);
                    wasChanged = true;
                }
            }

            if (_previousHoverVariant.WasChanged(_currentHoverVariant))
            {
                if (_previousHoverVariant != null)
                {
                    var rect = calcDrawRectangle(_previousHoverVariant);
                    _previousHoverVariant.State &= ~ItemState.Hover;
                    _owner.Invalidate(rect);
                    wasChanged = true;
                }

                if (_currentHoverVariant != null)
                {
                    var rect = calcDrawRectangle(_currentHoverVariant);
                    _currentHoverVariant.State |= ItemState.Hover;
                    _owner.Invalidate(rect);
                    wasChanged = true;
                }
            }

            if (wasChanged)
                _owner.Update();
        }

        /// <summary>
        /// Passing force = true skips the layout comparison, so the layout block runs on every call
        /// from NotifyMouseClick.
        /// </summary>
        private void handleSelectedChanged(bool force)
        {
            bool wasChanged = false;

            if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout))
            {
                if (_previousSelectedLayout != null)
                {
                    var rect = calcDrawRectangle(_previousSelectedLayout);
                    _previousSelectedLayout.State &= ~ItemState.Selected;
                    _owner.Invalidate(rect);
                    wasChanged = true;
                }

                if (_currentSelectedLayout != null)
                {
                    var rect = calcDrawRectangle(_currentSelectedLayout);
                    _currentSelectedLayout.State |= ItemState.Selected;
                    _owner.Invalidate(rect);
                    wasChanged = true;

                    // When a layout is chosen and the selected variant is missing or belongs to
                    // another layout (compared by Index), selection moves to that layout's first
                    // variant, or to null if it has none. Recording the previous variant lets the
                    // next block clear its flag.
                    if (_currentSelectedVariant == null || (_currentSelectedVariant.Parent.Index != _currentSelectedLayout.Index))
                    {
                        _previousSelectedVariant = _currentSelectedVariant;
                        _currentSelectedVariant = _currentSelectedLayout.Variants.Length > 0 ? _currentSelectedLayout.Variants[0] : null;
                    }
                }
            }

            // Runs after the layout block, so it also reacts to a variant chosen automatically
            // above.
            if (_previousSelectedVariant.WasChanged(_currentSelectedVariant))
            {
                if (_previousSelectedVariant != null)
                {
                    var rect = calcDrawRectangle(_previousSelectedVariant);
                    _previousSelectedVariant.State &= ~ItemState.Selected;
                    _owner.Invalidate(rect);
                    wasChanged = true;
                }

                if (_currentSelectedVariant != null)
                {
                    var rect = calcDrawRectangle(_currentSelectedVariant);
                    _currentSelectedVariant.State |= ItemState.Selected;
                    _owner.Invalidate(rect);
                    wasChanged = true;

                    // A variant is never left selected under an unselected layout: its Parent
                    // (compared by reference) becomes the selected layout and gets the flag.
                    if (_currentSelectedLayout == null || (_currentSelectedLayout != _currentSelectedVariant.Parent))
                    {
                        _currentSelectedLayout = _currentSelectedVariant.Parent;
                        _currentSelectedLayout.State |= ItemState.Selected;
                    }

                    // The parent layout's area is invalidated on every variant change, not just
                    // when the layout itself changed.
                    var layoutRect = calcDrawRectangle(_currentSelectedLayout);
                    _owner.Invalidate(layoutRect);
                }
            }

            // Order: listeners are told first, the control repaints at once, and only then does
            // scrolling begin, so the new selection is already drawn while it scrolls.
            if (wasChanged)
            {
                _owner.NotifyNeedUpdateUI();

                _owner.Update();

                ensureLayoutVisible(_currentSelectedLayout);
            }
        }

        /// <summary>
        /// The visible window is the parent's client size placed at the current horizontal scroll
        /// position, in control coordinates.
        /// </summary>
        private void ensureLayoutVisible(BackendLayoutWrapper layout)
        {
            if (layout == null)
                return;

            var rect = calcDrawRectangle(layout);

            var visRect = new Rectangle(_owner.GetXScrollPosition(), 0, _owner.Parent.ClientRectangle.Width, _owner.Parent.ClientRectangle.Height);

            // A layout that lies fully inside the window causes no scrolling.
            if (!visRect.Contains(rect))
            {
                var offset = calcAdditionalScrollOffset();

                // A layout cut off on the left is scrolled so that its left edge sits at the
                // window's left edge.
                if (rect.Left <= visRect.Left)
                {
                    // left edge is left of visible area
                    _owner.SetXScrollPosition(rect.Left, true);
                }
                else
                {
                    // right edge of element is out of visible area
                    // calc offset needed to show this element

                    int needed = rect.Right - visRect.Right;

                    // With a window of 0..1000 and a layout ending at 1100, needed is 100, and the
                    // extra offset is added to pull the next item into view as well.
                    _owner.SetXScrollPosition(_owner.GetXScrollPosition() + needed + offset, true);
                }
            }

        }

        /// <summary>
        /// The remainder of the visible width divided by one item's stride (block width plus the 22
        /// px gap), plus one gap. A width of 1000 and a stride of 300 give 100 + 22 = 122.
        /// </summary>
        private int calcAdditionalScrollOffset()
        {
            var fullWidth = _owner.Parent.ClientRectangle.Width;
            var itemWidth = DimensionInfos.OneLayoutBlockWidth + 22;

            var offset = Math.Abs(fullWidth % itemWidth) + 22;

            return offset;
        }

        private static Rectangle calcDrawRectangle(BackendLayoutWrapper layout)
        {
            return OneLayoutViewInfo.CalcDrawRectangle(layout);
        }

        private static Rectangle calcDrawRectangle(BackendVariantWrapper variant)
        {
            return SingleVariantViewInfo.CalcDrawRectangle(variant);

        }

        /// <summary>
        /// Over an item, hover moves to it, and the handler runs only if the layout or the variant
        /// differs. Over empty space it acts as if the mouse had left.
        /// </summary>
        public void NotifyMouseMove(HitTestResult hitInfo)
        {
            if (hitInfo.IsOnAny())
            {
                _previousHoverLayout = _currentHoverLayout;
                _currentHoverLayout = hitInfo.Layout;

                _previousHoverVariant = _currentHoverVariant;
                _currentHoverVariant = hitInfo.Variant;

                if ((!_previousHoverLayout.IsEqualTo(_currentHoverLayout)) || (!_previousHoverVariant.IsEqualTo(_currentHoverVariant)))
                {
                    handleHoverChanged();
                }
            }
            else
            {
                NotifyMouseLeave();
            }
        }

        /// <summary>
        /// Clears both hover items; nothing is repainted if nothing was hovered before.
        /// </summary>
        public void NotifyMouseLeave()
        {
            _previousHoverLayout = _currentHoverLayout;
            _currentHoverLayout = null;

            _previousHoverVariant = _currentHoverVariant;
            _currentHoverVariant = null;

            if ((!_previousHoverLayout.IsEqualTo(_currentHoverLayout)) || (!_previousHoverVariant.IsEqualTo(_currentHoverVariant)))
            {
                handleHoverChanged();
            }
        }

        /// <summary>
        /// Only raises the owner's event. Selection was already updated by the click that the
        /// control sends first.
        /// </summary>
        public void NotifyMouseDoubleClick(HitTestResult hitInfo)
        {
            if (hitInfo.IsOnAny())
            {
                _owner.NotifyLayoutOrVariantDoubleClick();
            }
        }

        /// <summary>
        /// The previous layout is always recorded, but the previous variant is updated only on
        /// variant hits. A layout hit compares against whatever variant was recorded earlier.
        /// </summary>
        public void NotifyMouseClick(HitTestResult hitInfo)
        {
            if (hitInfo.IsOnAny())
            {
                _previousSelectedLayout = _currentSelectedLayout;

                if (hitInfo.IsOnLayout())
                {
                    _currentSelectedLayout = hitInfo.Layout;
                }
                else if (hitInfo.IsOnVariant())
                {
                    _previousSelectedVariant = _currentSelectedVariant;
                    _currentSelectedVariant = hitInfo.Variant;

                    if (_currentSelectedVariant != null)
                    {
                        // The layout is taken from the clicked variant, so clicking a variant
                        // selects its layout too.
                        _currentSelectedLayout = _currentSelectedVariant.GetParent();
                    }
                }

                // Runs the handler when the layout changed, or when a previously recorded variant
                // differs from the new one.
                if ((!_previousSelectedLayout.IsEqualTo(_currentSelectedLayout)) || (_previousSelectedVariant != null && (!_previousSelectedVariant.IsEqualTo(_currentSelectedVariant))))
                {
                    handleSelectedChanged(true);
                }
            }
        }

        /// <summary>
        /// Steps one layout to the left and stays at index 0 at the start. The result is fed
        /// through NotifyMouseClick like a real click.
        /// </summary>
        public void KeyboardGoLeft(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
                return;

            var selectedIndex = SelectionHelper.GetSelectedLayoutIndex(infos);

            var infoNew = Math.Max(selectedIndex - 1, 0);

            var hitInfo = SelectionHelper.MakeHitInfoForIndex(infoNew, infos);

            NotifyMouseClick(hitInfo);
        }

        /// <summary>
        /// Steps one layout to the right, clamped to the last index, for example staying at 4 when
        /// there are 5 layouts.
        /// </summary>
        public void KeyboardGoRight(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
                return;

            var selectedIndex = SelectionHelper.GetSelectedLayoutIndex(infos);

            var infoNew = Math.Min(selectedIndex + 1, infos.Length - 1);

            var hitInfo = SelectionHelper.MakeHitInfoForIndex(infoNew, infos);

            NotifyMouseClick(hitInfo);
        }

        /// <summary>
        /// Jumps to the first layout by making a hit on index 0.
        /// </summary>
        public void KeyboardGoFirst(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
                return;

            var hitInfo = SelectionHelper.MakeHitInfoForIndex(0, infos);

            NotifyMouseClick(hitInfo);
        }

        /// <summary>
        /// Jumps to the last layout by making a hit on index Length - 1.
        /// </summary>
        public void KeyboardGoLast(BackendLayoutWrapper[] infos)
        {
            if (infos == null || infos.Length == 0)
                return;

            var hitInfo = SelectionHelper.MakeHitInfoForIndex(infos.Length - 1, infos);

            NotifyMouseClick(hitInfo);
        }
    }
}
