/*
 * Draws a horizontally centred row of category tiles, lets the user pick one by left click or by
 * the Left/Right arrow keys, and reports every pick through SelectedRootCategoryChanged.
 * AddCategories replaces the list and selects the first entry. The private UICache holds the
 * active and inactive frame images and the layout numbers derived from them, which are
 * ContentStartX and OneElementWidth. Painting, hit testing and the cursor all read those numbers,
 * so RefillSizes must run again whenever the control's size or the category count changes. In
 * design mode no cache or styles are set up, and painting only draws a dashed placeholder frame.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZetaLongPaths;
using SolsaRel.Skinning;
using NorvoFenCommonControlFunctions;

namespace SolsaRel.Specialized.NewArticle
{
	/// <summary>
	/// Kapselt die UI-Darstellungen für alle Artikel-RootCategorys
	/// </summary>
	public class NewRootCategorySelectionControl : Control
	{
		/// <summary>
		/// Gap on each side of a tile frame: each slot is the frame width plus twice this value
		/// wide, and the hit test treats the gaps as dead space.
		/// </summary>
		private const int PaddingX = 2;
		private const int InBetweenX = 0;
		private const int WmSetfocus = 0x0007;
		private UICache _uiCache;
		/// <summary>
		/// List order is the drawing order from left to right, and _activeCategoryIndex points into
		/// it.
		/// </summary>
		private readonly List<BaseRootCategoryInfo> _categories = new List<BaseRootCategoryInfo>();
		/// <summary>
		/// -1 means nothing is selected; SetActiveCategory stores any index without checking it, so
		/// readers must range-check.
		/// </summary>
		private int _activeCategoryIndex = -1;
		private bool _allowKeyboard = false;

		public NewRootCategorySelectionControl()
		{
			// In the designer the cache is not built here, which also keeps OnSizeChanged from
			// recomputing sizes there.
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

				_uiCache = new UICache(this);

				Font = SkinHelper.StandardFont;
				BackColor = SkinHelper.HeaderAreaBackgroundColor;
			}
		}

		// Farbe kommt immer vom Skinning, ist nicht fremd änderbar
		public override Color BackColor
		{
			get
			{
				return SkinHelper.HeaderAreaBackgroundColor;
			}
			set
			{
				base.BackColor = SkinHelper.HeaderAreaBackgroundColor;
			}
		}

		private UICache uiCache
		{
			// Lazily builds the cache for callers such as MinimumSize, which may run before or
			// without the constructor's setup.
			get { return _uiCache ?? (_uiCache = new UICache(this)); }
		}

		public BaseRootCategoryInfo GetCategoryAt(int index)
		{
			// Valid indexes run from 0 to CategoryCount - 1; anything else, including any index on
			// an empty list, throws.
			if (index < 0 || index > _categories.Count - 1)
			{
				throw new ArgumentOutOfRangeException("index");
			}
			return _categories[index];
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (_uiCache != null)
			{
				_uiCache.Dispose();
				_uiCache = null;
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			// Skipped while no cache exists, so resizing alone never creates one; RefillSizes
			// recentres the row for the new width.
			if (!DesignModeHelper.IsDesignMode && _uiCache != null)
			{
				uiCache.RefillSizes(this);
			}
		}

		public event EventHandler<SelectedRootCategoryChangedEventArgs> SelectedRootCategoryChanged;

		/// <summary>
		/// Wenn true, so kann das UserControl durch Setzen via Keyboard einen Fokus erhalten
		/// (=> nicht im Designer anzeigen und benutzen).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AllowKeyboard
		{
			get { return _allowKeyboard; }
			set
			{
				// Selectable and TabStop change together so the control can take focus by Tab only
				// while keyboard use is enabled.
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

		protected override void WndProc(ref Message m)
		{
			// With keyboard use on, WM_SETFOCUS is answered by Select() and is not passed on to
			// the base handler.
			if (m.Msg == WmSetfocus && AllowKeyboard)
			{
				Select();
				m.Result = IntPtr.Zero;
				return;
			}
			base.WndProc(ref m);
		}

		public BaseRootCategoryInfo GetSelectedCategory()
		{
			// Returns null when nothing is selected or when a stored index lies beyond the current
			// list.
			if (_activeCategoryIndex >= 0 &&
				_activeCategoryIndex <= _categories.Count - 1)
			{
				return _categories[_activeCategoryIndex];
			}
			return null;
		}

		private int doHitTest(Point location)
		{
			// Wir suchen auf der X-Achse und liefern nichts, wenn wir
			// Trenn-Elemente zwischen den Rahmen finden.
			// Y ist unwichtig, weil essentiell die Varianten dasselbe sind
			int contentX = location.X - uiCache.ContentStartX;
			int oneElementWidth = uiCache.OneElementWidth;
			int modSpace = contentX / oneElementWidth;		// wie viele Varianten links dran
			int modSpaceRest = contentX % oneElementWidth;
			// Example: a 100-pixel frame gives slots 104 wide; with 3 tiles in a 400-pixel
			// control, ContentStartX is 44, so x=200 gives slot 1 with remainder 52, which hits. A
			// remainder below 2 or above 102 lands in the padding and misses. Points left of the
			// row give a negative remainder and miss, as does the already active tile.
			if (modSpace < 0 || modSpace >= _categories.Count ||
				modSpace == _activeCategoryIndex ||
				modSpaceRest < PaddingX || 
				modSpaceRest > PaddingX + uiCache.VariantenRahmenInaktiv.Width)
			{
				return -1;
			}
			return modSpace;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			int modSpace = doHitTest(e.Location);
			// The hand cursor appears only where a click would change the selection, never over
			// the active tile or the gaps.
			Cursor = (modSpace >= 0) ? Cursors.Hand : Cursors.Default;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			if (e.Button == MouseButtons.Left)
			{
				if (AllowKeyboard)
				{
					// Focus is taken before the hit test, so clicking the active tile or a gap
					// still focuses the control.
					Select();
				}

				int modSpace = doHitTest(e.Location);
				if (modSpace >= 0)
				{
					SetActiveCategory(modSpace);
				}
			}
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			// Damit im Code nachher auch pfeiltasten "gesehen" werden:
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
			{
				// Marking the arrows as input keys keeps them from being used for focus
				// navigation, so OnKeyDown receives them.
				e.IsInputKey = true;
			}
			base.OnPreviewKeyDown(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			// Arrows wrap around: with 3 tiles, Left from 0 goes to 2 and Right from 2 goes to 0.
			// With nothing selected, Right gives 0 and Left gives -2, which becomes the last tile.
			// A single tile ignores the arrows.
			if (AllowKeyboard && _categories.Count > 1)
			{
				if (e.KeyCode == Keys.Left)
				{
					int newIndex = _activeCategoryIndex - 1;
					if (newIndex < 0)
					{
						newIndex = _categories.Count - 1;	// Wraparound!
					}
					SetActiveCategory(newIndex);
					e.Handled = true;

				}
				else if (e.KeyCode == Keys.Right)
				{
					int newIndex = _activeCategoryIndex + 1;
					if (newIndex >= _categories.Count)
					{
						newIndex = 0;						// Wraparound!
					}
					SetActiveCategory(newIndex);
					e.Handled = true;
				}
			}
		}

		public void AddCategories(params BaseRootCategoryInfo[] baseRootCategory)
		{
			// Replaces the whole list rather than appending to it; a null or empty argument leaves
			// the control empty.
			_categories.Clear();

			if (baseRootCategory != null &&
				baseRootCategory.Length > 0)
			{
				_categories.AddRange(baseRootCategory);
			}

			uiCache.RefillSizes(this);

			// Always raises the changed event, with index -1 and a null category when the list is
			// empty.
			SetActiveCategory(_categories.Count > 0 ? 0 : -1);
		}

		/// <summary>
		/// Stellt fest, ob eine Variante ausgewählt ist
		/// </summary>
		public bool HasSelectedVariant
		{
			get
			{
				// Im VS-Designer haben wir sowieso keine Categories ....
				if (DesignModeHelper.IsDesignMode)
					return false;
				else
					return _activeCategoryIndex >= 0;
			}
		}

		public void SetActiveCategory(int index)
		{
			// The event fires even when the index is unchanged, and an out-of-range index reaches
			// handlers with a null category.
			_activeCategoryIndex = index;

			// Refresh repaints synchronously, so the new active frame is already on screen when
			// the handlers run.
			Refresh();

			EventHandler<SelectedRootCategoryChangedEventArgs> handler = SelectedRootCategoryChanged;
			if (handler != null)
			{
				handler(this,
					new SelectedRootCategoryChangedEventArgs
					{
						SelectedIndex = index,
						SelectedRootCategory =
						(index >= 0 && index < _categories.Count)
							? _categories[index] : null
					}
				);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int CategoryCount
		{
			get { return _categories.Count; }
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (BackColor == Color.Transparent) return;
			if (BackColor == Color.Empty) return;
			e.Graphics.FillRectangle(SkinHelper.GetCurrentSkin().GetUntranslatedBrush(SkinHelper.HeaderAreaBackgroundColor), e.ClipRectangle);
		}

		public override Size MinimumSize
		{
			get
			{
				// The minimum is one frame, whatever value was assigned; the stored value is
				// passed to the base class but never returned.
				return new Size(uiCache.VariantenRahmenInaktiv.Width, uiCache.VariantenRahmenInaktiv.Height);
			}
			set { base.MinimumSize = value; }
		}
		public override Size MaximumSize
		{
			get
			{
				// Height is pinned to the frame height, so the row cannot grow vertically; only
				// the width is left effectively open.
				return new Size(16384, uiCache.VariantenRahmenInaktiv.Height);
			}
			set { base.MaximumSize = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (!DesignModeHelper.IsDesignMode &&	// im Designer haben wir sowieso keine Daten da
				_categories.Count > 0)
			{
				// Tiles start at the centred ContentStartX and step by one slot width; each frame
				// is drawn PaddingX into its slot.
				int x = uiCache.ContentStartX;
				int y = ClientRectangle.Top;

				using (StringFormat format = new StringFormat
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center,
					Trimming = StringTrimming.EllipsisCharacter
				})
				for (int i = 0; i < _categories.Count; i++)
				{
					BaseRootCategoryInfo cat = _categories[i];

					e.Graphics.DrawImageUnscaled(
						i == _activeCategoryIndex ? uiCache.VariantenRahmenAktiv :
						uiCache.VariantenRahmenInaktiv,
						x + PaddingX, y);

					Rectangle rect = makeLayoutContentRect(
						new Rectangle(x + PaddingX, y,
									  uiCache.VariantenRahmenInaktiv.Width, uiCache.VariantenRahmenInaktiv.Height));

					// Im Datafile kann man \n als Neuezeile-Distanzierer angeben. Wir wandeln sie hierher:
					string multiLineText = makeMultiLineText(cat.GetText());

					// A white copy of the text, offset one pixel down and right, is drawn first so
					// that it shows as a shadow.
					Rectangle textRectSchatten = rect;
					Rectangle textRect = rect;
					textRectSchatten.Offset(1, 1);

					e.Graphics.DrawString(
						multiLineText,
						SkinHelper.StandardFont,
						SkinHelper.GetCurrentSkin().GetUntranslatedBrush(Color.White),
						textRectSchatten,
						format);
					// Drawn second, so the text in the skin colour lies on top of its shadow.
					e.Graphics.DrawString(
						multiLineText,
						SkinHelper.StandardFont,
						SkinHelper.GetCurrentSkin().GetUntranslatedBrush(SkinHelper.FormElementTextColor),
						textRect,
						format);
					x += uiCache.OneElementWidth;
				}
			}
			else
			{
				// Edit-Mode: Es soll ein rahmen Gezogen werden, in den man etwas einfügen kann
				// Damit man auch sieht, wo was ist.
				if (DesignModeHelper.IsDesignMode)
				{
					using (HatchBrush hb = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
					using (Pen pen = new Pen(hb))
					{
						Rectangle r = ClientRectangle;
						r.Inflate(-1, -1);
						e.Graphics.DrawRectangle(pen, r);
					}
				}
			}
		}

		/// <summary>
		/// GGf. schneidet ein \r oder \r\n oder \n aus, und verwendet sie für Zeilenumbrüche
		/// auf der vorhandenen Form.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private static string makeMultiLineText(string text)
		{
			if (String.IsNullOrEmpty(text)) return String.Empty;

			// The patterns are literal backslash sequences taken from data, not control
			// characters. The two-part sequence is replaced first, because otherwise its two
			// halves would each become their own line break.
			return text.Replace("\\r\\n", Environment.NewLine).
						Replace("\\r", Environment.NewLine).
						Replace("\\n", Environment.NewLine).
						Trim();
		}

		private static Rectangle makeLayoutContentRect(Rectangle lr)
		{
			// Das sind die Best-Offsets, erkennbar im Tif-Rahmen oder im manager,
			// Versatz für das Rechteck im Rahmen, in den man frei reinzeichnen darf
			lr.Offset(6, 5);
			lr.Width = 99;
			lr.Height = 51;

			return lr;
		}

		/// <summary>
		/// Image zum Cachen - Alles CLR-Basis vorher; so können wir flüssiger zeichnen/müllfreier.
		/// Wird auch als Datenbehälter für weitere gecachete Daten missbraucht
		/// </summary>
		private class UICache : IDisposable
		{
			private readonly Dictionary<BaseRootCategoryInfo, Image> _previewImageCache =
				new Dictionary<BaseRootCategoryInfo, Image>();

			public Image VariantenRahmenInaktiv { get; private set; }
			public Image VariantenRahmenAktiv { get; private set; }
			private int ContentWidth { get; set; }
			public int ContentStartX { get; private set; }
			/// <summary>
			/// VariantenRahmenInaktiv.Width + 2 * PaddingX
			/// </summary>
			public int OneElementWidth { get; private set; }


			public UICache(NewRootCategorySelectionControl owner)
			{
				// fill must run first, because RefillSizes derives every width from the inactive
				// frame image.
				fill();
				RefillSizes(owner);
			}

			private void fill()
			{
				VariantenRahmenInaktiv = SkinningResources.artikelauswahl_inaktiv;
				VariantenRahmenAktiv = SkinningResources.artikelauswahl_aktiv;
			}

			/// <summary>
			/// Macht Berechnungen auf Basis des Bildes und der Resource-kategorienmenge
			/// </summary>
			/// <param name="owner"></param>
			public void RefillSizes(NewRootCategorySelectionControl owner)
			{
				int countWidth = owner._categories.Count * (VariantenRahmenInaktiv.Width + PaddingX*2);
				ContentWidth = countWidth;
				// Centres the row; if the tiles are wider than the control, the start becomes
				// negative and the row overhangs on both sides.
				ContentStartX = owner.ClientRectangle.Left + ((owner.ClientRectangle.Width - ContentWidth) / 2);
				OneElementWidth = VariantenRahmenInaktiv.Width + PaddingX*2;
			}

			public void Dispose()
			{
				// Only the dictionary's images are disposed; the frame images taken from
				// SkinningResources are left alone.
				foreach (var entry in _previewImageCache)
				{
					entry.Value.Dispose();
				}
			}
		}
	}
}
