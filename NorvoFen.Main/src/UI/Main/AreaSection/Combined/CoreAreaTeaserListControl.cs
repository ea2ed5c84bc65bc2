/*
 * Owner-draws a list view in which each item is a teaser row. A row shows a filled or empty icon,
 * an optional bold title, up to 200 characters of wrapped content text and the teaser name in
 * italics. When single-click editing is configured, it also shows a right-aligned edit link. Row
 * height is forced by a blank bitmap placed in SmallImageList, sized from
 * calculateDrawingValuesBase, while calculateDrawingValues builds each item's layout, colors and
 * texts from its Tag. Fonts, line height and the edit-link size are cached in static fields shared
 * by every instance, and mouse move and click hit-test the edit link to switch the cursor and
 * raise SingleClickEdit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Controls;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Main.AreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel;

namespace NorvoFen.Main.UI.Main.AreaSection.Combined {
	public class CoreAreaTeaserListControl: ExtendedListViewControl {
		private System.ComponentModel.IContainer components;
		private DevExpress.Utils.ImageCollection teaserImageList;
		/// <summary>
		/// When true, the content text area is one line tall instead of four, which shrinks the row
		/// height.
		/// </summary>
		private bool _smallMode;

		/// <summary>
		/// Holds only a blank bitmap whose height the list view uses as its row height. It is
		/// created outside components, so Dispose releases it separately.
		/// </summary>
		private readonly ImageList _dummyImageList = new ImageList();

		public CoreAreaTeaserListControl() {
			this.InitializeComponent();
			// Owner drawing routes all painting through OnDrawItem, OnDrawSubItem and
			// OnDrawColumnHeader below.
			this.OwnerDraw = true;
			if (!DesignModeHelper.IsDesignMode) {
				this.BorderStyle = BorderStyle.None;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
			if (disposing) {
				this._dummyImageList.Dispose();
			}
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreAreaTeaserListControl));
			this.teaserImageList = new DevExpress.Utils.ImageCollection(this.components);
			((ISupportInitialize)(this.teaserImageList)).BeginInit();
			this.SuspendLayout();
			// 
			// teaserImageList
			// 
			this.teaserImageList.ImageSize = new Size(24, 24);
			this.teaserImageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("teaserImageList.ImageStream")));
			this.teaserImageList.Images.SetKeyName(0, "filled");
			this.teaserImageList.Images.SetKeyName(1, "empty");
			((ISupportInitialize)(this.teaserImageList)).EndInit();
			this.ResumeLayout(false);
		}

		protected override CreateParams CreateParams {
			get {
				var result = base.CreateParams;
				// Clears the horizontal scroll bar window style when the handle is created; the
				// overrides below also hide the bar after inserts and visibility changes.
				result.Style &= ~0x100000; // remove WS_HSCROLL style
				return result;
			}
		}

		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
		}

		protected override void OnItemInserted(EventArgs eventArgs) {
			base.OnItemInserted(eventArgs);
			UI.Tools.ListViewHelper.HideHorizontalScrollBar(this);
		}

		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			UI.Tools.ListViewHelper.HideHorizontalScrollBar(this);
		}

		/// <summary>
		/// Drawing errors are logged and rethrown. Default drawing runs only if the owner-draw step
		/// leaves DrawDefault true, and each owner-draw method here sets it to false.
		/// </summary>
		protected override void OnDrawItem(DrawListViewItemEventArgs e) {
			try {
				ownerDrawItem(e);
				if (e.DrawDefault) {
					base.OnDrawItem(e);
				}
			} catch (Exception ex) {
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e) {
			try {
				ownerDrawSubItem(e);
				if (e.DrawDefault) {
					base.OnDrawSubItem(e);
				}
			} catch (Exception ex) {
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) {
			try {
				ownerDrawColumnHeader(e);
				if (e.DrawDefault) {
					base.OnDrawColumnHeader(e);
				}
			} catch (Exception ex) {
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public bool SmallMode {
			get { return this._smallMode; }
			// Clears the shared cache flag so fonts and line height are rebuilt for every instance
			// on the next calculation, then forces a new row height.
			set {
				this._smallMode = value;
				_everCalculatedCacheItems = false;
				adjustDummyImageList(true);
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public WebPage CurrentPage { get; set; }

		/// <summary>
		/// Paints in a fixed order: background, a separator on the bottom pixel row, a frame when
		/// selected but unfocused, the icon, then text blocks that each push cr further down.
		/// </summary>
		private void ownerDrawItem(DrawListViewItemEventArgs e) {
			e.DrawDefault = false;

			var bounds = e.Bounds;
			var g = e.Graphics;

			var cdv = calculateDrawingValues(bounds, e.Item);
			adjustDummyImageList(false, cdv);

			g.FillRectangle(cdv.BackgroundBrush, bounds);

			if (cdv.SeparatorLinePen != null) {
				g.DrawLine(cdv.SeparatorLinePen, bounds.Left, bounds.Top + bounds.Height - 1, bounds.Left + bounds.Width, bounds.Top + bounds.Height - 1);
			}

			if (cdv.IsSelected && !cdv.IsFocused) {
				g.DrawRectangle(cdv.FramePen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
			}

			g.DrawImage(cdv.TeaserImage, new Point(bounds.Left + cdv.ImageDistanceHorz, bounds.Top + cdv.Distance));

			var cr = cdv.ContentRectangle;

			// calculate texts height

			int additionalHeadlineDistance;

			// With a title, cr moves down by one line plus HeadlineTextDistance. Without one, the
			// content gets that line and the gap is added later, so the name lands at the same
			// offset. With LineHeight 16 and four content lines, the offset is 16+8+64+8=96 with a
			// title and 80+8+8=96 without one.
			if (RuntimeBase.Model.EmptyHelper.IsNullOrEmpty(cdv.TeaserTitleAttribute) == false && !String.IsNullOrEmpty(cdv.TeaserTitleAttribute.Value)) {
				// there is a title text
				TextRenderer.DrawText(g, cdv.TeaserTitleAttribute.Value, CalculatedDrawingValuesBase.BoldFont, new Rectangle(cr.X, cr.Y, cr.Width, cr.Height), cdv.TextColor, cdv.BackgroundColor, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.WordEllipsis);

				cr.Y += cdv.LineHeight + cdv.HeadlineTextDistance;
				cr.Height -= cdv.LineHeight + cdv.HeadlineTextDistance;

				additionalHeadlineDistance = 0;
			} else {
				// use space for empty headline instead
				cdv.ContentTextHeight += cdv.LineHeight;
				additionalHeadlineDistance = cdv.HeadlineTextDistance;
			}

			// draw content text

			string teaserText;
			{
				// An empty attribute shows the resource placeholder text. Otherwise the value is
				// trimmed and cut to 200 characters plus "...", so 250 characters become 203.
				if (RuntimeBase.Model.EmptyHelper.IsNullOrEmpty(cdv.TeaserTextAttribute)) {
					teaserText = NorvoFen.Main.Properties.Resources.Str_UIMain_NoContentAdded;
				} else {
					teaserText = cdv.TeaserTextAttribute.Value ?? String.Empty;
					teaserText = teaserText.Trim();
					const int distTextLength = 200;
					if (!String.IsNullOrEmpty(teaserText) && teaserText.Length > distTextLength) {
						teaserText = teaserText.Substring(0, distTextLength) + "...";
					}
				}
			}

			// The content box is exactly ContentTextHeight tall; longer text wraps and ends in an
			// ellipsis.
			TextRenderer.DrawText(g, teaserText, CalculatedDrawingValuesBase.RegularFont, new Rectangle(cr.X, cr.Y, cr.Width, cdv.ContentTextHeight), cdv.TextColor, cdv.BackgroundColor, TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);

			cr.Y += cdv.ContentTextHeight + cdv.HeadlineTextDistance + additionalHeadlineDistance;
			cr.Height -= cdv.ContentTextHeight + cdv.HeadlineTextDistance + additionalHeadlineDistance;

			// draw teaser name
			TextRenderer.DrawText(g, cdv.TeaserName, cdv.ItalicFont, new Rectangle(cr.X, cr.Y, cr.Width, cr.Height), cdv.SecondaryTextColor, cdv.BackgroundColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

			// draw quick-edit link

			if (MainHost.Current.RuntimeBaseConfiguration.SingleClickEditing) {
				// The edit link shares the teaser name's line, right-aligned, which matches the
				// hit rectangle built in isMouseOnEditLink.
				var text = NorvoFen.Main.Properties.Resources.SR_CoreAreaPageItemListControl_ownerDrawItem_Edit;
				TextRenderer.DrawText(g, text, cdv.EditLinkFont, new Rectangle(cr.X, cr.Y, cr.Width, cr.Height), cdv.EditLinkColor, cdv.BackgroundColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.Right);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			this.Cursor = isMouseOnEditLink(e.Location) ? Cursors.Hand : Cursors.Default;
		}

		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);
			if (e.Button == MouseButtons.Left) {
				if (isMouseOnEditLink(e.Location)) {
					// isMouseOnEditLink returned true only after finding an item at this location,
					// so hitTest.Item is that item.
					var hitTest = this.HitTest(e.Location);

					var eventArgs = new SingleClickEditEventArgs(hitTest.Item);
					onSingleClickEdit(eventArgs);
				}
			}
		}

		/// <summary>
		/// Raised when a single-click edit should occur.
		/// </summary>
		public event EventHandler<SingleClickEditEventArgs> SingleClickEdit;

		private void onSingleClickEdit(SingleClickEditEventArgs args) {
			// Copying the delegate to a local keeps the null check and the call on the same
			// handler list.
			var ee = this.SingleClickEdit;
			if (ee != null) {
				ee(this, args);
			}
		}

		/// <summary>
		/// The link rectangle sits at the item's right edge, its bottom raised by the cached
		/// distance. For bounds (0,0,300,120), a 30x15 link and distance 8, it is (270,97,30,15).
		/// </summary>
		private bool isMouseOnEditLink(Point location) {
			if (MainHost.Current.RuntimeBaseConfiguration.SingleClickEditing) {
				var ht = this.HitTest(location);

				if (ht.Item != null) {
					// calc size
					var editLinkSize = this.checkCalcEditLinkSize(ht.Item);

					var b = ht.Item.Bounds;
					var rc = new Rectangle(b.Left + (b.Width - editLinkSize.Width), b.Top + (b.Height - editLinkSize.Height - _distance), editLinkSize.Width, editLinkSize.Height);
					if (CoreAreaPageItemListControl.Intersects(location, rc)) {
						return true;
					} else {
						return false;
					}
				} else {
					return false;
				}
			} else {
				return false;
			}
		}

		/// <summary>
		/// Measured on first use from whatever item is hit. The size and distance then stay in
		/// statics shared by all instances, and nothing in this class clears them.
		/// </summary>
		private Size checkCalcEditLinkSize(ListViewItem item) {
			if (_editLinkSize.HasValue == false) {
				var cdv = calculateDrawingValues(item.Bounds, item);
				var text = NorvoFen.Main.Properties.Resources.SR_CoreAreaPageItemListControl_ownerDrawItem_Edit;
				var result = TextRenderer.MeasureText(text, cdv.EditLinkFont);

				_editLinkSize = result;
				_distance = cdv.Distance;
			}

			return _editLinkSize.Value;
		}

		private static Size? _editLinkSize = null;
		private static int _distance = 0;

		/// <summary>
		/// While false, calculateDrawingValuesBase disposes and recreates the cached fonts and
		/// remeasures the line height from the current control Font.
		/// </summary>
		private static bool _everCalculatedCacheItems = false;
		private static Font _italicFont;
		private static Font _editLinkFont;
		private static int _lineHeight = 0;

		/// <summary>
		/// Holds the item-independent sizes; used alone to compute row height and extended per item
		/// for painting.
		/// </summary>
		private class CalculatedDrawingValuesBase {
			public static Font RegularFont { get { return SolsaRel.Skinning.SkinHelper.StandardFont; } }
			public static Font BoldFont { get { return SolsaRel.Skinning.SkinHelper.StandardFontBold; } }

			public Font ItalicFont { get; set; }

			public int LineHeight { get; set; }
			public int HeadlineTextDistance { get; set; }
			public int Distance { get; set; }
			public int HalfDistance { get; set; }
			public int ImageDistanceHorz { get; set; }
			public int TotalItemHeight { get; set; }
			public Font EditLinkFont { get; set; }
			public Color EditLinkColor { get; set; }
			public int ContentTextHeight { get; set; }
		}

		private void ownerDrawSubItem(DrawListViewSubItemEventArgs e) {
			e.DrawDefault = false;
		}

		private void ownerDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) {
			e.DrawDefault = false;
		}

		/// <summary>
		/// Adds per-item colors, pens, the icon and the teaser texts to the shared sizes.
		/// </summary>
		private class CalculatedDrawingValues: CalculatedDrawingValuesBase {
			public Rectangle ContentRectangle { get; set; }
			public Pen FramePen { get; set; }
			public Brush BackgroundBrush { get; set; }
			public Color BackgroundColor { get; set; }
			public Color TextColor { get; set; }
			public Color SecondaryTextColor { get; set; }
			public Image TeaserImage { get; set; }
			public Pen SeparatorLinePen { get; set; }

			public string TeaserName { get; set; }
			public WebAttribute TeaserTextAttribute { get; set; }
			public WebAttribute TeaserTitleAttribute { get; set; }

			public bool IsFocused { get; set; }
			public bool IsSelected { get; set; }
		}

		/// <summary>
		/// Sets the row height once per instance when the control is first created, and never in
		/// the designer.
		/// </summary>
		protected override void OnCreateControl() {
			base.OnCreateControl();

			if (!DesignModeHelper.IsDesignMode) {
				if (!_onCreateControlCalled) {
					_onCreateControlCalled = true;
					this.adjustDummyImageList(true);
				}
			}
		}

		private bool _onCreateControlCalled = false;

		private void adjustDummyImageList(bool force) {
			var cdv = new CalculatedDrawingValuesBase();

			calculateDrawingValuesBase(cdv);
			this.adjustDummyImageList(force, cdv);
		}

		/// <summary>
		/// Acts only when force is true. It replaces the list content with a blank 20-pixel-wide
		/// bitmap TotalItemHeight tall and reassigns SmallImageList so the rows take that height.
		/// </summary>
		private void adjustDummyImageList(bool force, CalculatedDrawingValuesBase e) {
			if (force) {
				this._dummyImageList.Images.Clear();
				var bmp = new Bitmap(20, e.TotalItemHeight);
				this._dummyImageList.Images.Add(bmp);
				this.SmallImageList = this._dummyImageList;
				this.SmallImageList.ImageSize = bmp.Size;
			}
		}

		/// <summary>
		/// All spacing derives from the measured line height. For LineHeight 16: Distance and
		/// HeadlineTextDistance are 8, HalfDistance 4, and ContentTextHeight 64 (16 in small mode).
		/// TotalItemHeight is 2*8+16+8+64=104, plus 8+16 for the edit-link line, giving 128.
		/// </summary>
		private void calculateDrawingValuesBase(CalculatedDrawingValuesBase result) {
			if (!_everCalculatedCacheItems) {
				if (_italicFont != null) {
					_italicFont.Dispose();
				}
				if (_editLinkFont != null) {
					_editLinkFont.Dispose();
				}
				_italicFont = new Font(this.Font, FontStyle.Italic);
				_editLinkFont = new Font(this.Font, FontStyle.Underline);
				// The sample mixes a descender, tall capitals, an accent and a bar so the height
				// covers the full glyph range.
				_lineHeight = TextRenderer.MeasureText("yWÀ|", CalculatedDrawingValuesBase.RegularFont).Height;

				_everCalculatedCacheItems = true;
			}

			result.ItalicFont = _italicFont;
			result.EditLinkFont = _editLinkFont;
			result.EditLinkColor = SolsaRel.Skinning.SkinHelper.LinkColor;

			result.LineHeight = _lineHeight;
			result.HeadlineTextDistance = result.LineHeight / 2;
			result.Distance = result.LineHeight / 2;
			result.HalfDistance = result.LineHeight / 4;
			result.ImageDistanceHorz = result.HalfDistance;
			result.ContentTextHeight = (this.SmallMode == true ? 1 : 4) * result.LineHeight;
			result.TotalItemHeight = 2 * result.Distance + result.LineHeight + result.HeadlineTextDistance + result.ContentTextHeight;
			if (MainHost.Current.RuntimeBaseConfiguration.SingleClickEditing) {
				result.TotalItemHeight += result.HeadlineTextDistance + result.LineHeight;
			}
		}

		/// <summary>
		/// Blends ButtonFace two thirds of the way toward Window for each channel. A channel of 200
		/// toward 255 gives 200+(int)(55*2/3)=236. The result is cached statically after the first
		/// call.
		/// </summary>
		private static Color alternatingBackgroundColor {
			get {
				if (_alternatingBackgroundColor == Color.Empty) {
					var skin = SolsaRel.Skinning.SkinHelper.GetCurrentSkin();
					var col1 = skin.TranslateColor(System.Drawing.SystemColors.ButtonFace);
					var col2 = skin.TranslateColor(System.Drawing.SystemColors.Window);
					var intenseness = 2.0d / 3.0d;

					var r = col1.R + (int)((col2.R - col1.R) * intenseness);
					var g = col1.G + (int)((col2.G - col1.G) * intenseness);
					var b = col1.B + (int)((col2.B - col1.B) * intenseness);
					_alternatingBackgroundColor = Color.FromArgb(r, g, b);
				}
				return _alternatingBackgroundColor;
			}
		}

		private static Color _alternatingBackgroundColor = Color.Empty;
		private static Brush _alternatingBackgroundBrush;
		/// <summary>
		/// Created lazily once and shared by every instance.
		/// </summary>
		private static Brush alternatingBackgroundBrush { get { if (_alternatingBackgroundBrush == null) { _alternatingBackgroundBrush = new SolidBrush(alternatingBackgroundColor); } return _alternatingBackgroundBrush; } }

		#region calc drawing values

		/// <summary>
		/// Each item's Tag must be a Pair of teaser name and content attribute, or the cast throws.
		/// The title is looked up by the name plus "_title" on CurrentPage.
		/// </summary>
		private CalculatedDrawingValues calculateDrawingValues(Rectangle boundsRectangle, ListViewItem item) {
			var skin = SolsaRel.Skinning.SkinHelper.GetCurrentSkin();

			var result = new CalculatedDrawingValues();
			calculateDrawingValuesBase(result);

			result.IsFocused = this.Focused;
			result.IsSelected = item.Selected;

			var teaserData = (Zeta.EnterpriseLibrary.Common.Collections.Pair<string, WebAttribute>)item.Tag;
			result.TeaserName = teaserData.First;
			result.TeaserTextAttribute = teaserData.Second;
			result.TeaserTitleAttribute = MainHost.Current.WebProject.AttributeManager.GetAttributeByName(teaserData.First + "_title", this.CurrentPage);

			// Empty teasers use the empty icon and gray text. Filled ones use highlight text only
			// when the control is focused and the item selected.
			if (RuntimeBase.Model.EmptyHelper.IsNullOrEmpty(result.TeaserTextAttribute) == true) {
				result.TeaserImage = teaserImageList.Images["empty"];
				result.TextColor = skin.TranslateColor(System.Drawing.SystemColors.GrayText);
				result.SecondaryTextColor = skin.TranslateColor(System.Drawing.SystemColors.GrayText);
			} else {
				result.TeaserImage = teaserImageList.Images["filled"];
				if (result.IsFocused && result.IsSelected) {
					result.TextColor = skin.TranslateColor(System.Drawing.SystemColors.HighlightText);
					result.SecondaryTextColor = skin.TranslateColor(System.Drawing.SystemColors.HighlightText);
				} else {
					result.TextColor = skin.TranslateColor(System.Drawing.SystemColors.WindowText);
					result.SecondaryTextColor = skin.TranslateColor(System.Drawing.SystemColors.GrayText);
				}
			}

			// Even rows use the window color and odd rows the blended color. A focused selected
			// row overrides both with the highlight color.
			if ((item.Index % 2) == 0) {
				result.BackgroundColor = skin.TranslateColor(System.Drawing.SystemColors.Window);
				result.BackgroundBrush = skin.TranslateBrush(System.Drawing.SystemColors.Window);
			} else {
				result.BackgroundColor = alternatingBackgroundColor;
				result.BackgroundBrush = alternatingBackgroundBrush;
			}

			if (result.IsFocused && result.IsSelected) {
				result.BackgroundColor = skin.TranslateColor(System.Drawing.SystemColors.Highlight);
				result.BackgroundBrush = skin.TranslateBrush(System.Drawing.SystemColors.Highlight);
			}

			result.FramePen = skin.TranslatePen(System.Drawing.SystemColors.Highlight);
			result.SeparatorLinePen = skin.TranslatePen(System.Drawing.SystemColors.ButtonFace);

			// Content starts right of the icon at ImageDistanceHorz plus icon width plus Distance,
			// and is inset by Distance at top and bottom. With LineHeight 16 and a 24-pixel icon,
			// it begins 4+24+8=36 pixels from the left edge.
			result.ContentRectangle = new Rectangle(boundsRectangle.Left + result.ImageDistanceHorz + (result.TeaserImage == null ? 0 : result.TeaserImage.Width) + result.Distance, boundsRectangle.Top + result.Distance, boundsRectangle.Width - (result.ImageDistanceHorz + (result.TeaserImage == null ? 0 : result.TeaserImage.Width) + result.Distance), boundsRectangle.Height - 2 * result.Distance);

			return result;
		}

		#endregion
	}
}
