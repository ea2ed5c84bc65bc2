/*
 * Replaces the DevExpress scrollable control's scrollbar sizing: it measures the content from the
 * visible children, decides which bars are needed, and keeps the scroll origin in range.
 * AdjustFormScrollbars drives each pass, and ApplyScrollbarChanges runs CalcScrollMargin,
 * UpdateDisplayRectangleBounds, SetVisibleScrollbars and SetDisplayRectangleSize in that order.
 * The shared state lives in private XtraScrollableControl fields, which the internal accessors
 * reach through reflection. ForceUpdate does nothing between BeginUpdate and EndUpdate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Skinning.CustomScrollable;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomGroup.ScrollableGroupForArrowDialogs
{
	[Designer(typeof(WorkingAreaDesigner))]
	public class MyXtraScrollableHelperControl : MyScrollableControl
	{
		// Each FiledInfoHtml takes its space with the scrollbars
		// when runs to the right-bottom position.
		// It makes irritation sometimes.
		// Type of using- in BeginUpdate/EndUpdate helps to avoid it.
		private bool _isLock;
		#region ProtectedAccessors
		/// <summary>
		/// The Rectangle and Size accessors look up a private XtraScrollableControl field by name
		/// on every access; if the name is not found, GetField returns null and the access throws.
		/// </summary>
		internal Rectangle displayRect
		{
			get { return (Rectangle) GetField("displayRect").GetValue(this); }
			set { GetField("displayRect").SetValue(this, value); }
		}

		internal bool hscrollVisible
		{
			get { return HScrollVisible; }
			set { HScrollVisible = value; }
		}

		internal Size requestedScrollMargin
		{
			get { return (Size) GetField("requestedScrollMargin").GetValue(this); }
			set { GetField("requestedScrollMargin").SetValue(this, value); }
		}

		internal Size scrollMargin
		{
			get { return (Size) GetField("scrollMargin").GetValue(this); }
			set { GetField("scrollMargin").SetValue(this, value); }
		}

		internal Size userAutoScrollMinSize
		{
			get { return (Size) GetField("userAutoScrollMinSize").GetValue(this); }
			set { GetField("userAutoScrollMinSize").SetValue(this, value); }
		}

		internal bool vscrollVisible
		{
			get { return VScrollVisible; }
			set { VScrollVisible = value; }
		}
		#endregion

		/// <summary>
		/// clientRect is the client area with no bars and reversedClientRect the area with both bars, and
		/// the content starts at reversedClientRect's size. A bar stays only if the content overflows the
		/// area without bars, and showing one bar shrinks the other axis, which may then need its
		/// own bar. Example: with 200x100 free, content 300x90 and a horizontal bar 20 high, 80 is
		/// left, so the vertical bar turns on too. Returns true if the bars or the content size
		/// changed.
		/// </summary>
		protected override bool ApplyScrollbarChanges(Rectangle display)
		{
			var result = false;
			var hScrollVisibility = false;
			var vScrollVisibility = false;
			var clientRect = ClientRectangle;
			var reversedClientRect = clientRect;
			if (hscrollVisible)
				clientRect.Height += DefaultHScrollBarHeight;
			else
				reversedClientRect.Height -= DefaultHScrollBarHeight;
			if (vscrollVisible)
				clientRect.Width += DefaultVScrollBarWidth;
			else
				reversedClientRect.Width -= DefaultVScrollBarWidth;
			var userWidth = reversedClientRect.Width;
			var userHeight = reversedClientRect.Height;
			CalcScrollMargin();
			// An explicit minimum size replaces the starting size and turns both bars on for now;
			// the fit checks below can still turn them off.
			if (!userAutoScrollMinSize.IsEmpty)
			{
				userWidth = userAutoScrollMinSize.Width + scrollMargin.Width;
				userHeight = userAutoScrollMinSize.Height + scrollMargin.Height;
				hScrollVisibility = true;
				vScrollVisibility = true;
			}

			UpdateDisplayRectangleBounds(display, ref hScrollVisibility, ref vScrollVisibility, ref userWidth, ref userHeight);
			if (userWidth <= clientRect.Width)
				hScrollVisibility = false;
			if (userHeight <= clientRect.Height)
				vScrollVisibility = false;
			if (hScrollVisibility)
				clientRect.Height -= DefaultHScrollBarHeight;
			if (vScrollVisibility)
				clientRect.Width -= DefaultVScrollBarWidth;
			if (hScrollVisibility && userHeight > clientRect.Height)
				vScrollVisibility = true;
			if (vScrollVisibility && userWidth > clientRect.Width)
				hScrollVisibility = true;
			if (!hScrollVisibility)
				userWidth = clientRect.Width;
			if (!vScrollVisibility)
				userHeight = clientRect.Height;
			// A bar disabled through HorizontalScroll or VerticalScroll is never shown, whatever
			// the content needs.
			hScrollVisibility &= HorizontalScroll.Visible;
			vScrollVisibility &= VerticalScroll.Visible;
			result = SetVisibleScrollbars(hScrollVisibility, vScrollVisibility) || result;
			if (hscrollVisible || vscrollVisible)
				result = SetDisplayRectangleSize(userWidth, userHeight) || result;
			else
				SetDisplayRectangleSize(userWidth, userHeight);
			SyncScrollbars();
			return result;
		}

		/// <summary>
		/// The margin is the requested margin plus DockPadding right and bottom, plus the width of
		/// each visible right-docked child and the height of each bottom-docked one. Example:
		/// requested 0x0, DockPadding.Right 5 and one bottom child 30 high give 5x30. With no
		/// children the previous margin is kept.
		/// </summary>
		private void CalcScrollMargin()
		{
			if (Controls.Count == 0)
				return;

			scrollMargin = requestedScrollMargin;

			Size size = scrollMargin;
			scrollMargin = new Size(size.Width + DockPadding.Right, size.Height + DockPadding.Bottom);
			for (var i = 0; i < Controls.Count; i++)
			{
				var child = Controls[i];

				if (child != null && child.Visible)
				{
					switch (child.Dock)
					{
						case DockStyle.Bottom:
							size = new Size(scrollMargin.Width, scrollMargin.Height + child.Size.Height);
							break;
						case DockStyle.Right:
							size = new Size(scrollMargin.Width + child.Size.Width, scrollMargin.Height);
							break;
						default:
							size = scrollMargin;
							break;
					}

					scrollMargin = size;
				}
			}
		}

		private Rectangle GetDisplayRectInternal()
		{
			if (displayRect.IsEmpty)
				displayRect = ClientRectangle;
			return displayRect;
		}

		private System.Reflection.FieldInfo GetField(string fieldName)
		{
			return typeof(XtraScrollableControl).GetField(fieldName,
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		}

		/// <summary>
		/// After resizing, the location is raised to at least client size minus content size,
		/// capped at zero. Example: client width 200 and content 300 allow X down to -100, so -150
		/// becomes -100. Returns true only when the size changed.
		/// </summary>
		protected override bool SetDisplayRectangleSize(int width, int height)
		{
			var result = false;
			if (displayRect.Width != width || displayRect.Height != height)
			{
				displayRect = new Rectangle(displayRect.Location, new Size(width, height));
				result = true;
			}

			var minDisplayRectLeft = ClientRectangle.Width - width;
			var minDisplayRectTop = ClientRectangle.Height - height;
			if (minDisplayRectLeft > 0)
				minDisplayRectLeft = 0;
			if (minDisplayRectTop > 0)
				minDisplayRectTop = 0;
			var x = displayRect.X;
			var y = displayRect.Y;
			if (x < minDisplayRectLeft)
				x = minDisplayRectLeft;
			if (y < minDisplayRectTop)
				y = minDisplayRectTop;
			SetDisplayRectLocation(x, y);
			return result;
		}
		
		/// <summary>
		/// Returns true when either bar's visibility differs from the request; hiding a bar resets
		/// that axis's offset to zero.
		/// </summary>
		private bool SetVisibleScrollbars(bool horiz, bool vert)
		{
			var changed = !horiz && hscrollVisible || horiz && !hscrollVisible ||
			              !vert && vscrollVisible || vert && !vscrollVisible;
			if (changed)
			{
				var x = displayRect.X;
				var y = displayRect.Y;
				if (!horiz)
					x = 0;
				if (!vert)
					y = 0;
				SetDisplayRectLocation(x, y);
				hscrollVisible = horiz;
				vscrollVisible = vert;
				UpdateStyles();
			}

			return changed;
		}

		/// <summary>
		/// Offsetting child bounds by -display.X/Y gives content coordinates. Example: display.X
		/// -50, a child at X 100 with width 120 and margin 5 need width 275, which also turns the
		/// horizontal bar on.
		/// </summary>
		private void UpdateDisplayRectangleBounds(Rectangle display, ref bool hScrollVisible, ref bool vScrollVisible,
			ref int width, ref int height)
		{
			if (Controls.Count == 0)
				return;
			for (var i = 0; i < Controls.Count; i++)
			{
				var hscroll = true;
				var vscroll = true;
				var child = Controls[i];
				if (child != null && child.Visible)
				{
					UpdateScrollsVisibility(ref hscroll, ref vscroll, child);
					if (hscroll || vscroll)
					{
						var childRight = -display.X + child.Bounds.X + child.Bounds.Width + scrollMargin.Width;
						var childBottom = -display.Y + child.Bounds.Y + child.Bounds.Height + scrollMargin.Height;
						if (childRight > width && hscroll)
						{
							hScrollVisible = true;
							width = childRight;
						}

						if (childBottom > height && vscroll)
						{
							vScrollVisible = true;
							height = childBottom;
						}
					}
				}
			}
		}

		/// <summary>
		/// Docked children are excluded on the axes their dock side stretches them along. An
		/// undocked child counts on an axis only when it is anchored to the left or top edge and
		/// not to the opposite one.
		/// </summary>
		private void UpdateScrollsVisibility(ref bool hScrollVisible, ref bool vScrollVisible, Control control)
		{
			if (control == null)
				return;
			switch (control.Dock)
			{
				case DockStyle.Top:
					hScrollVisible = false;
					break;
				case DockStyle.Bottom:
				case DockStyle.Right:
				case DockStyle.Fill:
					hScrollVisible = false;
					vScrollVisible = false;
					break;
				case DockStyle.Left:
					vScrollVisible = false;
					break;
				default:
					var anchor = control.Anchor;
					if ((anchor & AnchorStyles.Right) == AnchorStyles.Right)
						hScrollVisible = false;
					if ((anchor & AnchorStyles.Left) != AnchorStyles.Left)
						hScrollVisible = false;
					if ((anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
						vScrollVisible = false;
					if ((anchor & AnchorStyles.Top) != AnchorStyles.Top)
						vScrollVisible = false;
					break;
			}
		}

		/// <summary>
		/// With displayScrollbars false both bars are hidden; otherwise ApplyScrollbarChanges sizes
		/// the content. Layout reruns only on a change, but the non-client layout and
		/// ScrollbarChanged always follow.
		/// </summary>
		protected override void AdjustFormScrollbars(bool displayScrollbars)
		{
			var layout = false;
			var display = GetDisplayRectInternal();
			InitScrollsRects();
			if (!displayScrollbars)
				if (hscrollVisible || vscrollVisible)
					layout = SetVisibleScrollbars(false, false);

			if (!displayScrollbars)
			{
				display.Width = ClientRectangle.Width;
				display.Height = ClientRectangle.Height;
			}
			else
				layout |= ApplyScrollbarChanges(display);

			if (layout)
				PerformLayout();
			PerformNCAreaLayout();
			ScrollbarChanged?.Invoke(this, new ScrollbarChangedEventArgs(displayScrollbars));
		}

		public event EventHandler<ScrollbarChangedEventArgs> ScrollbarChanged;

		protected override void ForceUpdate()
		{
			if(_isLock) return;
			base.ForceUpdate();
		}

		/// <summary>
		/// Calls do not nest: one EndUpdate unlocks after any number of BeginUpdate calls, and
		/// blocked updates are dropped, with EndUpdate forcing a single update.
		/// </summary>
		public void BeginUpdate()
		{
			_isLock = true;
		}

		public void EndUpdate()
		{
			_isLock = false;
			ForceUpdate();
		}
	}

	public class ScrollbarChangedEventArgs : EventArgs
	{
		public bool DisplayScrollbars { get; }

		public ScrollbarChangedEventArgs(bool displayScrollbars)
		{
			DisplayScrollbars = displayScrollbars;
		}
	}
}
