/*
 * Owner-draws a list of web articles with one tall row per article. Each row shows a scaled style
 * image, optional RSS and ghost badges, a bold headline, the trimmed excerpt, an italic info line
 * with style, template and ID, and a right-aligned underlined edit link. Each paint builds a fresh
 * CalculatedDrawingValues from the item's Tag article and from font metrics cached in static
 * fields shared by every instance. The same metrics size a blank image in the small image list, so
 * rows get the height the layout needs. Mouse handlers recompute the edit link's rectangle to
 * switch the cursor and raise SingleClickEdit, and a drop writes each article's order position to
 * its paragraph column and paragraph.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base.Drawing;
using MoreLinq;
using ZetaAsync;
using ZetaLongPaths;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Xml;
using NorvoFen.RuntimeBusinessLogic.Exceptions;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Publishing.Targets.Pages;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.Rendering.Scripting;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base.Interfaces;
using NorvoFen.RuntimeBusinessLogic.Webbing.Objects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedControls;
using EltaTor.Logging;
using NorvoFen.RuntimeBusinessLogic.File;
using NorvoFen.RuntimeBase.Sys;
using EltaTor.Common;
using SolsaRel.Skinning;
using SolsaRel;
namespace NorvoFen.Main.Main.AreaSection.Combined {
	/// <summary>
	/// Rows are laid out by calculateDrawingValuesBase and painted by ownerDrawItem, and OwnerDraw
	/// must stay on for that path to run at all.
	/// </summary>
	public class CoreAreaArticleListControl : DragAndDropListView {
		#region member vars

		/// <summary>
		/// the color of a zebra striped target background
		/// </summary>
		private static Color _alternatingBackgroundColor = Color.Empty;

		/// <summary>
		/// Holds a single blank bitmap whose height equals the computed row height. Assigning it as
		/// SmallImageList makes the list view grow its rows to that height, because WinForms sizes
		/// rows to fit the small images.
		/// </summary>
		private readonly ImageList _dummyImageList = new ImageList();
		/// <summary>
		/// Read by ownerDrawItem for AllowRssFeedFromArticles, so it must be set before a row with
		/// an RSS image is painted.
		/// </summary>
		private PageTemplateAreaInfo _areaInfo;
		/// <summary>
		/// Bounding box for the article image, which is scaled up or down to fit 48 by 48 with its
		/// aspect ratio kept. The RSS and ghost badges are centred within this width.
		/// </summary>
		private static readonly Size ArticleImageMaxSize = new Size(48, 48);
		/// <summary>
		/// Static cache of the measured edit link text size. It is filled on the first hit test by
		/// checkCalcEditLinkSize and shared by all instances.
		/// </summary>
		private static Size? _editLinkSize;
		/// <summary>
		/// Vertical gap copied from CalculatedDrawingValuesBase.Distance together with
		/// _editLinkSize. isMouseOnEditLink keeps this gap between the link rectangle and the
		/// item's bottom edge.
		/// </summary>
		private static int _distance;
		/// <summary>
		/// Guards OnCreateControl so the row-height image list is built only once per instance.
		/// </summary>
		private bool _onCreateControlCalled;

		#region calculation cached values (one-time)

		/// <summary>
		/// Set once the derived fonts and line height exist. After that they are reused, so they
		/// reflect the font of whichever instance computed them first.
		/// </summary>
		private static bool _everCalculatedCacheItems;

		/// <summary>
		/// bold version of listview font
		/// </summary>
		private static Font _boldFont;

		/// <summary>
		/// italic version of listview font
		/// </summary>
		private static Font _italicFont;

		/// <summary>
		/// underlines version of listview font
		/// </summary>
		private static Font _editLinkFont;

		/// <summary>
		/// the height of a line in the regular listview font
		/// </summary>
		private static int _lineHeight;

		/// <summary>
		/// the brush to use when drawing even list entries
		/// </summary>
		private static Brush _alternatingBackgroundBrush;

		#endregion

		/// <summary>
		/// Container that owns the two image collections. It is disposed in Dispose.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Small badges looked up by key: rss_on marks RSS and inherited marks ghost articles.
		/// </summary>
		private DevExpress.Utils.ImageCollection pageItemsImages;
		/// <summary>
		/// 32 by 32 images, where article_active is the fallback article image when no style is
		/// found.
		/// </summary>
		private DevExpress.Utils.ImageCollection pageItemsImagesLarge;

		#endregion

		#region constructors and initialization

		public CoreAreaArticleListControl() {
			if(!DesignModeHelper.IsDesignMode) {
				// Turned off only at runtime, so in design mode the base default stays.
				AutoSorting = false;
			}

			InitializeComponent();
			// Must be true for OnDrawItem, OnDrawSubItem and OnDrawColumnHeader to be called at
			// all.
			OwnerDraw = true;
			if(!DesignMode) {
				BorderStyle = BorderStyle.None;
			}
		}

		#endregion

		/// <summary>
		/// Accessor method for _areaInfo
		/// </summary>
		public PageTemplateAreaInfo AreaInfo {
			get { return _areaInfo; }
			set { _areaInfo = value; }
		}

		/// <summary>
		/// Removes the horizontal scroll bar style from the creation parameters.
		/// </summary>
		/// <returns>A <see cref="T:System.Windows.Forms.CreateParams"></see> that includes the required creation parameters when the handle to the control is created.</returns>
		protected override CreateParams CreateParams {
			get {
				CreateParams createParams = base.CreateParams;
				// Clears the 0x100000 bit, the Win32 horizontal scroll bar style, when the handle
				// is created. OnItemInserted and OnVisibleChanged call ListViewHelper again later.
				createParams.Style &= ~0x100000;
				return createParams;
			}
		}

		#region background handling static properties and related

		/// <summary>
		/// Temporarily calculates and returns the alternating background color to use
		/// </summary>
		private static Color alternatingBackgroundColor {
			get {
				// Mixes the two skin colours once and caches the result in the static field, with
				// Color.Empty marking that it is not yet computed.
				if(_alternatingBackgroundColor == Color.Empty) {
					Color backgroundColorTop = SkinHelper.DialogBackgroundColor;
					Color backgroundColorBottom = SkinHelper.DialogInputElementBackgroundColor;
					// Each channel adds two thirds of the absolute channel difference to the top
					// colour and clamps at 255. For example, top 240 and bottom 255 give 240 + 10
					// = 250. Because of Math.Abs, a darker bottom still moves the channel upward.
					int mixedR = Math.Min(255, backgroundColorTop.R + (int) Math.Abs((backgroundColorBottom.R - backgroundColorTop.R) * 0.6666666666666666));
					int mixedG = Math.Min(255, backgroundColorTop.G + (int) Math.Abs((backgroundColorBottom.G - backgroundColorTop.G) * 0.6666666666666666));
					int mixedB = Math.Min(255, backgroundColorTop.B + (int) Math.Abs((backgroundColorBottom.B - backgroundColorTop.B) * 0.6666666666666666));
					_alternatingBackgroundColor = Color.FromArgb(mixedR, mixedG, mixedB);
				}
				return _alternatingBackgroundColor;
			}
		}

		/// <summary>
		/// Gets and caches the brush to use when drawing item backgrounds of even list entries
		/// </summary>
		private static Brush alternatingBackgroundBrush {
			get {
				// Created lazily from alternatingBackgroundColor and kept in a static field, so
				// every instance uses the same brush for odd rows.
				return _alternatingBackgroundBrush ?? (_alternatingBackgroundBrush = new SolidBrush(alternatingBackgroundColor));
			}
		}

		#endregion background handling static properties and related

		/// <summary>
		/// Only when this is true does calculateDrawingValues look at the project's RSS generation
		/// option to choose an RSS badge.
		/// </summary>
		public bool IsRssEnabled { get; set; }

		/// <summary>
		/// Raises the DrawItem event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.DrawListViewItemEventArgs" /> that contains the event data.</param>
		protected override void OnDrawItem(DrawListViewItemEventArgs e) {
			try {
				// ownerDrawItem sets DrawDefault to false, so the base drawing runs only if that
				// flag is turned back on. Any exception is logged and rethrown.
				ownerDrawItem(e);
				if(e.DrawDefault) {
					base.OnDrawItem(e);
				}
			} catch(Exception ex) {
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		/// <summary>
		/// Raises the DrawSubItem event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.DrawListViewSubItemEventArgs" /> that contains the event data.</param>
		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e) {
			try {
				// Same pattern as OnDrawItem: ownerDrawSubItem clears DrawDefault, so the base
				// call is skipped.
				ownerDrawSubItem(e);
				if(e.DrawDefault) {
					base.OnDrawSubItem(e);
				}
			} catch(Exception ex) {
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		/// <summary>
		/// Raises the DrawColumnHeader event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.DrawListViewColumnHeaderEventArgs" /> that contains the event data.</param>
		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) {
			try {
				// ownerDrawColumnHeader also clears DrawDefault, so headers are not drawn by the
				// base either.
				ownerDrawColumnHeader(e);
				if(e.DrawDefault) {
					base.OnDrawColumnHeader(e);
				}
			} catch(Exception ex) {
				LogCentral.Current.LogError("Exception during custom draw.", ex);
				throw;
			}
		}

		#region update horizontal scroll bar if required

		protected override void OnItemInserted(EventArgs eventArgs) {
			base.OnItemInserted(eventArgs);
			// Runs after every insert, in addition to the style bit cleared in CreateParams.
			ListViewHelper.HideHorizontalScrollBar(this);
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.VisibleChanged"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			// Repeats the scroll bar handling whenever the control is shown or hidden.
			ListViewHelper.HideHorizontalScrollBar(this);
		}

		#endregion update horizontal scroll bar if required

		/// <summary>
		/// Paints one article row in this order: background, separator, unfocused selection frame,
		/// article image with badges below it, headline, excerpt, info line and edit link.
		/// contentRectangle is moved down as each text block is drawn.
		/// </summary>
		private void ownerDrawItem(DrawListViewItemEventArgs e) {
			e.DrawDefault = false;
			var bounds = e.Bounds;
			Graphics graphics = e.Graphics;
			// Recomputed on every paint, so colours follow the current selection, focus and active
			// state.
			CalculatedDrawingValues calculatedDrawingValues = calculateDrawingValues(bounds, e.Item);
			adjustDummyImageList(false, calculatedDrawingValues);
			graphics.FillRectangle(calculatedDrawingValues.BackgroundBrush, bounds);

			if(calculatedDrawingValues.SeparatorLinePen != null) {
				// The separator is drawn on the item's last pixel row, across its full width.
				graphics.DrawLine(calculatedDrawingValues.SeparatorLinePen, bounds.Left, bounds.Top + bounds.Height - 1, bounds.Left + bounds.Width, bounds.Top + bounds.Height - 1);
			}

			// When the list has focus, a selected row is filled with the selection colour instead
			// (see calculateDrawingValues). The frame therefore marks selection only in an
			// unfocused list.
			if(calculatedDrawingValues.IsSelected && !calculatedDrawingValues.IsFocused) {
				graphics.DrawRectangle(calculatedDrawingValues.FramePen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
			}

			//article image
			if(calculatedDrawingValues.ArticleImage != null) {
				// The scale factor is the smaller of the two axis ratios, so the image fits the 48
				// by 48 box. A 64 by 32 image gives factors 0.75 and 1.5 and is drawn 48 by 24,
				// while a 32 by 32 image is enlarged to 48 by 48.
				float factorHorz = ArticleImageMaxSize.Width / (float) calculatedDrawingValues.ArticleImage.Width;
				float factorVert = ArticleImageMaxSize.Height / (float) calculatedDrawingValues.ArticleImage.Height;
				float factor = Math.Min(factorHorz, factorVert);

				graphics.DrawImage(calculatedDrawingValues.ArticleImage, new Rectangle(bounds.Left + calculatedDrawingValues.ImageDistanceHorz, bounds.Top + calculatedDrawingValues.Distance, (int) (calculatedDrawingValues.ArticleImage.Width * factor), (int) (calculatedDrawingValues.ArticleImage.Height * factor)), 0, 0, calculatedDrawingValues.ArticleImage.Width, calculatedDrawingValues.ArticleImage.Height, GraphicsUnit.Pixel);
			}

			bool isRssImageVisible = false;

			//RSS image
			if(calculatedDrawingValues.RssImage != null && _areaInfo.AllowRssFeedFromArticles) {
				string rssAllowValue = calculatedDrawingValues.Article.Page.GetInheritedAttributeValue("rss_allow");
				if(string.IsNullOrEmpty(rssAllowValue) || ConvertHelper.ToBoolean(rssAllowValue)) {
					// Badges sit below the article image, so they are drawn only when there is
					// one. A narrower badge is centred: a 16 pixel badge gets (48 - 16) / 2 = 16
					// extra pixels of left offset.
					if(calculatedDrawingValues.ArticleImage != null) {
						var additionalImageDistanceHorz = (ArticleImageMaxSize.Width - calculatedDrawingValues.RssImage.Width) / 2;
						
						graphics.DrawImage(
							calculatedDrawingValues.RssImage,
							bounds.Left + calculatedDrawingValues.ImageDistanceHorz + additionalImageDistanceHorz,
							bounds.Top + calculatedDrawingValues.Distance + ArticleImageMaxSize.Height + calculatedDrawingValues.Distance,
							calculatedDrawingValues.RssImage.Width,
							calculatedDrawingValues.RssImage.Height);

						// Tells the ghost badge block to move down by one more Distance plus the
						// RSS badge height, so the two badges do not overlap.
						isRssImageVisible = true;
					}
				}
			}

			//ghost image
			if(calculatedDrawingValues.GhostImage != null && calculatedDrawingValues.ArticleImage != null) {
				var additionalImageDistanceHorz = (ArticleImageMaxSize.Width - calculatedDrawingValues.GhostImage.Width) / 2;

				graphics.DrawImage(
					calculatedDrawingValues.GhostImage, 
					bounds.Left + calculatedDrawingValues.ImageDistanceHorz + additionalImageDistanceHorz,
					bounds.Top + calculatedDrawingValues.Distance + ArticleImageMaxSize.Height + calculatedDrawingValues.Distance + (isRssImageVisible
							? calculatedDrawingValues.Distance + calculatedDrawingValues.RssImage.Height
							: 0), 
					calculatedDrawingValues.GhostImage.Width, 
					calculatedDrawingValues.GhostImage.Height);
			}

			#region calculate publishing text

			string publishingText;

			// Picks one of three localized formats depending on which of ActiveBegin and ActiveEnd
			// hold valid dates. With neither, there is no publishing line.
			if(DateTimeHelper.IsDateValid(calculatedDrawingValues.Article.ActiveBegin) && DateTimeHelper.IsDateValid(calculatedDrawingValues.Article.ActiveEnd)) {
				publishingText = string.Format(Resources.Str_UIMain_CorePageItemList_0To1, calculatedDrawingValues.Article.ActiveBegin.ToShortDateString(), calculatedDrawingValues.Article.ActiveEnd.ToShortDateString());
			} else if(DateTimeHelper.IsDateValid(calculatedDrawingValues.Article.ActiveBegin)) {
				publishingText = string.Format(Resources.Str_UIMain_CorePageItemList_From0, calculatedDrawingValues.Article.ActiveBegin.ToShortDateString());
			} else if(DateTimeHelper.IsDateValid(calculatedDrawingValues.Article.ActiveEnd)) {
				publishingText = string.Format(Resources.Str_UIMain_CorePageItemList_Until0, calculatedDrawingValues.Article.ActiveEnd.ToShortDateString());
			} else {
				publishingText = null;
			}

			#endregion

			Rectangle contentRectangle = calculatedDrawingValues.ContentRectangle;

			// The headline is a single line cut off with an ellipsis, and NoPrefix keeps
			// ampersands literal instead of treating them as mnemonics.
			const TextFormatFlags singleLineFormatFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

			int headlineTextDistanceCurrent;
			int heightOffset;

			// Trace with LineHeight 16 (HeadlineTextDistance 8, ContentTextHeight 64) and no
			// publishing text. With a headline, the info line starts 24 + 64 + 8 = 96 below the
			// content top. Without one, the excerpt gets 16 extra height and the skipped 8 is
			// added later: 0 + 80 + 8 + 8 = 96, so the info line lands in the same place.
			if(!string.IsNullOrEmpty(calculatedDrawingValues.Article.Name?.Trim())) {
				//headline
				TextRenderer.DrawText(graphics, calculatedDrawingValues.Article.Name, calculatedDrawingValues.BoldFont, new Rectangle(contentRectangle.X, contentRectangle.Y, contentRectangle.Width, contentRectangle.Height), calculatedDrawingValues.TextColor, calculatedDrawingValues.BackgroundColor, singleLineFormatFlags);
				contentRectangle.Y += calculatedDrawingValues.LineHeight + calculatedDrawingValues.HeadlineTextDistance;
				contentRectangle.Height -= calculatedDrawingValues.LineHeight + calculatedDrawingValues.HeadlineTextDistance;
				headlineTextDistanceCurrent = 0;
				heightOffset = 0;
			} else {
				headlineTextDistanceCurrent = calculatedDrawingValues.HeadlineTextDistance;
				heightOffset = calculatedDrawingValues.LineHeight;
			}

			const TextFormatFlags multiLineFormatFlags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak;

			//page content
			var article = calculatedDrawingValues.Article;
			var contentText = article.Excerpt;

			if(!string.IsNullOrEmpty(contentText)) {
				// Only non-empty excerpts are trimmed, and null passes through unchanged.
				contentText = contentText.Trim();
			}

			// A publishing line needs one extra line at the bottom, so the excerpt area shrinks by
			// one LineHeight to make room.
			int publishingTextHeightIfDifferent = !string.IsNullOrEmpty(publishingText) ? calculatedDrawingValues.LineHeight : 0;
			TextRenderer.DrawText(graphics, contentText, calculatedDrawingValues.RegularFont, new Rectangle(contentRectangle.X, contentRectangle.Y, contentRectangle.Width, calculatedDrawingValues.ContentTextHeight - publishingTextHeightIfDifferent + heightOffset), calculatedDrawingValues.TextColor, calculatedDrawingValues.BackgroundColor, multiLineFormatFlags);
			contentRectangle.Y += calculatedDrawingValues.ContentTextHeight - publishingTextHeightIfDifferent + heightOffset + calculatedDrawingValues.HeadlineTextDistance;
			contentRectangle.Height -= calculatedDrawingValues.ContentTextHeight - publishingTextHeightIfDifferent + heightOffset + calculatedDrawingValues.HeadlineTextDistance;

			//further distance
			contentRectangle.Y += headlineTextDistanceCurrent;
			contentRectangle.Height -= headlineTextDistanceCurrent;

			//information about page identifier and such
			string infoText = MakeInfoText(calculatedDrawingValues.Article);

			//glue publishing text if present
			if(!string.IsNullOrEmpty(publishingText)) {
				// The publishing text becomes the first of two italic lines, above the style,
				// template and ID line.
				infoText = publishingText + Environment.NewLine + infoText;
			}

			TextRenderer.DrawText(graphics, infoText, calculatedDrawingValues.ItalicFont, new Rectangle(contentRectangle.X, contentRectangle.Y, contentRectangle.Width, contentRectangle.Height), calculatedDrawingValues.SecondaryTextColor, calculatedDrawingValues.BackgroundColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

			//link for editing page
			string editLinkText = Resources.SR_CoreAreaPageItemListControl_ownerDrawItem_Edit;

			//glue publishing text if present
			if(!string.IsNullOrEmpty(publishingText)) {
				// The leading line break puts the right-aligned edit link on the same line as the
				// info text, below the publishing line.
				editLinkText = Environment.NewLine + editLinkText;
			}
			// With LineHeight 16 the row is 128 high, and the remaining rectangle ends at 120
			// below the row top. That matches the hit rectangle in isMouseOnEditLink, whose bottom
			// is the row height minus Distance 8.
			TextRenderer.DrawText(graphics, editLinkText, calculatedDrawingValues.EditLinkFont, new Rectangle(contentRectangle.X, contentRectangle.Y, contentRectangle.Width, contentRectangle.Height), calculatedDrawingValues.EditLinkColor, calculatedDrawingValues.BackgroundColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.Right);
		}

		/// <summary>
		/// Returns the style's display name, adding the item template name after a comma only when
		/// it differs from that name (ignoring case) and is not standard. An em dash and the
		/// article ID are always appended, so style "News" with template "Standard" gives "News — "
		/// followed by the ID.
		/// </summary>
		internal static string MakeInfoText(WebArticle article) {
			string styleNameResolved = getStyleUIName(article);

			string itemTemplateName = article.ItemTemplateName;

			string resultText = styleNameResolved.EqualsNoCase(itemTemplateName) || isStandard(itemTemplateName) ? styleNameResolved : string.Format("{0}, {1}", styleNameResolved, itemTemplateName);
			resultText += " — " + article.ID;
			return resultText;
		}

		private static bool isStandard(string text) {
			// Blank or whitespace-only names count as standard, as does "standard" in any letter
			// case with surrounding spaces.
			return string.IsNullOrWhiteSpace(text) || text.Trim().EqualsNoCase("standard");
		}

		private static string getStyleUIName(WebArticle item) {
			var template = item.WebProject.StyleManager.GetArticleStyleByName(item.StyleName);
			// Falls back to the raw StyleName when the project's style manager has no style by
			// that name.
			return template != null ? template.UINameIntelligent : item.StyleName;
		}

		// ============================================================
		#region onmousexyz: provide support for edit link

		/// <summary>
		/// handles mouse over
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			// Hit-tests on every move, and the first such call also measures the edit link text.
			Cursor = isMouseOnEditLink(e.Location) ? Cursors.Hand : Cursors.Default;
		}

		/// <summary>
		/// handles clicks 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);

			// Only left clicks on the link rectangle raise SingleClickEdit, and other clicks get
			// just the base behaviour.
			if (e.Button != MouseButtons.Left || !isMouseOnEditLink(e.Location)) {
				return;
			}

			// isMouseOnEditLink already found an item at this point, so Item is set when passed
			// on.
			var itemUnderLocation = HitTest(e.Location).Item;
			var eventArgs = new SingleClickEditEventArgs(itemUnderLocation);
			onSingleClickEdit(eventArgs);
		}

		/// <summary>
		/// triggered when a single click edit on an item was performed
		/// </summary>
		public event EventHandler<SingleClickEditEventArgs> SingleClickEdit;

		private void onSingleClickEdit(SingleClickEditEventArgs args) {
			// Copied to a local so the null check and the call use the same delegate.
			EventHandler<SingleClickEditEventArgs> handler = SingleClickEdit;
			if(handler != null) {
				handler(this, args);
			}
		}

		/// <summary>
		/// returns true if the mouse is on the edit link ("edit page")
		/// </summary>
		/// <param name="location"></param>
		/// <returns></returns>
		private bool isMouseOnEditLink(Point location) {
			// The link rectangle is anchored to the item's bottom-right corner, using the measured
			// text size raised by _distance from the bottom. For a row at top 0 with width 400,
			// height 128 and Distance 8, and a link 30 by 16, the rectangle spans x 370 to 400 and
			// y 104 to 120.
			var hitTestInfo = HitTest(location);
			if(hitTestInfo.Item != null) {
				var editLinkSize = checkCalcEditLinkSize(hitTestInfo.Item);
				Rectangle itemBounds = hitTestInfo.Item.Bounds;
				var editLinkRect = new Rectangle(itemBounds.Left + (itemBounds.Width - editLinkSize.Width), itemBounds.Top + (itemBounds.Height - editLinkSize.Height - _distance), editLinkSize.Width, editLinkSize.Height);
				return Intersects(location, editLinkRect);
			} else {
				return false;
			}
		}

		/// <summary>
		/// checks whether a rectangle covers a certain point (mouse location usually)
		/// </summary>
		/// <param name="location">the mouse location</param>
		/// <param name="rect"></param>
		private static bool Intersects(Point location, Rectangle rect) {
			// Both edges are inclusive, so a point on Right or Bottom counts as inside, unlike
			// Rectangle.Contains.
			return( (location.X >= rect.Left) && (location.X <= rect.Right) && (location.Y >= rect.Top) && (location.Y <= rect.Bottom) );
		}

		/// <summary>
		/// calculates the height of the edit link if that has not Yet been done
		/// </summary>
		/// <returns></returns>
		private Size checkCalcEditLinkSize(ListViewItem item) {
			// The first call measures the text with the edit link font from a full drawing
			// calculation. Later calls return the cached size, for every instance.
			if(!_editLinkSize.HasValue) {
				var calculatedDrawingValues = calculateDrawingValues(item.Bounds, item);
				string editLinkMeasure = Resources.SR_CoreAreaPageItemListControl_ownerDrawItem_Edit;
				_editLinkSize = TextRenderer.MeasureText(editLinkMeasure, calculatedDrawingValues.EditLinkFont);
				_distance = calculatedDrawingValues.Distance;
			}

			return _editLinkSize.Value;
		}

		#endregion onmousexyz: provide support for edit link
		// ============================================================

		/// <summary>
		/// used to draw sub items - just uses the default
		/// </summary>
		/// <param name="e">the artifacts</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Dotnet interface")]
		private static void ownerDrawSubItem(DrawListViewSubItemEventArgs e) {
			// Leaves sub items blank, because ownerDrawItem paints the whole row.
			e.DrawDefault = false;
		}

		/// <summary>
		/// used to draw column headers - just uses the default
		/// </summary>
		/// <param name="e">the artifacts</param>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Dotnet interface")]
		private static void ownerDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) {
			// Headers are left blank as well, because the row painting covers everything shown.
			e.DrawDefault = false;
		}

		// ============================================================
		#region ondragdrop: store new orderings

		protected override void OnDragDrop(DragEventArgs eventArgs) {
			base.OnDragDrop(eventArgs);
			// The filter lambda accepts every item. The second lambda casts each item it receives
			// to WebArticle and copies its OrderPosition to the paragraph column and its
			// paragraph.
			EnsureItemsOrderPositionsSet(null, AsynchronousMode.Synchronous, StoreInformation.All, (IOrderPosition a, int b) => true, (item) =>
				{
					//update position
					var person = (WebArticle) item;
					var paragraphColumn = person.ParagraphColumn;
					WebParagraph paragraph = paragraphColumn.Paragraph;
					// The column and the paragraph take the same position as the article.
					paragraphColumn.OrderPosition = item.OrderPosition;
					paragraph.OrderPosition = item.OrderPosition;

					//persist changes
					paragraphColumn.StoreOrderPosition(null, AsynchronousMode.Synchronous, StoreInformation.All);
					paragraph.StoreOrderPosition(null, AsynchronousMode.Synchronous, StoreInformation.All);
				});
		}

		#endregion ondragdrop: store new orderings
		// ============================================================

		/// <summary>
		/// OnKeyDown override
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e) {
			// Ctrl+A selects every item and marks the key handled before the event is passed to
			// the base.
			if(e.Control && e.KeyCode == Keys.A) {
				SelectAll();
				e.Handled = true;
			}
			base.OnKeyDown(e);
		}

		protected override void OnCreateControl() {
			base.OnCreateControl();
			// Does nothing in design mode or after the first call. Otherwise it builds the
			// row-height image once, with force set.
			if(!DesignModeHelper.IsDesignMode && !_onCreateControlCalled) {
				_onCreateControlCalled = true;
				adjustDummyImageList(true);
			}
		}

		private void adjustDummyImageList(bool force) {
			// Row height depends only on the base metrics, so no item or article is involved.
			var calculatedDrawingValues = new CalculatedDrawingValuesBase();
			calculateDrawingValuesBase(calculatedDrawingValues);
			adjustDummyImageList(force, calculatedDrawingValues);
		}

		private void adjustDummyImageList(bool force, CalculatedDrawingValuesBase calculatedDrawingValues) {
			if(force) {
				// Replaces any existing image, leaving one bitmap 20 pixels wide and
				// TotalItemHeight tall. Setting ImageSize to that size is what fixes the row
				// height.
				_dummyImageList.Images.Clear();
				Bitmap bitmap = new Bitmap(20, calculatedDrawingValues.TotalItemHeight);
				_dummyImageList.Images.Add(bitmap);
				SmallImageList = _dummyImageList;
				SmallImageList.ImageSize = bitmap.Size;
			}
		}

		/// <summary>
		/// Per-item colours, images, flags and content rectangle, built fresh by
		/// calculateDrawingValues for each paint or hit test.
		/// </summary>
		private class CalculatedDrawingValues : CalculatedDrawingValuesBase {
			public Rectangle ContentRectangle { get; set; }

			public Pen FramePen { get; set; }

			public Brush BackgroundBrush { get; set; }

			public Color BackgroundColor { get; set; }

			public Color TextColor { get; set; }

			public Color SecondaryTextColor { get; set; }

			public Image RssImage { get; set; }

			public Image GhostImage { get; set; }

			public Image ArticleImage { get; set; }

			public Pen SeparatorLinePen { get; set; }

			public bool IsFocused { get; set; }

			public bool IsSelected { get; set; }

			public WebArticle Article { get; set; }
		}

		/// <summary>
		/// Font and spacing values that depend only on the control font, all derived from
		/// LineHeight.
		/// </summary>
		private class CalculatedDrawingValuesBase {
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
		}

		#region calculate sizes
		/// <summary>
		/// Worked example with a font height of 16: HeadlineTextDistance and Distance are 8,
		/// HalfDistance and ImageDistanceHorz are 4, and ContentTextHeight is 64. TotalItemHeight
		/// is 2*8 + 16 + 64 + 8 = 104, plus 8 + 16 = 128.
		/// </summary>
		private void calculateDrawingValuesBase(CalculatedDrawingValuesBase result) {
			result.RegularFont = Font;

			if(!_everCalculatedCacheItems) {
				// The derived fonts are created once and kept in static fields shared by every
				// instance.
				_boldFont = new Font(Font, FontStyle.Bold);
				_italicFont = new Font(Font, FontStyle.Italic);
				_editLinkFont = new Font(Font, FontStyle.Underline);

				_lineHeight = result.RegularFont.Height;
				_everCalculatedCacheItems = true;
			}

			result.BoldFont = _boldFont;
			result.ItalicFont = _italicFont;
			result.EditLinkFont = _editLinkFont;
			result.EditLinkColor = SkinHelper.LinkColor;
			result.LineHeight = _lineHeight;
			// Integer division applies here, so a LineHeight of 15 gives 7 for both distances and
			// 3 for HalfDistance.
			result.HeadlineTextDistance = result.LineHeight / 2;
			result.Distance = result.LineHeight / 2;
			result.HalfDistance = result.LineHeight / 4;
			result.ImageDistanceHorz = result.HalfDistance;
			result.ContentTextHeight = 4 * result.LineHeight;
			result.TotalItemHeight = (2 * result.Distance) + result.LineHeight + result.ContentTextHeight + result.HeadlineTextDistance;
			// The second addition reserves a gap and one line for the info line and edit link
			// below the excerpt.
			result.TotalItemHeight += result.HeadlineTextDistance + result.LineHeight;
		}

		/// <summary>
		/// With a null item, only the base metrics are filled. Otherwise the item's Tag must be a
		/// WebArticle, and the colours are chosen in a fixed order where later steps override
		/// earlier ones: zebra background, then the inactive tint, then focused selection.
		/// </summary>
		private CalculatedDrawingValues calculateDrawingValues(Rectangle boundsRectangle, ListViewItem item) {
			var result = new CalculatedDrawingValues();
			calculateDrawingValuesBase(result);

			if(item != null) {
				result.IsFocused = Focused;
				result.IsSelected = item.Selected;
				result.Article = (WebArticle) item.Tag;

				//article image
				WebArticleStyle style = result.Article.WebProject.StyleManager.GetArticleStyleByName(result.Article.StyleName);

				if(style == null) {
					result.ArticleImage = pageItemsImagesLarge.Images["article_active"];
				} else {
					// The cast requires the control to sit exactly three parents below a
					// CombinedAreaListsUserControl. The image returned by its ImageHolders.Add for
					// the style's large image is what gets drawn.
					result.ArticleImage = ((CombinedAreaListsUserControl) Parent.Parent.Parent).ImageHolders.Add(style.GetLargeImage()); // the hosting control has a configured image holder
				}


				//text color
				if(WebArticleManager.IsItemActive(result.Article)) {
					result.TextColor = SkinHelper.DialogElementTextColor;
					result.SecondaryTextColor = SkinHelper.DisabledTextColor;
				} else {
					result.TextColor = Color.Red;
					result.SecondaryTextColor = SkinHelper.DisabledTextColor;
				}

				//background color and brushes
				if(item.Index % 2 == 0) {
					result.BackgroundColor = SkinHelper.DialogInputElementBackgroundColor;
					result.BackgroundBrush = SkinHelper.GetUntranslatedBrush(SkinHelper.DialogInputElementBackgroundColor);
				} else {
					result.BackgroundColor = alternatingBackgroundColor;
					result.BackgroundBrush = alternatingBackgroundBrush;
				}

				if(!WebArticleManager.IsItemActive(result.Article)) {
					// A fixed light red tint for inactive articles overrides the stripe colour.
					result.BackgroundColor = Color.FromArgb(254, 243, 241);
					result.BackgroundBrush = SkinHelper.GetUntranslatedBrush(result.BackgroundColor);
				}

				//selected background color
				if(result.IsFocused && result.IsSelected) {
					if(WebArticleManager.IsItemActive(result.Article)) {
						result.TextColor = SkinHelper.SelectedItemTextColor;
						result.SecondaryTextColor = SkinHelper.SelectedItemTextColor;
					} else {
						result.TextColor = Color.Red;
						result.SecondaryTextColor = SkinHelper.SelectedItemTextColor;
					}

					result.BackgroundColor = SkinHelper.SelectedItemBackgroundColor;
					result.BackgroundBrush = SkinHelper.GetUntranslatedBrush(SkinHelper.SelectedItemBackgroundColor);
				}
				// Frame and separator pens are set for every item, and ownerDrawItem decides when
				// to use the frame.
				result.FramePen = SkinHelper.GetUntranslatedPen(SkinHelper.SelectedItemBackgroundColor);
				result.SeparatorLinePen = SkinHelper.GetUntranslatedPen(SkinHelper.DialogBackgroundColor);

				//RSS image
				int articleImageWidth = result.Distance + ((result.ArticleImage == null) ? 0 : ArticleImageMaxSize.Width);
				if(IsRssEnabled) {
					// With generation option All, the badge marks articles whose RssFlag is false.
					// With Selective, it marks those whose flag is true. Any other option shows no
					// badge.
					switch(result.Article.WebProject.SettingsGeneral.RssGenerationOption) {
						case ProjectRssGenerationOption.All: {
							if(!result.Article.RssFlag) {
								result.RssImage = pageItemsImages.Images["rss_on"];
							}
							break;
						}
						case ProjectRssGenerationOption.Selective: {
							if(result.Article.RssFlag) {
								result.RssImage = pageItemsImages.Images["rss_on"];
							}
							break;
						}
					}
				}

				// Ghost image
				if(result.Article.IsGhostArticle) {
					result.GhostImage = pageItemsImages.Images["inherited"];
				}

				// Content starts right of the image column plus one more Distance. With Distance 8
				// and an image, it is 64 pixels in and 8 down, and 64 narrower and 16 shorter than
				// the row.
				result.ContentRectangle = new Rectangle(
					boundsRectangle.Left + articleImageWidth + result.Distance, 
					boundsRectangle.Top + result.Distance, 
					boundsRectangle.Width - (articleImageWidth + result.Distance ), 
					boundsRectangle.Height - (2 * result.Distance));
			}

			return result;
		}

		#endregion calculate sizes

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreAreaArticleListControl));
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
			this.pageItemsImages.Images.SetKeyName(2, "inherited");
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
			// CoreAreaArticleListControl
			// 
			this.AllowDrop = true;
			this.AllowReorder = true;
			this.LineColor = System.Drawing.Color.GreenYellow;
			((System.ComponentModel.ISupportInitialize)(this.pageItemsImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pageItemsImagesLarge)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
		protected override void Dispose(bool disposing) {
			// The component container owns both image collections, so disposing it releases them
			// along with the control.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
