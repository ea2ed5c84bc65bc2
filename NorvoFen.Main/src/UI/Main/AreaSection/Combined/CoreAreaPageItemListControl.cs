/*
 * Draws each page item of one area as a tall, owner-drawn list row. A row shows a type or style
 * image, an optional RSS icon, the bold name, the article excerpt, optional italic style and date
 * information and, with single-click editing, an underlined edit link. Row height is forced by a
 * blank bitmap in a dummy SmallImageList, sized from the metrics in calculateDrawingValuesBase.
 * calculateDrawingValues adds the colours, images and content rectangle for each item. Fonts, line
 * height, edit-link size and the alternating colour are cached in static fields, so the first
 * instance that computes them sets them for all instances. Style images are registered in the
 * ImageHolders of the CombinedAreaListsUserControl three parents up.
 */
namespace NorvoFen.Main.UI.Main.AreaSection.Combined
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using Ralvenor.EnterpriseLibrary.Logging;
	using NorvoFen.Main.Code.AppHost;
	using Ralvenor.EnterpriseLibrary.Common;
	using System.Drawing.Imaging;
	using NorvoFen.Main.Properties;
	using NorvoFen.Main.UI.Tools;
	using NorvoFen.RuntimeBase.AppHost;
	using DevExpress.XtraGrid.Views.Layout;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
	using SolsaRel;
	using SolsaRel.Skinning;

	public class CoreAreaPageItemListControl : NorvoFen.RuntimeGui.ExtendedControls.DragAndDropListView
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.Utils.ImageCollection pageItemsImages;
		private DevExpress.Utils.ImageCollection pageItemsImagesLarge;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreAreaPageItemListControl));
			this.pageItemsImages = new DevExpress.Utils.ImageCollection(this.components);
			this.pageItemsImagesLarge = new DevExpress.Utils.ImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pageItemsImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pageItemsImagesLarge)).BeginInit();
			this.SuspendLayout();
			// 
			// pageItemsImages
			// 
			this.pageItemsImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("pageItemsImages.ImageStream")));
			this.pageItemsImages.Images.SetKeyName(0, "rss_on");
			this.pageItemsImages.Images.SetKeyName(1, "rss_off");
			// 
			// pageItemsImagesLarge
			// 
			this.pageItemsImagesLarge.ImageSize = new System.Drawing.Size(32, 32);
			this.pageItemsImagesLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("pageItemsImagesLarge.ImageStream")));
			this.pageItemsImagesLarge.Images.SetKeyName(0, "article_active");
			this.pageItemsImagesLarge.Images.SetKeyName(1, "article_inactive");
			this.pageItemsImagesLarge.Images.SetKeyName(2, "database_active");
			this.pageItemsImagesLarge.Images.SetKeyName(3, "database_inactive");
			// 
			// CoreAreaPageItemListControl
			// 
			this.AllowDrop = true;
			this.AllowReorder = true;
			this.LineColor = System.Drawing.Color.GreenYellow;
			((System.ComponentModel.ISupportInitialize)(this.pageItemsImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pageItemsImagesLarge)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Holds one blank bitmap, 20 pixels wide and one row tall. Assigning it as SmallImageList
		/// makes the ListView use the bitmap's height as its row height.
		/// </summary>
		private readonly ImageList _dummyImageList = new ImageList();

		/// <summary>
		/// AutoSorting is switched off only at run time and before InitializeComponent. OwnerDraw
		/// makes the ListView raise the draw overrides below.
		/// </summary>
		public CoreAreaPageItemListControl()
		{
			if (!DesignModeHelper.IsDesignMode)
			{
				this.AutoSorting = false;
			}

			this.InitializeComponent();

			this.OwnerDraw = true;
			if (!this.DesignMode)
			{
				this.BorderStyle = BorderStyle.None;
			}
		}

		/// <summary>
		/// Any failure while painting is logged and then rethrown unchanged.
		/// </summary>
		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			try
			{
				this.ownerDrawItem(e);

				if (e.DrawDefault)
				{
					base.OnDrawItem(e);
				}
			}
			catch (Exception ex)
			{
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			try
			{
				ownerDrawSubItem(e);

				if (e.DrawDefault)
				{
					base.OnDrawSubItem(e);
				}
			}
			catch (Exception ex)
			{
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			try
			{
				ownerDrawColumnHeader(e);

				if (e.DrawDefault)
				{
					base.OnDrawColumnHeader(e);
				}
			}
			catch (Exception ex)
			{
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		/// <summary>
		/// Clearing the style at window creation, together with the ListViewHelper calls after
		/// insertions and visibility changes, keeps the horizontal scroll bar from appearing.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.Style &= ~0x00100000; // clear flag WS_HSCROLL
				return cp;
			}
		}

		protected override void OnItemInserted(EventArgs eventArgs)
		{
			base.OnItemInserted(eventArgs);

			ListViewHelper.HideHorizontalScrollBar(this);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			ListViewHelper.HideHorizontalScrollBar(this);
		}

		#region Property AreaInfo

		/// <summary>
		/// Read by ownerDrawItem whenever an item has an RSS image, so it must be assigned before
		/// such an item is drawn.
		/// </summary>
		private WebPageAreaInfo _areaInfo;

		public WebPageAreaInfo AreaInfo
		{
			get
			{ return _areaInfo; }
			set { _areaInfo = value; }
		}

		#endregion

		#region class CalculatedDrawingValuesBase

		/// <summary>
		/// Holds the metrics that do not depend on an item. adjustDummyImageList uses this base
		/// type alone to size rows.
		/// </summary>
		private class CalculatedDrawingValuesBase
		{
			#region Properties

			public Font RegularFont { get; set; }

			public Font BoldFont { get; set; }

			public Font ItalicFont { get; set; }

			public Font EditLinkFont { get; set; }

			public int LineHeight { get; set; }

			public int HeadlineTextDistance { get; set; }

			public int Distance { get; set; }

			public int HalfDistance { get; set; }

			public int ImageDistanceHorz { get; set; }

			public int TotalItemHeight { get; set; }

			public int ContentTextHeight { get; set; }

			public Color EditLinkColor { get; set; }

			#endregion
		}

		#endregion

		#region class CalculatedDrawingValues

		/// <summary>
		/// Adds the colours, pens, images, content rectangle and state of one specific item on top
		/// of the shared metrics.
		/// </summary>
		private class CalculatedDrawingValues : CalculatedDrawingValuesBase
		{
			#region Properties

			public Rectangle ContentRectangle { get; set; }

			public Pen FramePen { get; set; }

			public Brush BackgroundBrush { get; set; }

			public Color BackgroundColor { get; set; }

			public Color TextColor { get; set; }

			public Color SecondaryTextColor { get; set; }

			public Image RssImage { get; set; }

			public Image PageItemImage { get; set; }

			public Pen SeparatorLinePen { get; set; }

			public bool IsFocused { get; set; }

			public bool IsSelected { get; set; }

			public WebPageItem PageItem { get; set; }

			#endregion
		}

		#endregion

		#region Method ownerDrawItem

		/// <summary>
		/// Paints the row in layers: background, bottom separator, an outline when selected without
		/// focus, then the item image at the top left. Next come the optional RSS icon under that
		/// image, then the name, excerpt, information and edit-link text, stacked downwards inside
		/// ContentRectangle.
		/// </summary>
		private void ownerDrawItem(DrawListViewItemEventArgs e)
		{
			e.DrawDefault = false;

			Rectangle bounds = e.Bounds;
			Graphics g = e.Graphics;
			CalculatedDrawingValues calcValues = this.calculateDrawingValues(bounds, e.Item);

			adjustDummyImageList(false, calcValues);

			g.FillRectangle(calcValues.BackgroundBrush, bounds);

			if (calcValues.SeparatorLinePen != null)
			{
				g.DrawLine(calcValues.SeparatorLinePen,
					bounds.Left,
					bounds.Top + bounds.Height - 1,
					bounds.Left + bounds.Width,
					bounds.Top + bounds.Height - 1);
			}

			if (calcValues.IsSelected && !calcValues.IsFocused)
			{
				g.DrawRectangle(calcValues.FramePen,
					bounds.X,
					bounds.Y,
					bounds.Width - 1,
					bounds.Height - 1);
			}

			g.DrawImage(calcValues.PageItemImage,
				bounds.Left + calcValues.ImageDistanceHorz,
				bounds.Top + calcValues.Distance,
				calcValues.PageItemImage.Width,
				calcValues.PageItemImage.Height);

			if (calcValues.RssImage != null && _areaInfo.AllowRssFeedFromPageItems)
			{
				// A missing or empty inherited "rss_allow" value counts as allowed. Any other
				// value must convert to true.
				var allowRss = calcValues.PageItem.Page.GetInheritedAttributeValue("rss_allow");
				if (string.IsNullOrEmpty(allowRss) || ConvertHelper.ToBoolean(allowRss))
				{
					// Centres the RSS icon under the item image. For example, a 32-pixel image and
					// a 16-pixel icon give an 8-pixel offset, and the icon sits one Distance below
					// the image.
					var rssImageHDistance = (calcValues.PageItemImage.Width - calcValues.RssImage.Width) / 2;
					g.DrawImage(calcValues.RssImage,
						bounds.Left + calcValues.ImageDistanceHorz + rssImageHDistance,
						bounds.Top + calcValues.Distance + calcValues.PageItemImage.Height + calcValues.Distance,
						calcValues.RssImage.Width,
						calcValues.RssImage.Height);
				}
			}

			string dateText;
			// The active date range is shown only with extended area list infos. Depending on
			// which of the begin and end dates are valid, it is formatted as a range, as "from",
			// as "until", or not at all.
			if (MainHost.Current.RuntimeBaseConfiguration.UseExtendedAreaListInfos)
			{
				if (DateTimeHelper.IsDateValid(calcValues.PageItem.ActiveBegin) && DateTimeHelper.IsDateValid(calcValues.PageItem.ActiveEnd))
				{
					dateText = string.Format(Resources.Str_UIMain_CorePageItemList_0To1, 
						calcValues.PageItem.ActiveBegin.ToShortDateString(),
						calcValues.PageItem.ActiveEnd.ToShortDateString());
				}
				else if (DateTimeHelper.IsDateValid(calcValues.PageItem.ActiveBegin))
				{
					dateText = string.Format(Resources.Str_UIMain_CorePageItemList_From0, calcValues.PageItem.ActiveBegin.ToShortDateString());
				}
				else if (DateTimeHelper.IsDateValid(calcValues.PageItem.ActiveEnd))
				{
					dateText = string.Format(Resources.Str_UIMain_CorePageItemList_Until0, calcValues.PageItem.ActiveEnd.ToShortDateString());
				}
				else
				{
					dateText = null;
				}
			}
			else
			{
				dateText = null;
			}

			Rectangle rect = calcValues.ContentRectangle;
			TextFormatFlags textFormatFlags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;

			int bottomLineA;
			int bottomLineB;
			// When the name is blank, nothing is drawn and rect does not move. The skipped line
			// height goes into the excerpt (bottomLineB) and the skipped gap goes before the info
			// block (bottomLineA). Either way the info and edit-link text start at the same
			// height: LineHeight + 2 * HeadlineTextDistance + ContentTextHeight (minus one line
			// when a date is shown) below the content top.
			if (calcValues.PageItem.Name != null && !string.IsNullOrEmpty(calcValues.PageItem.Name.Trim()))
			{
				TextRenderer.DrawText(g, calcValues.PageItem.Name,
					calcValues.BoldFont, new Rectangle(rect.X, rect.Y, rect.Width, rect.Height),
					calcValues.TextColor, calcValues.BackgroundColor, textFormatFlags);
				rect.Y += calcValues.LineHeight + calcValues.HeadlineTextDistance;
				rect.Height -= calcValues.LineHeight + calcValues.HeadlineTextDistance;
				bottomLineA = 0;
				bottomLineB = 0;
			}
			else
			{
				bottomLineA = calcValues.HeadlineTextDistance;
				bottomLineB = calcValues.LineHeight;
			}

			if (calcValues.PageItem is WebArticle)
			{
				var item = (WebArticle) calcValues.PageItem;
				textFormatFlags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak;
				var text = item.Excerpt;
				if (!string.IsNullOrEmpty(text))
				{
					text = text.Trim();
				}
				// When a date line will be added to the info block, the excerpt gives up one line
				// so the extra line fits in the row.
				var removeHeight = string.IsNullOrEmpty(dateText) ? 0 : calcValues.LineHeight;
				TextRenderer.DrawText(g, text, 
					calcValues.RegularFont, new Rectangle(rect.X, rect.Y, rect.Width, calcValues.ContentTextHeight 
						- removeHeight + bottomLineB), 
					calcValues.TextColor, calcValues.BackgroundColor, textFormatFlags);
				rect.Y += calcValues.ContentTextHeight - removeHeight + bottomLineB + calcValues.HeadlineTextDistance;
				rect.Height -= calcValues.ContentTextHeight - removeHeight + bottomLineB + calcValues.HeadlineTextDistance;
			}
			else
			{
				// Databases draw no excerpt, but the excerpt area is still skipped so the lines
				// below stay aligned with articles.
				rect.Y += calcValues.ContentTextHeight + bottomLineB + calcValues.HeadlineTextDistance;
				rect.Height -= calcValues.ContentTextHeight + bottomLineB + calcValues.HeadlineTextDistance;
			}

			string info;
			if (MainHost.Current.RuntimeBaseConfiguration.UseExtendedAreaListInfos)
			{
				rect.Y += bottomLineA;
				rect.Height -= bottomLineA;

				// The template name is appended only when it differs from the style name and is
				// not blank or "standard". For example, style "News" with template "Wide" shows
				// "News, Wide", and with template "Standard" shows "News".
				if (calcValues.PageItem.Type == PageItemType.Article)
				{
					var item = (WebArticle)calcValues.PageItem;
					var styleName = getStyleUIName(calcValues.PageItem);
					var templateName = item.ItemTemplateName;
					if (string.Compare(styleName, templateName, StringComparison.OrdinalIgnoreCase) == 0
						|| isStandard(templateName))
					{
						info = styleName;
					}
					else
					{
						info = string.Format("{0}, {1}", styleName, templateName);
					}
				}
				else
				{
					info = getStyleUIName(calcValues.PageItem);
				}
				if (!string.IsNullOrEmpty(dateText))
				{
					info = dateText + Environment.NewLine + info;
				}
				TextRenderer.DrawText(g, info,
					calcValues.ItalicFont, new Rectangle(rect.X, rect.Y, rect.Width, rect.Height),
					calcValues.SecondaryTextColor, calcValues.BackgroundColor, TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
			}

			if (MainHost.Current.RuntimeBaseConfiguration.SingleClickEditing)
			{
				// Drawn right-aligned in the same rectangle as the info text. The leading newline
				// moves the link down to the second line when the date occupies the first, so it
				// lines up with the style name.
				string text = Resources.SR_CoreAreaPageItemListControl_ownerDrawItem_Edit;
				if (!string.IsNullOrEmpty(dateText))
				{
					text = Environment.NewLine + text;
				}
				TextRenderer.DrawText(g, text,
					calcValues.EditLinkFont, new Rectangle(rect.X, rect.Y, rect.Width, rect.Height),
					calcValues.EditLinkColor, calcValues.BackgroundColor, TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.Right);
			}
		}

		private static bool isStandard(string text)
		{
			// Null, empty or whitespace counts as standard. Otherwise the trimmed text is compared
			// case-insensitively with "standard".
			if (string.IsNullOrEmpty(text) || text.Trim().Length <= 0)
			{
				return true;
			}
			return text.Trim().ToLowerInvariant() == "standard";
		}

		private string getStyleUIName(WebPageItem item)
		{
			WebStyleBase style;
			// Looks up only the style itself, not a fallback. When the lookup finds nothing, the
			// raw StyleName is returned; any item type other than article or database throws.
			switch (item.Type)
			{
				case PageItemType.Article:
					style = item.WebProject.StyleManager.GetArticleStyleByName(item.StyleName, WebStyleLookupKind.StyleOnly);
					break;
				case PageItemType.Database:
					style = item.WebProject.StyleManager.GetDatabaseStyleByName(item.StyleName, WebStyleLookupKind.StyleOnly);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			if (style != null)
			{
				return style.UINameIntelligent;
			}
			return item.StyleName;
		}
		#endregion

		#region Method OnMouseMove

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Shows the hand cursor only while the pointer is over the computed edit-link area.
			Cursor = this.isMouseOnEditLink(e.Location) ? Cursors.Hand : Cursors.Default;
		}

		#endregion

		#region Method OnMouseClick

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			// Only a left click inside the edit-link area raises SingleClickEdit, carrying the
			// item under the pointer.
			if (e.Button == MouseButtons.Left && isMouseOnEditLink(e.Location))
			{
				var args = new SingleClickEditEventArgs(this.HitTest(e.Location).Item);
				this.onSingleClickEdit(args);
			}
		}

		#endregion

		#region Event SingleClickEdit

		public event EventHandler<SingleClickEditEventArgs> SingleClickEdit;

		private void onSingleClickEdit(SingleClickEditEventArgs args)
		{
			var h = this.SingleClickEdit;
			if (h != null)
			{
				h(this, args);
			}
		}

		#endregion

		#region Method isMouseOnEditLink

		private bool isMouseOnEditLink(Point location)
		{
			// Places the hit area at the item's bottom-right corner, raised by one Distance. For
			// example, bounds (0, 0, 300, 128) with a 30 by 15 link and a Distance of 8 give the
			// rectangle (270, 105, 30, 15).
			if (MainHost.Current.RuntimeBaseConfiguration.SingleClickEditing)
			{
				var info = this.HitTest(location);
				if (info.Item != null)
				{
					var size = this.checkCalcEditLinkSize(info.Item);

					Rectangle boundsRectangle = info.Item.Bounds;
					var r = new Rectangle(boundsRectangle.Left + (boundsRectangle.Width - size.Width),
						boundsRectangle.Top + (boundsRectangle.Height - size.Height - _distance),
						size.Width,
						size.Height);
					if (Intersects(location, r))
					{
						return true;
					}

					return false;
				}

				return false;
			}

			return false;
		}

		#endregion

		#region Method Intersects

		/// <summary>
		/// Inclusive on all four edges, unlike Rectangle.Contains, which excludes the right and
		/// bottom edges.
		/// </summary>
		internal static bool Intersects(Point location, Rectangle rect)
		{
			if (location.X >= rect.Left && location.X <= rect.Right
				&& location.Y >= rect.Top && location.Y <= rect.Bottom)
			{
				return true;
			}
			return false;
		}

		#endregion

		#region Method checkCalcEditLinkSize

		/// <summary>
		/// Measured once, from the first item ever hit-tested, and then reused for every item and
		/// every instance, including _distance.
		/// </summary>
		static Size? _editLinkSize;
		static int _distance;

		private Size checkCalcEditLinkSize(ListViewItem item)
		{
			if (!_editLinkSize.HasValue)
			{
				Rectangle boundsRectangle = item.Bounds;
				CalculatedDrawingValues calcValues = this.calculateDrawingValues(boundsRectangle, item);
				string text = Resources.SR_CoreAreaPageItemListControl_ownerDrawItem_Edit;
				var size = TextRenderer.MeasureText(text, calcValues.EditLinkFont);
				_editLinkSize = size;
				_distance = calcValues.Distance;
			}
			return _editLinkSize.Value;
		}

		#endregion

		#region Method ownerDrawSubItem

		/// <summary>
		/// Sub-items and column headers paint nothing; the whole row is drawn in ownerDrawItem.
		/// </summary>
		private static void ownerDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			e.DrawDefault = false;
		}

		#endregion

		#region Method ownerDrawColumnHeader

		private static void ownerDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = false;
		}

		#endregion

		#region Method OnDragDrop

		protected override void OnDragDrop(DragEventArgs eventArgs)
		{
			base.OnDragDrop(eventArgs);

			// After the base has handled the drop, the base list is asked to store the new item
			// order positions. It does this with the host's thread pool in
			// AsynchronousHalfBackground mode.
			base.EnsureItemsOrderPositionsSet(
				MainHost.Current.ThreadPoolManager,
				null,
				Ralvenor.EnterpriseLibrary.Windows.Sorting.AsynchronousMode.AsynchronousHalfBackground,
				OutputInformation.All);
		}

		#endregion

		#region Method OnKeyDown

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Ctrl+A selects every item and is marked handled before the base sees the key.
			if (e.Control)
			{
				if (e.KeyCode == Keys.A)
				{
					this.SelectAll();
					e.Handled = true;
				}
			}

			base.OnKeyDown(e);
		}

		#endregion

		#region Method OnCreateControl

		/// <summary>
		/// Ensures the dummy image list is installed once per instance, even if OnCreateControl
		/// runs again.
		/// </summary>
		private bool _onCreateControlCalled;

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (!DesignModeHelper.IsDesignMode)
			{
				if (!_onCreateControlCalled)
				{
					_onCreateControlCalled = true;
					this.adjustDummyImageList(true);
				}
			}
		}

		#endregion

		#region Method adjustDummyImageList

		/// <summary>
		/// Builds only the base metrics, which is all row sizing needs.
		/// </summary>
		private void adjustDummyImageList(bool force)
		{
			var calcValues = new CalculatedDrawingValuesBase();
			calculateDrawingValuesBase(calcValues);

			this.adjustDummyImageList(force, calcValues);
		}

		private void adjustDummyImageList(bool force, CalculatedDrawingValuesBase e)
		{
			// Only a forced call rebuilds the image list, so the call from ownerDrawItem with
			// false changes nothing. With a LineHeight of 16 and either option flag on, rows
			// become 20 by 128 pixels.
			if (force)
			{
				this._dummyImageList.Images.Clear();

				var img = new Bitmap(20, e.TotalItemHeight);
				this._dummyImageList.Images.Add(img);
				this.SmallImageList = this._dummyImageList;
				this.SmallImageList.ImageSize = img.Size;
			}
		}

		#endregion

		#region Method calculateDrawingValuesBase

		/// <summary>
		/// Created from the Font of the first instance that computes metrics. They are shared by
		/// every instance and are not recomputed when a font changes later.
		/// </summary>
		private static Font _boldFont;
		private static Font _italicFont;
		private static Font _editLinkFont;
		private static int _lineHeight;
		private static bool _everCalculatedCacheItems;

		private void calculateDrawingValuesBase(CalculatedDrawingValuesBase result)
		{
			result.RegularFont = Font;

			if (!_everCalculatedCacheItems)
			{
				_boldFont = new Font(this.Font, FontStyle.Bold);
				_italicFont = new Font(this.Font, FontStyle.Italic);
				_editLinkFont = new Font(this.Font, FontStyle.Underline);
				_lineHeight = TextRenderer.MeasureText("yT", result.RegularFont).Height;
				_everCalculatedCacheItems = true;
			}

			result.BoldFont = _boldFont;
			result.ItalicFont = _italicFont;
			result.EditLinkFont = _editLinkFont;
			result.EditLinkColor = SkinHelper.LinkColor;
			result.LineHeight = _lineHeight;

			// Every spacing derives from the measured line height. For a LineHeight of 16: gaps of
			// 8, a HalfDistance and image margin of 4, and an excerpt area of 64. TotalItemHeight
			// is then 16 + 16 + 64 + 8 = 104, and 128 when one more line is added for extended
			// infos or single-click editing.
			result.HeadlineTextDistance = result.LineHeight / 2;
			result.Distance = result.LineHeight / 2;
			result.HalfDistance = result.LineHeight / 4;
			result.ImageDistanceHorz = result.HalfDistance;
			result.ContentTextHeight = 4 * result.LineHeight;

			result.TotalItemHeight = 2 * result.Distance
				+ result.LineHeight + result.ContentTextHeight + result.HeadlineTextDistance;

			if (MainHost.Current.RuntimeBaseConfiguration.UseExtendedAreaListInfos
				|| MainHost.Current.RuntimeBaseConfiguration.SingleClickEditing)
			{
				result.TotalItemHeight += result.HeadlineTextDistance + result.LineHeight;
			}
		}

		#endregion

		#region Method calculateDrawingValues

		private CalculatedDrawingValues calculateDrawingValues(Rectangle boundsRectangle, ListViewItem item)
		{
			SkinController skinController = SkinHelper.GetCurrentSkin();
			var result = new CalculatedDrawingValues();
			this.calculateDrawingValuesBase(result);

			// A null item yields only the base metrics, with no colours, images or rectangle.
			if (item != null)
			{
				result.IsFocused = this.Focused;
				result.IsSelected = item.Selected;
				result.PageItem = (WebPageItem)item.Tag;

				if (result.PageItem.Type == PageItemType.Article)
				{
					var style = result.PageItem.WebProject.StyleManager.GetArticleStyleByName(result.PageItem.StyleName,
						WebStyleLookupKind.StyleOnly);
					if (style == null)
					{
						result.PageItemImage = this.pageItemsImagesLarge.Images["article_active"];
					}
					else
					{
						// Expects the third parent up to be a CombinedAreaListsUserControl. The
						// style image is registered in its ImageHolders, which are emptied on each
						// new selection there.
						var area = (CombinedAreaListsUserControl) Parent.Parent.Parent;
						result.PageItemImage = area.ImageHolders.Add(style.GetLargeImage());
					}
				}
				else if (result.PageItem.Type == PageItemType.Database)
				{
					var style = result.PageItem.WebProject.StyleManager.GetDatabaseStyleByName(result.PageItem.StyleName,
						WebStyleLookupKind.StyleOnly);
					if (style == null)
					{
						result.PageItemImage = this.pageItemsImagesLarge.Images["database_active"];
					}
					else
					{
						var area = (CombinedAreaListsUserControl)Parent.Parent.Parent;
						result.PageItemImage = area.ImageHolders.Add(style.GetLargeImage());
					}
				}
				else
				{
					throw new Exception(string.Format("The page item type must be database when not being the article page item type. "
						+ "But currently the type is '{0}'.", result.PageItem.Type));
				}

				if (result.PageItem.IsActive)
				{
					result.TextColor = skinController.TranslateColor(SystemColors.WindowText);
					result.SecondaryTextColor = skinController.TranslateColor(SystemColors.GrayText);
				}
				else
				{
					result.TextColor = Color.Red;
					result.SecondaryTextColor = skinController.TranslateColor(SystemColors.GrayText);
				}
				// Even rows use the window colour and odd rows the blended colour. An inactive
				// item then overrides this with its pale red background, and a focused selection
				// overrides both with the highlight colour, keeping red text for inactive items.
				if (item.Index % 2 == 0)
				{
					result.BackgroundColor = skinController.TranslateColor(SystemColors.Window);
					result.BackgroundBrush = skinController.TranslateBrush(SystemColors.Window);
				}
				else
				{
					result.BackgroundColor = alternatingBackgroundColor;
					result.BackgroundBrush = alternatingBackgroundBrush;
				}
				if (!result.PageItem.IsActive)
				{
					result.BackgroundColor = Color.FromArgb(254, 243, 241);
					result.BackgroundBrush = _inactiveBackgroundBrush;
				}
				if (result.IsFocused && result.IsSelected)
				{
					if (result.PageItem.IsActive)
					{
						result.TextColor = skinController.TranslateColor(SystemColors.HighlightText);
						result.SecondaryTextColor = skinController.TranslateColor(SystemColors.HighlightText);

					}
					else
					{
						result.TextColor = Color.Red;
						result.SecondaryTextColor = skinController.TranslateColor(SystemColors.HighlightText);
					}

					result.BackgroundColor = skinController.TranslateColor(SystemColors.Highlight);
					result.BackgroundBrush = skinController.TranslateBrush(SystemColors.Highlight);
				}

				result.FramePen = skinController.TranslatePen(SystemColors.Highlight);
				result.SeparatorLinePen = skinController.TranslatePen(SystemColors.ButtonFace);

				// Horizontal space kept left of the text. For example, a Distance of 8 and a
				// 32-pixel image give 40, so the text starts 48 pixels from the row's left edge.
				int rssImageH = result.Distance + (result.PageItemImage == null ? 0 : result.PageItemImage.Width);

				if (IsRssEnabled && result.PageItem is WebArticle)
				{
					// With selective generation, the icon marks articles whose flag is set. With
					// generation active for articles, it marks those whose flag is not set. Any
					// other option shows no icon.
					switch (result.PageItem.WebProject.SettingsGeneral.RssGenerationOption)
					{
						case ProjectRssGenerationOption.SelectiveForArticles:
							if (result.PageItem.RssFlag)
							{
								result.RssImage = this.pageItemsImages.Images["rss_on"];
							}
							break;
						case ProjectRssGenerationOption.ActiveForArticles:
							if (!result.PageItem.RssFlag)
							{
								result.RssImage = this.pageItemsImages.Images["rss_on"];
							}
							break;
					}
				}

				result.ContentRectangle = new Rectangle(
					boundsRectangle.Left + rssImageH + result.Distance,
					boundsRectangle.Top + result.Distance,
					boundsRectangle.Width - (rssImageH + result.Distance),
					boundsRectangle.Height - 2 * result.Distance);
			}

			return result;
		}

		#endregion

		#region Alternating background color

		private static Color _alternatingBackgroundColor = Color.Empty;
		private static Color alternatingBackgroundColor
		{
			get
			{
				if (_alternatingBackgroundColor == Color.Empty)
				{
					SkinController skinController = SkinHelper.GetCurrentSkin();
					var aColor = skinController.TranslateColor(SystemColors.ButtonFace);
					var bColor = skinController.TranslateColor(SystemColors.Window);
					// Moves two thirds of the way from the button-face colour to the window
					// colour, truncating each channel. For example, 245 towards 255 gives 245 +
					// (int)6.67 = 251. The result is computed once per process.
					var cRed = aColor.R + (int) ((bColor.R - aColor.R)*0.6666666666666666);
					var cGreen = aColor.G + (int) ((bColor.G - aColor.G)*0.6666666666666666);
					var cBlue = aColor.B + (int) ((bColor.B - aColor.B)*0.6666666666666666);

					_alternatingBackgroundColor = Color.FromArgb(cRed, cGreen, cBlue);
				}

				return _alternatingBackgroundColor;
			}
		}

		/// <summary>
		/// Same colour as the inactive background in calculateDrawingValues; the brush is created
		/// once and shared.
		/// </summary>
		private static readonly Brush _inactiveBackgroundBrush = new SolidBrush(Color.FromArgb(254, 243, 241));

		private static Brush _alternatingBackgroundBrush;
		private static Brush alternatingBackgroundBrush
		{
			get
			{
				if (_alternatingBackgroundBrush == null)
				{
					_alternatingBackgroundBrush = new SolidBrush(alternatingBackgroundColor);
				}

				return _alternatingBackgroundBrush;
			}
		}

		#endregion

		/// <summary>
		/// When false, no RSS icon is calculated for any item, regardless of the project setting.
		/// </summary>
		public bool IsRssEnabled { get; set; }
	}
}
