using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.Frontend;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendBase
{
	/// <summary>
	/// Steuert hit testing.
	/// </summary>
	internal sealed class HitTestController
	{
		/// <summary>
		/// Letzte mit der Maus überfahrenen Layout-Info.
		/// </summary>
		BackendLayoutWrapper _previousHoverLayout;

		/// <summary>
		/// Aktuell mit der Maus überfahrenen Layout-Info.
		/// </summary>
		BackendLayoutWrapper _currentHoverLayout;

		/// <summary>
		/// Letzte angeklickte Layout-Info
		/// </summary>
		BackendLayoutWrapper _previousSelectedLayout;

		/// <summary>
		/// Derzeit selektierte Layout-Info.
		/// </summary>
		BackendLayoutWrapper _currentSelectedLayout;

		/// <summary>
		/// Referenz auf eigentliche Steuerung.
		/// </summary>
		private readonly LayoutSelectRootControl _owner;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public HitTestController(LayoutSelectRootControl owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// Entfernt derzeitige Selektion.
		/// </summary>
		public void RemoveSelection()
		{
			if (_currentSelectedLayout != null)
			{
				_currentSelectedLayout.State &= ~ItemState.Selected;
				_owner.Invalidate(calcDrawRectangle(_currentSelectedLayout));
			}

			_previousSelectedLayout = null;
			_currentSelectedLayout = null;
		}

		/// <summary>
		/// Behandelt Anzeigeänderung bei Mousover oder bei Maus verlässt Bereich.
		/// </summary>
		void handleHoverChanged()
		{
			bool anythingChanged = false;

			if (_previousHoverLayout.WasChanged(_currentHoverLayout))
			{
				// Anything changed:
				if (_previousHoverLayout != null)
				{
					// undo old first.
					var oldMouseRecangle = calcDrawRectangle(_previousHoverLayout);
					_previousHoverLayout.State &= ~ItemState.Hover;
					_owner.Invalidate(oldMouseRecangle);
					anythingChanged = true;
				}

				if (_currentHoverLayout != null)
				{
					// new layout.
					var mouseRect = calcDrawRectangle(_currentHoverLayout);
					_currentHoverLayout.State |= ItemState.Hover;
					_owner.Invalidate(mouseRect);
					anythingChanged = true;
				}
			}

			if (anythingChanged)
			{
				_owner.Update();
			}
		}

		/// <summary>
		/// Behandelt Anzeigeänderung bei Mouseclick / Selektion.
		/// </summary>
		void handleSelectedChanged(bool force, bool animate = true)
		{
			bool anythingChanged = false;

			if (force || _previousSelectedLayout.WasChanged(_currentSelectedLayout))
			{
				// Anything changed:
				if (_previousSelectedLayout != null)
				{
					// undo old first.
					var oldMouseRecangle = calcDrawRectangle(_previousSelectedLayout);
					_previousSelectedLayout.State &= ~ItemState.Selected;
					_owner.Invalidate(oldMouseRecangle);
					anythingChanged = true;
				}

				if (_currentSelectedLayout != null)
				{
					// new layout.
					var mouseRect = calcDrawRectangle(_currentSelectedLayout);
					_currentSelectedLayout.State |= ItemState.Selected;
					_owner.Invalidate(mouseRect);
					anythingChanged = true;
				}
			}

			if (anythingChanged)
			{
				_owner.NotifyNeedUpdateUI();
				_owner.Update();
				ensureLayoutVisible(_currentSelectedLayout, animate);
			}
		}

		/// <summary>
		/// Stellt sicher, dass das aktuell selektierte Layout im sichtbaren Bereich liegt.
		/// </summary>
		internal void ensureLayoutVisible(BackendLayoutWrapper layout, bool animate = true)
		{
			if (layout != null)
			{
				var layoutRect = calcDrawRectangle(layout);

				var rootRect = new Rectangle(_owner.GetXScrollPosition(), 0, _owner.Parent.ClientRectangle.Width, _owner.Parent.ClientRectangle.Height);

				if (!rootRect.Contains(layoutRect))
				{
					// Layout ist außerhalb des sichtbaren Bereichs.
					var additionalScrollOffset = calcAdditionalScrollOffset();

					if (layoutRect.Left <= rootRect.Left)
					{
						// nicht sichtbar, weil weiter links.
						_owner.SetXScrollPosition(layoutRect.Left - 19, animate);
					}
					else
					{
						// nicht sichtbar, weil weiter rechts.
						var scrollNeededForDisplay = layoutRect.Right - rootRect.Right;
						_owner.SetXScrollPosition(_owner.GetXScrollPosition() + scrollNeededForDisplay + additionalScrollOffset, animate);
					}
				}
			}
		}

		/// <summary>
		/// Calculates an additional amount of pixels to scroll to so the complete last layout is visible.
		/// </summary>
		private int calcAdditionalScrollOffset()
		{
			var visibleAreaWidth = _owner.Parent.ClientRectangle.Width;
			var singleLayoutWithGapWidth = BackendDimensions.DimensionInfos.OneLayoutBlockWidth + 6;
			var tailingOverlapPixels = visibleAreaWidth % singleLayoutWithGapWidth;
			var additionalScrollOffset = Math.Abs(tailingOverlapPixels) + 6; //= verschiebung um restbreite für ungenutzte restfläche und fülle.

			return additionalScrollOffset;
		}

		/// <summary>
		/// Ermittelt das Recatngle in dem eine Layout-Info transportierende View angezeigt wird.
		/// </summary>
		static Rectangle calcDrawRectangle(BackendLayoutWrapper layout)
		{
			return OneLayoutViewInfo.CalcDrawRectangle(layout);
		}


		/// <summary>
		/// Steuerung benachrichtigen, dass er sich bewegt wird.
		/// </summary>
		public void NotifyMouseMove(HitTestResult hitInfo)
		{
			if (hitInfo.IsOnAny())
			{
				_previousHoverLayout = _currentHoverLayout;
				_currentHoverLayout = hitInfo.Layout;

				if (!_previousHoverLayout.IsEqualTo(_currentHoverLayout))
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
		/// Beruecksichtigt mouse leave
		/// </summary>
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
		/// Event bevor derzeitiges Selected-Layout geändert wird.
		/// </summary>
		public event EventHandler<SelectedLayoutChangingEventArgs> SelectedLayoutChanging;


		/// <summary>
		/// Event nachdem derzeitiges Selected-Layout geändert wurde.
		/// </summary>
		public event EventHandler<SelectedLayoutChangedEventArgs> SelectedLayoutChanged;

		/// <summary>
		/// Löst das Event SelectedLayoutChanging ohne vorherige Veränderungen aus.
		/// </summary>
		public void TriggerSelectedLayoutChangingEvent()
		{
			var eargs = new SelectedLayoutChangingEventArgs(_currentSelectedLayout?.Index ?? -1, _currentSelectedLayout?.UnderlyingInfo);
			SelectedLayoutChanging?.Invoke(this, eargs);
		}

		/// <summary>
		/// Löst das Event SelectedLayoutChanged ohne vorherige Veränderungen aus.
		/// </summary>
		public void TriggerSelectedLayoutChangedEvent()
		{
			var eargs = new SelectedLayoutChangedEventArgs(_currentSelectedLayout?.Index ?? -1, _currentSelectedLayout?.UnderlyingInfo);
			SelectedLayoutChanged?.Invoke(this, eargs);
		}

		/// <summary>
		/// Steuerung benachrichtigen, dass mouse down ggf am layout stattfand.
		/// </summary>
		public void NotifyMouseClick(HitTestResult hitInfo, bool animate = true)
		{
			if (hitInfo.IsOnAny())
			{
				_previousSelectedLayout = _currentSelectedLayout;

				if (hitInfo.IsOnLayout())
				{
					if (!_previousSelectedLayout.IsEqualTo(hitInfo.Layout))
					{
						var h = SelectedLayoutChanging;

						if (h != null)
						{
							SelectedLayoutChangingEventArgs eargs = new SelectedLayoutChangingEventArgs(hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo);
							h(this, eargs);

							if (eargs.Cancel)
							{
								// Event-Consumer trifft Wahl, dass er Änderung abbrechen möchte.
								return;
							}
						}
					}
					_currentSelectedLayout = hitInfo.Layout;
				}

				if (!_previousSelectedLayout.IsEqualTo(_currentSelectedLayout))
				{
					handleSelectedChanged(true, animate);
					var h = SelectedLayoutChanged;
					if (h != null)
					{
						SelectedLayoutChangedEventArgs eargs = new SelectedLayoutChangedEventArgs(hitInfo.Layout.Index, hitInfo.Layout.UnderlyingInfo);
						h(this, eargs);
					}
				}
			}
		}

		/// <summary>
		/// Aufgerufen wenn Nav mit Pfeiltaste zu links
		/// </summary>
		/// <param name="infos"></param>
		public void KeyboardGoLeft(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}

			var hitInfo = SelectionHelper.MakeHiInfoForIndex(Math.Max(SelectionHelper.GetSelectedLayoutIndex(infos) - 1, 0), infos);

			NotifyMouseClick(hitInfo);
		}

		/// <summary>
		/// Aufgerufen wenn Nav mit Pfeiltaste zu rechts
		/// </summary>
		/// <param name="infos"></param>
		public void KeyboardGoRight(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}

			var hitInfo = SelectionHelper.MakeHiInfoForIndex(Math.Min(SelectionHelper.GetSelectedLayoutIndex(infos) + 1, infos.Length - 1), infos);

			NotifyMouseClick(hitInfo);
		}

		/// <summary>
		/// Aufgerufen wenn Nav mit Ctrl+Pos1
		/// </summary>
		/// <param name="infos"></param>
		public void KeyboardGoFirst(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}

			var hitInfo = SelectionHelper.MakeHiInfoForIndex(0, infos);

			NotifyMouseClick(hitInfo);
		}

		/// <summary>
		/// Aufgerufen wenn Nav mit Ctrl+End
		/// </summary>
		/// <param name="infos"></param>
		public void KeyboardGoLast(BackendLayoutWrapper[] infos)
		{
			if (infos == null || infos.Length <= 0)
			{
				return;
			}

			var hitInfo = SelectionHelper.MakeHiInfoForIndex(infos.Length - 1, infos);

			NotifyMouseClick(hitInfo);
		}

		/// <summary>
		/// Ruft die Info ab, die derzeit ausgewählt ist.
		/// </summary>
		/// <returns></returns>
		public BackendLayoutWrapper GetSelectedLayout()
		{
			return _currentSelectedLayout;
		}

	}//cla H
}
