/*
 * Draws a row of colour swatches, each inside a frame image, optionally followed by a plus icon,
 * and lets the user pick one by left click or, when AllowKeyboard is on, by the arrow keys. The
 * mouse hit tests and the plus rectangle all assume that swatches sit at a fixed pitch of frame
 * width plus DistanceX from the left edge, which is the layout OnPaint draws. Every selection
 * change goes through SetActiveVariant, which raises a cancellable Changing event, stores the
 * index, repaints and then raises Changed. Painting and hit testing share the frame and plus
 * images from a UICache built on first use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SolsaRel.Skinning;
using SolsaRel.Specialized.NewWebsiteWizard;

namespace SolsaRel.Specialized.LayoutDesigner
{
	public class VariantHorizontalSelectionControl : Control
	{
		public VariantHorizontalSelectionControl()
		{
			// In design mode the styles, tooltip and tooltip text are not set up, so only the
			// outline drawn by OnPaint appears there.
			if (!DesignModeHelper.IsDesignMode)
			{
				DoubleBuffered = true;
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
				SetStyle(ControlStyles.StandardDoubleClick, false);
				SetStyle(ControlStyles.StandardClick, true);
				UpdateStyles();

				Enabled = true;
				Visible = true;
				TabStop = true;
				
				_toolTip = new ToolTip();
				AddIconToolTipText = SkinningResources.VariantHorizontalSelectionControl_VariantHorizontalSelectionControl_Add;
			}

			// This is set outside the design-mode check, so the plus icon is on by default in both
			// modes.
			ShowAddIcon = true;
		}

		public event EventHandler<SelectedVariantChangedEventArgs> SelectedVariantChanged;
		public event EventHandler<SelectedVariantChangingEventArgs> SelectedVariantChanging;
		public event EventHandler<VariantSpecialClickEventArgs> VariantSpecialClick;
		public event EventHandler<VariantRightClickEventArgs> RightClick;
		public event EventHandler AddIconClicked;

		private const int DistanceX = 5;

		internal const int ToolTipHoverDurationMilliseconds = 1000;

		private UICache _uiCache;
		/// <summary>
		/// The cache is built on first use, so the skin images are loaded once per control and only
		/// after construction.
		/// </summary>
		private UICache uiCache
		{
			get
			{
				if (_uiCache == null)
					_uiCache = new UICache(this);

				return _uiCache;
			}
		}
		private bool _allowKeyboard;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool AllowKeyboard
		{
			get
			{
				return _allowKeyboard;
			}
			// Selectable and TabStop are switched together, and UpdateStyles applies the change at
			// once.
			set
			{
				_allowKeyboard = value;
				if (value)
				{
					SetStyle(ControlStyles.Selectable, true);
					TabStop = true;
					UpdateStyles();
				}
				else
				{
					SetStyle(ControlStyles.Selectable, false);
					TabStop = false;
					UpdateStyles();
				}
			}
		}
		public bool ShowAddIcon { get; set; }

		private readonly List<BaseVariantInfo> _variants = new List<BaseVariantInfo>();
		/// <summary>
		/// -1 means no selection. SetActiveVariant assigns this field and rejects out-of-range
		/// values; AddVariants resets it to -1.
		/// </summary>
		private int _activeVariantIndex = -1;
		public BaseVariantInfo GetSelectedVariant()
		{
			// Returns null for -1 or for any index outside the current list.
			if (_activeVariantIndex >= 0 && _activeVariantIndex <= _variants.Count - 1)
			{
				return _variants[_activeVariantIndex];
			}
			
			return null;
		}

		/// <summary>
		/// True while the pointer is over the plus icon; OnPaint uses it to choose the hover image.
		/// </summary>
		bool _hoverAdd;
		/// <summary>
		/// Holds the swatch whose tooltip is showing, or -1, so the same tooltip is not reopened on
		/// every mouse move.
		/// </summary>
		int _hoverIndex = -1;
		private readonly ToolTip _toolTip;
		#region 'cose relative all'adding icon
		private bool isMouseOverAdd()
		{
			// Reads the current screen cursor position rather than an event location, so any
			// handler can call it.
			var mouseAbs = Control.MousePosition;
			var mouseRel = PointToClient(mouseAbs);
			return uiCache.GetPlusRect().IntersectsWith(new Rectangle(mouseRel.X, mouseRel.Y, 1, 1));
		}
		private const int WM_SETFOCUS = 0x0007;
		protected override void WndProc(ref Message m)
		{
			// When keyboard use is allowed, the focus message is answered with Select and is not
			// passed to the base window procedure.
			if (m.Msg == WM_SETFOCUS && AllowKeyboard)
			{
				Select();
				m.Result = IntPtr.Zero;
			}
			else
				base.WndProc(ref m);
		}
		
		private void checkUnhover()
		{
			// Acts only when the pointer has left the plus icon: it clears the hover state,
			// repaints just the icon's rectangle, and hides the tooltip unless a swatch tooltip is
			// active.
			if (_hoverAdd)
			{
				if (!isMouseOverAdd())
				{
					_hoverAdd = false;
					if (_hoverIndex < 0)
						_toolTip.Hide(this);
					Invalidate(uiCache.GetPlusRect());
				}
			}
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// Clearing the swatch hover first means the next hover over any swatch shows its
			// tooltip again.
			_hoverIndex = -1;
			checkUnhover();
			_toolTip.Hide(this);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			// The plus icon is tested first and returns early, so swatch hover handling is skipped
			// there.
			if (ShowAddIcon)
			{
				var rPlus = uiCache.GetPlusRect();
				if (rPlus.IntersectsWith(new Rectangle(e.Location.X, e.Location.Y, 1, 1)))
				{					
					// The tooltip opens only on entering the icon, not on each move within it.
					if (!_hoverAdd)
					{
						if (!string.IsNullOrEmpty(AddIconToolTipText))
							_toolTip.Show(AddIconToolTipText, this, e.Location.X, e.Location.Y + Cursor.Size.Height, ToolTipHoverDurationMilliseconds);
					}
					Cursor = Cursors.Hand;
					_hoverAdd = true;
					_hoverIndex = -1;
					Invalidate(uiCache.GetPlusRect());
					return;
				}
			}

			checkUnhover();

			// Swatches repeat every frame width plus DistanceX pixels. With a 40 px frame the
			// pitch is 45, so X = 100 gives index 2 with remainder 10.
			var distX = uiCache.VariantenRahmen.Width + DistanceX;
			var index = e.Location.X / distX;
			if (index < 0 || index >= _variants.Count)
			{
				Cursor = Cursors.Default;
				return;
			}
			// The active swatch keeps the default cursor, because clicking it changes nothing, but
			// it still shows its tooltip.
			if (index == _activeVariantIndex)
			{
				Cursor = Cursors.Default;
				if (_hoverIndex != index)
				{
					_hoverIndex = index;
					_toolTip.Show(_variants[index].GetToolTipText(), this, e.Location.X, e.Location.Y + Cursor.Size.Height, ToolTipHoverDurationMilliseconds);
				}
				
				return;
			}
			
			var dx = e.Location.X % distX;
			// A hand appears over the frame width of the slot, where a click selects. In the
			// example above, remainder 10 is under 40, so a hand shows.
			Cursor = dx < uiCache.VariantenRahmen.Width ? Cursors.Hand : Cursors.Default;
			// Moving onto the gap, or onto a swatch without tooltip text, hides any open tooltip.
			if (Cursor == Cursors.Hand && !string.IsNullOrEmpty(_variants[index].GetToolTipText()))
			{
				if (_hoverIndex != index)
				{
					_hoverIndex = index;
					_toolTip.Show(_variants[index].GetToolTipText(), this, e.Location.X, e.Location.Y + Cursor.Size.Height, ToolTipHoverDurationMilliseconds);
				}
			}
			else 
			{
				_hoverIndex = -1;
				_toolTip.Hide(this);
			}
		}
		protected string AddIconToolTipText { get; set; }
		#endregion

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			if (e.Button == MouseButtons.Left)
			{
				// A hit on the plus icon raises AddIconClicked and returns before any focus or
				// swatch handling.
				if (ShowAddIcon)
				{
					var rPlus = uiCache.GetPlusRect();
					if (rPlus.IntersectsWith(new Rectangle(e.Location.X, e.Location.Y, 1, 1)))
					{
						var evt = AddIconClicked;
						if (evt != null)
							evt(this, EventArgs.Empty);
						return;
					}
				}

				if (AllowKeyboard)
					Select();

				var distX = uiCache.VariantenRahmen.Width + DistanceX;
				var index = e.Location.X / distX;
				if (index >= 0 && index < _variants.Count)
				{
					// A remainder at or beyond the frame width falls in the gap between swatches
					// and is ignored.
					var rest = e.Location.X % distX;
					if (rest < uiCache.VariantenRahmen.Width)
					{
						// This is an exact comparison, so Ctrl must be the only modifier held. It
						// raises VariantSpecialClick even for the active swatch and leaves the
						// selection as it is.
						if (Control.ModifierKeys == Keys.Control)
						{
							var evht = VariantSpecialClick;
							if (evht != null)
								evht(this, new VariantSpecialClickEventArgs()
								{
									Index = index,
									BaseVariant = index >= 0 && index < _variants.Count ? _variants[index] : null
								});
						}
						else
						{
							// Skipping the active index avoids raising change events for a click
							// that changes nothing.
							if (index != _activeVariantIndex)
								SetActiveVariant(index);
						}
					}
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				// The hit test runs only when a handler is attached. Right clicks on the active
				// swatch or on a gap raise nothing.
				var evain = RightClick;
				if (evain != null)
				{
					var distX = uiCache.VariantenRahmen.Width + DistanceX;
					var index = e.Location.X / distX;
					if (index >= 0 && index < _variants.Count && index != _activeVariantIndex)
					{
						var rest = e.Location.X % distX;
						if (rest < uiCache.VariantenRahmen.Width)
						{
							evain(this, new VariantRightClickEventArgs()
							{
								SelectedIndex = index,
								SelectedBaseVariant = index >= 0 && index < _variants.Count ? _variants[index] : null
							});
						}
					}
				}
			}
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			// NOTE: damit sollen diese pfeiltasten abgefangen werden, von der folgeklasse geerbt, da sonst keine key-events diese klasse direkt erreichen
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
			{
				e.IsInputKey = true;
			}

			base.OnPreviewKeyDown(e);
		}

		public void GoLeft()
		{
			// Wraps to the last swatch; from no selection (-1) the new index -2 also wraps to the
			// last. With an empty list the index becomes -1, which SetActiveVariant ignores.
			var newIndex = _activeVariantIndex - 1;
			if (newIndex < 0)
				newIndex = _variants.Count - 1;

			SetActiveVariant(newIndex);
		}
		public void GoRight()
		{
			// Wraps to the first swatch after the last; from -1 it moves to 0.
			var newIndex = _activeVariantIndex + 1;
			if (newIndex >= _variants.Count)
				newIndex = 0;

			SetActiveVariant(newIndex);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if (AllowKeyboard)
			{
				// With zero or one swatch the arrow keys do nothing and are not marked handled.
				if (_variants.Count <= 1)
					return;

				if (e.KeyCode == Keys.Left)
				{
					GoLeft();
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Right)
				{
					GoRight();
					e.Handled = true;
				}
			}
		}

		public void AddVariants(params BaseVariantInfo[] baseVariant)
		{
			// Replaces the whole list rather than appending and clears the selection, then selects
			// the first swatch through SetActiveVariant so the usual events fire. With no
			// swatches, -1 is passed and ignored, so nothing is raised.
			_variants.Clear();
			_activeVariantIndex = -1;
			if (baseVariant != null && baseVariant.Length > 0)
				_variants.AddRange(baseVariant);

			SetActiveVariant(_variants.Count > 0 ? 0 : -1);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _toolTip != null)
				_toolTip.Dispose();

			base.Dispose(disposing);
		}

		public bool HasSelectedVariant
		{
			get
			{
				// Design mode always reports no selection.
				if (DesignModeHelper.IsDesignMode)
					return false;

				return _activeVariantIndex >= 0;
			}
		}

		public int FindVariant(Predicate<BaseVariantInfo> match)
		{
			return _variants.FindIndex(match);
		}

		public void SetActiveVariant(int index)
		{
			// Out-of-range indexes, including -1, are ignored silently and raise no events. The
			// current index is not filtered here, so callers such as OnMouseClick skip it
			// themselves.
			if (index >= 0 && index < _variants.Count)
			{
				var evtd = SelectedVariantChanging;
				if (evtd != null)
				{
					var sca = new SelectedVariantChangingEventArgs()
					{
						NewSelectedIndex = index,
						PreviousSelectedIndex = _activeVariantIndex,
						NewSelectedBaseVariant = index >= 0 && index < _variants.Count ? _variants[index] : null,
						PreviousSelectedBaseVariant = _activeVariantIndex >= 0 && _activeVariantIndex < _variants.Count ? _variants[_activeVariantIndex] : null
					};
					evtd(this, sca);
					// A cancelled change leaves the index and the drawing untouched and raises no
					// Changed event.
					if (sca.Cancel)
						return;
				}

				_activeVariantIndex = index;
				// Refresh repaints synchronously, so Changed handlers run after the new swatch is
				// already drawn as selected.
				Refresh();

				var evte = SelectedVariantChanged;
				if (evte != null)
				{
					evte(this, new SelectedVariantChangedEventArgs()
					{
						SelectedIndex = index,
						SelectedBaseVariant = index >= 0 && index < _variants.Count ? _variants[index] : null
					});
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int VariantCount
		{
			get
			{
				return _variants.Count;
			}
		}

		#region 'cose relative all'painting
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			// With a transparent back colour, only the base background painting is kept.
			if (BackColor == Color.Transparent)
				return;

			e.Graphics.FillRectangle(SkinHelper.GetCurrentSkin().TranslateBrush(SystemColors.Control), ClientRectangle);
		}
		public override Size MinimumSize
		{
			get
			{
				// The minimum and maximum heights both equal the frame height, which pins the
				// control to one frame tall; the width is at least one frame.
				return new Size(uiCache.VariantenRahmen.Width, uiCache.VariantenRahmen.Height);
			}
			set
			{
				base.MinimumSize = value;
			}
		}
		public override Size MaximumSize
		{
			get
			{
				return new Size(16384, uiCache.VariantenRahmen.Height);
			}
			set
			{
				base.MaximumSize = value;
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (!DesignModeHelper.IsDesignMode)
			{
				if (_variants.Count > 0)
				{
					var padding = VariantVerticalSelectionControl.ColorPadding;

					var x = ClientRectangle.Left;
					var y = ClientRectangle.Top;
					for (var i = 0; i < _variants.Count; i++)
					{
						var variant = _variants[i];
						// A second colour turns the swatch into a small checkerboard of both
						// colours; otherwise the swatch is one solid colour.
						using (var brush = variant.Color2 == Color.Empty ?
							(Brush)new SolidBrush(makeColor(variant.Color)) :
							(Brush)new HatchBrush(System.Drawing.Drawing2D.HatchStyle.SmallCheckerBoard, makeColor(variant.Color), makeColor(variant.Color2))
							)
						{
							// The frame is drawn first, and the colour then fills its inside,
							// inset by the padding on each side, so the frame border stays
							// visible.
							e.Graphics.DrawImageUnscaled(i == _activeVariantIndex ? uiCache.VariantenRahmenSelektiert : uiCache.VariantenRahmen, x, y);
							e.Graphics.FillRectangle(brush, x + padding.Left, y + padding.Top, uiCache.VariantenRahmen.Width - padding.Horizontal, uiCache.VariantenRahmen.Height - padding.Vertical);
							x += uiCache.VariantenRahmen.Width;
							x += DistanceX;
						}
					}

					// x now lies one pitch past the last swatch, the same spot GetPlusRect uses
					// for hit testing.
					if (ShowAddIcon)
						e.Graphics.DrawImageUnscaled(_hoverAdd ? uiCache.PlusHover : uiCache.Plus, x, y);
				}
			}
			
			if (DesignModeHelper.IsDesignMode)
			{
				using (var brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.DashedVertical, SystemColors.ControlDark))
				{
					using (var pen = new Pen(brush))
					{
						var r = ClientRectangle;
						// The rectangle is inset by one pixel so the right and bottom edges of the
						// dashed outline fall inside the client area.
						r.Inflate(-1, -1);
						e.Graphics.DrawRectangle(pen, r);
					}
				}
			}
		}

		private static Color makeColor(Color color)
		{
			// Transparent or empty colours are drawn as white, so the swatch is always filled
			// opaquely.
			if (color == Color.Transparent || color == Color.Empty)
				return Color.White;

			return color;
		}
		#endregion

		#region 'cose relative all'painting
		private class UICache
		{
			private readonly VariantHorizontalSelectionControl _owner;
			public Image VariantenRahmen { get; private set; }
			public Image VariantenRahmenSelektiert { get; private set; }
			public Image Plus { get; private set; }
			public Image PlusHover { get; private set; }

			public UICache(VariantHorizontalSelectionControl owner)
			{
				_owner = owner;
				fill();
			}

			private void fill()
			{
				VariantenRahmen = SkinningResources.varianten_rahmen;
				VariantenRahmenSelektiert = SkinningResources.varianten_rahmen_selektiert;
				Plus = SkinningResources.plus;
				PlusHover = SkinningResources.plus_hover;
			}

			public Rectangle GetPlusRect()
			{
				// The rectangle sits right after the last swatch, at the top edge. With 3 swatches
				// and a 40 px frame it starts at X = 135.
				return new Rectangle((VariantenRahmen.Width + DistanceX) * _owner._variants.Count, 0, Plus.Width, Plus.Height);
			}
		} 
		#endregion
	}
}
