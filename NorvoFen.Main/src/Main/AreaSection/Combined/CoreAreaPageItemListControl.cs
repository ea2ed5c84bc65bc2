/*
 * Displays page items (articles and databases) in a list view of tall, owner-painted rows. Each
 * row shows a style image, an optional RSS icon, the bold name, the excerpt for articles, an
 * optional date and style info line, and an optional edit link. calculateDrawingValuesBase derives
 * every row measure from the font's line height, and OnCreateControl uses it once to size a dummy
 * image list that fixes the row height. calculateDrawingValues adds per-item colors, images and
 * the content rectangle, which ownerDrawItem consumes from top to bottom. The mouse handlers reuse
 * the same measures to hit-test the edit link, and a completed drag copies the new order positions
 * to each item's paragraph column and paragraph.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.Rss;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Settings;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using NorvoFen.RuntimeGui.ExtendedControls;
using NorvoFen.RuntimeGui.ExtendedControls.BusinessLogic.PageItems;
using NorvoFen.RuntimeGui.ExtendedControls.BusinessLogic.Rendering;
using SolsaRel;
using SolsaRel.Skinning;
using EltaTor.Common;
using EltaTor.Logging;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;

namespace NorvoFen.Main.Main.AreaSection.Combined
{
    /// <summary>
    /// Expects each ListViewItem.Tag to hold a WebPageItem, and expects the control to sit three
    /// Parent levels below a CombinedAreaListsUserControl.
    /// </summary>
    public class CoreAreaPageItemListControl : DragAndDropListView
    {
        /// <summary>
        /// Automatic sorting is turned off outside the designer, so items stay in the order they
        /// were added and the user can rearrange them by dragging.
        /// </summary>
        public CoreAreaPageItemListControl()
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                this.AutoSorting = false;
            }
            InitializeComponent();

            // With OwnerDraw on, all painting goes through the OnDraw overrides below.
            this.OwnerDraw = true;
            // don't use the border since we use the own paint methods and we are not sure about RTL and language settings...
            if (!DesignMode)
            {
                this.BorderStyle = BorderStyle.None;
            }
        }

        /// <summary>
        /// Gets or sets the area information to use.
        /// </summary>
        /// <value>The area information.</value>
        public WebPageAreaInfo AreaInfo
        {
            set
            {
                _areaInfo = value;
            }
            get
            {
                return _areaInfo;
            }
        }

        #region Custom Drawing

        /// <summary>
        /// The scroll bar style is cleared when the window handle is created, and OnItemInserted
        /// and OnVisibleChanged hide the bar again afterwards.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams result = base.CreateParams;

                result.Style &= ~0x00100000; // ~WS_HSCROLL;

                return result;
            }
        }

        /// <summary>
        /// Measures that depend only on the font and the configuration. Row drawing, row-height
        /// sizing and edit-link hit testing all share them.
        /// </summary>
        private class CalculatedDrawingValuesBase
        {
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

        /// <summary>
        /// Adds the values that depend on the specific item: its index parity, selection and focus
        /// state, style image and row bounds.
        /// </summary>
        private class CalculatedDrawingValues : CalculatedDrawingValuesBase
        {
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
        }

        /// <summary>
        /// Static caches shared by every instance: the edit link's text size and the vertical
        /// distance. They are filled on the first hit test and never recomputed.
        /// </summary>
        private static Size? _editLinkSize;
        private static int _distance;
        /// <summary>
        /// Holds one blank bitmap whose height sets the row height, because the list view sizes its
        /// rows from the small image list.
        /// </summary>
        private readonly ImageList _dummyImageList = new ImageList();

        /// <summary>
        /// Exceptions raised while painting are logged and then rethrown unchanged.
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            try
            {
                ownerDrawItem(e);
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

        /// <summary>
        /// Sub-items and column headers are never drawn by default, because the helpers set
        /// DrawDefault to false. The whole row is painted in OnDrawItem.
        /// </summary>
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

        private WebPageAreaInfo _areaInfo;

        public bool IsRssEnabled { get; set; }

        private static Color _alternatingBackgroundColor = Color.Empty;
        /// <summary>
        /// Blends the two skin colors lazily. Each channel moves two thirds of the distance from
        /// the dialog background toward the input background, always upward because of Math.Abs,
        /// and is capped at 255. Example: channels 200 and 230 give 200 + 20 = 220, and 200 and 170
        /// also give 220. Color.Empty marks "not yet computed", and once computed the color is
        /// cached in a static field for all instances.
        /// </summary>
        private static Color alternatingBackgroundColor
        {
            get
            {
                if (_alternatingBackgroundColor == Color.Empty)
                {
                    Color backColor1 = SkinHelper.DialogBackgroundColor;
                    Color backColor2 = SkinHelper.DialogInputElementBackgroundColor;
                    int rg = Math.Min(255, backColor1.R + (int)Math.Abs((backColor2.R - backColor1.R) * (2d / 3)));
                    int gReg = Math.Min(255, backColor1.G + (int)Math.Abs((backColor2.G - backColor1.G) * (2d / 3)));
                    int bReg = Math.Min(255, backColor1.B + (int)Math.Abs((backColor2.B - backColor1.B) * (2d / 3)));
                    _alternatingBackgroundColor = Color.FromArgb(rg, gReg, bReg);
                }
                return _alternatingBackgroundColor;
            }
        }

        private static Brush _alternatingBackgroundBrush;
        /// <summary>
        /// The brush is built once from the cached color and shared by all instances.
        /// </summary>
        private static Brush alternatingBackgroundBrush
        {
            get { return _alternatingBackgroundBrush ?? (_alternatingBackgroundBrush = new SolidBrush(alternatingBackgroundColor)); }
        }

        /// <summary>
        /// Paints one row from the values of calculateDrawingValues, in this order: background,
        /// bottom separator, a frame when selected without focus, item image, RSS icon, then the
        /// text blocks. Each text block moves rect down by the space it used.
        /// </summary>
        private void ownerDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = false;

            Rectangle itemRect = e.Bounds;
            Graphics g = e.Graphics;

            CalculatedDrawingValues values = calculateDrawingValues(itemRect, e.Item);

            // With force set to false, this leaves the dummy image list as OnCreateControl built
            // it.
            adjustDummyImageList(false, values);

            // draw background color
            g.FillRectangle(values.BackgroundBrush, itemRect);

            // draw separator line
            if (values.SeparatorLinePen != null)
            {
                // The separator is the bottom pixel row of the item, drawn across its full width.
                g.DrawLine(values.SeparatorLinePen, itemRect.Left, itemRect.Top + itemRect.Height - 1, itemRect.Left + itemRect.Width, itemRect.Top + itemRect.Height - 1);
            }

            // draw frame, when selected but not focused
            if (values.IsSelected && !values.IsFocused)
            {
                // Subtracting one from width and height keeps the frame inside the item bounds,
                // because DrawRectangle covers one pixel beyond the given size.
                g.DrawRectangle(values.FramePen, itemRect.X, itemRect.Y, itemRect.Width - 1, itemRect.Height - 1);
            }

            // The image is drawn at its natural size, offset by ImageDistanceHorz and Distance,
            // with image attributes from ImageColorizer for the current text color.
            g.DrawImage(values.PageItemImage,
                        new Rectangle(itemRect.Left + values.ImageDistanceHorz, itemRect.Top + values.Distance, values.PageItemImage.Width, values.PageItemImage.Height),
                        0, 0, values.PageItemImage.Width, values.PageItemImage.Height,
                        GraphicsUnit.Pixel,
                        ImageColorizer.GetColoredAttributes(values.TextColor));

            // The icon is drawn only when calculateDrawingValues chose one and the area allows
            // feeds. Even then, the inherited page attribute "rss_allow" must be missing or empty,
            // or must convert to true.
            if (values.RssImage != null && _areaInfo.AllowRssFeedFromPageItems)
            {
                string rssAllow = values.PageItem.Page.GetInheritedAttributeValue("rss_allow");
                if (string.IsNullOrEmpty(rssAllow) || ConvertHelper.ToBoolean(rssAllow))
                {
                    // Centers the icon under the item image. Example: a 32-pixel image and a
                    // 16-pixel icon give dx = 8, and the icon starts one Distance below the image.
                    int dx = ((values.PageItemImage.Width - values.RssImage.Width) / 2);
                    g.DrawImage(values.RssImage,
                                itemRect.Left + values.ImageDistanceHorz + dx, itemRect.Top + values.Distance + values.PageItemImage.Height + values.Distance,
                                values.RssImage.Width,
                                values.RssImage.Height);
                }
            }

            string infoText;
            // The date text is built only when extended area infos are on. Two valid dates give a
            // range, one valid date gives a from or until text, and none gives no date text.
            if (MainHost.Current.RuntimeBaseConfiguration.UseExtendedAreaListInfos)
            {
                if (DateTimeHelper.IsDateValid(values.PageItem.ActiveBegin)
                    && DateTimeHelper.IsDateValid(values.PageItem.ActiveEnd))
                {
                    infoText = String.Format(Resources.Str_UIMain_CorePageItemList_0To1,
                           values.PageItem.ActiveBegin.ToShortDateString(),
                           values.PageItem.ActiveEnd.ToShortDateString());
                }
                else if (DateTimeHelper.IsDateValid(values.PageItem.ActiveBegin))
                {
                    infoText = String.Format(Resources.Str_UIMain_CorePageItemList_From0,
                           values.PageItem.ActiveBegin.ToShortDateString());
                }
                else if (DateTimeHelper.IsDateValid(values.PageItem.ActiveEnd))
                {
                    infoText = String.Format(Resources.Str_UIMain_CorePageItemList_Until0,
                           values.PageItem.ActiveEnd.ToShortDateString());
                }
                else
                {
                    infoText = null;
                }
            }
            else
            {
                infoText = null;
            }

            // draw name line, when the name does not consist of blanks, only.
            Rectangle rect = values.ContentRectangle;
            TextFormatFlags flags = (TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);

            int addLineHeight2;
            int addLineHeight3;
            // A blank name draws no line. Its headline gap goes to addLineHeight2 and its line
            // height to addLineHeight3, so the excerpt gains that line and the info line below
            // starts at the same offset either way.
            if (values.PageItem.Name != null && !string.IsNullOrEmpty(values.PageItem.Name.Trim()))
            {
                TextRenderer.DrawText(g, values.PageItem.Name, values.BoldFont, new Rectangle(rect.X, rect.Y, rect.Width, rect.Height), values.TextColor, values.BackgroundColor, flags);

                rect.Y += values.LineHeight + values.HeadlineTextDistance;
                rect.Height -= values.LineHeight + values.HeadlineTextDistance;

                addLineHeight2 = 0;
                addLineHeight3 = 0;
            }
            else
            {
                addLineHeight2 = values.HeadlineTextDistance;
                addLineHeight3 = values.LineHeight;
            }

            // draw content line
            var article = values.PageItem as WebArticle;
            if (article != null)
            {
                flags = (TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak);
                string text = article.Excerpt;
                if (!string.IsNullOrEmpty(text))
                {
                    text = text.Trim();
                }
                // When a date line will appear, one line is taken from the excerpt, because the
                // info block grows by one line. Example: line height 17, content height 68, dates
                // present and a name shown give an excerpt height of 51.
                int height2 = string.IsNullOrEmpty(infoText) ? 0 : values.LineHeight;
                TextRenderer.DrawText(g, text, values.RegularFont, new Rectangle(rect.X, rect.Y, rect.Width, values.ContentTextHeight - height2 + addLineHeight3), values.TextColor, values.BackgroundColor, flags);

                rect.Y += values.ContentTextHeight - height2 + addLineHeight3 + values.HeadlineTextDistance;
                rect.Height -= values.ContentTextHeight - height2 + addLineHeight3 + values.HeadlineTextDistance;
            }
            else
            {
                // Non-articles draw no excerpt but still skip the full content block.
                rect.Y += values.ContentTextHeight + addLineHeight3 + values.HeadlineTextDistance;
                rect.Height -= values.ContentTextHeight + addLineHeight3 + values.HeadlineTextDistance;
            }

            // draw info line
            string description;
            // The description is the style info from MakeInfoText, preceded by the date line when
            // one exists. It is drawn in italics in the remaining rectangle.
            if (MainHost.Current.RuntimeBaseConfiguration.UseExtendedAreaListInfos)
            {
                rect.Y += addLineHeight2;
                rect.Height -= addLineHeight2;

                description = MakeInfoText(values.PageItem);
                if (!String.IsNullOrEmpty(infoText))
                {
                    description = infoText + Environment.NewLine + description;
                }
                TextRenderer.DrawText(g, description, values.ItalicFont, new Rectangle(rect.X, rect.Y, rect.Width, rect.Height), values.SecondaryTextColor, values.BackgroundColor, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }

            // draw edit line
            if (MainHost.Current.RuntimeBaseConfiguration.SingleClickEditing)
            {
                // The edit link is right-aligned at the top of the remaining area. When a date
                // line exists, a leading newline pushes the link down one line, level with the
                // style info rather than the dates.
                flags = (TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.Right);
                string editText = Resources.SR_CoreAreaPageItemListControl_ownerDrawItem_Edit;
                if (!String.IsNullOrEmpty(infoText))
                {
                    editText = Environment.NewLine + editText;
                }
                TextRenderer.DrawText(g, editText, values.EditLinkFont, new Rectangle(rect.X, rect.Y + 0, rect.Width, rect.Height), values.EditLinkColor, values.BackgroundColor, flags);
            }
        }

        /// <summary>
        /// Returns the style display name, and for an article also appends its item template name,
        /// unless that name equals the style name ignoring case or is blank or "standard". Example:
        /// style "News" with template "Teaser" gives "News, Teaser", while template "Standard"
        /// gives "News".
        /// </summary>
        internal static string MakeInfoText(WebPageItem pageItem)
        {
            if (pageItem.Type == PageItemType.Article)
            {
                WebArticle article = ((WebArticle)pageItem);
                string styleUIName = getStyleUIName(pageItem);
                string itemTemplateName = article.ItemTemplateName;
                if (String.Compare(styleUIName, itemTemplateName, StringComparison.OrdinalIgnoreCase) == 0
                    || isStandard(itemTemplateName))
                {
                    return styleUIName;
                }
                return string.Format("{0}, {1}", styleUIName, itemTemplateName);
            }
            return getStyleUIName(pageItem);
        }

        /// <summary>
        /// Null, empty and whitespace-only text all count as standard. Otherwise the trimmed,
        /// lower-cased text is compared to "standard".
        /// </summary>
        private static bool isStandard(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length <= 0)
            {
                return true;
            }
            return text.Trim().ToLowerInvariant() == "standard";
        }

        /// <summary>
        /// Looks up only active styles of the item's type and falls back to the raw style name when
        /// none matches. Types other than article and database throw.
        /// </summary>
        private static string getStyleUIName(WebPageItem item)
        {
            WebStyleBase style;
            switch (item.Type)
            {
                case PageItemType.Article:
                    style = item.WebProject.StyleManager.GetArticleStyleByName(item.StyleName, WebStyleLookupKind.SearchOnlyActiveStyles);
                    break;
                case PageItemType.Database:
                    style = item.WebProject.StyleManager.GetDatabaseStyleByName(item.StyleName, WebStyleLookupKind.SearchOnlyActiveStyles);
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

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // The cursor becomes a hand over the edit link and the default arrow elsewhere.
            Cursor = (isMouseOnEditLink(e.Location) ? (Cursors.Hand) : (Cursors.Default));
        }

        /// <summary>
        /// The base click handling runs first. A left click on the edit link then raises
        /// SingleClickEdit with the item under the pointer.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                if (isMouseOnEditLink(e.Location))
                {
                    SingleClickEditEventArgs singleClickEditEventArgs = new SingleClickEditEventArgs(this.HitTest(e.Location).Item);
                    onSingleClickEdit(singleClickEditEventArgs);
                }
            }
        }

        public event EventHandler<SingleClickEditEventArgs> SingleClickEdit;

        private void onSingleClickEdit(SingleClickEditEventArgs args)
        {
            // The handler is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot lead to invoking null.
            EventHandler<SingleClickEditEventArgs> handler = SingleClickEdit;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Always false unless single-click editing is configured. The link area sits at the
        /// bottom-right of the item: the measured link size, raised by the cached distance from the
        /// bottom edge. Example: bounds at (0, 100) sized 300 by 134, a link of 30 by 17 and a
        /// distance of 8 give the rectangle (270, 209, 30, 17).
        /// </summary>
        private bool isMouseOnEditLink(Point location)
        {
            if (MainHost.Current.RuntimeBaseConfiguration.SingleClickEditing)
            {
                ListViewHitTestInfo info = this.HitTest(location);
                if (info.Item != null)
                {
                    Size cached = checkCalcEditLinkSize(info.Item);

                    Rectangle itemBounds = info.Item.Bounds;
                    Rectangle rect = new Rectangle(itemBounds.Left + itemBounds.Width - cached.Width, itemBounds.Top + itemBounds.Height - cached.Height - _distance, cached.Width, cached.Height);
                    if (Intersects(location, rect))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Unlike Rectangle.Contains, this counts the right and bottom edges as inside. Example:
        /// with rect (270, 209, 30, 17), the point (300, 226) is inside.
        /// </summary>
        internal static bool Intersects(Point location, Rectangle rect)
        {
            if (location.X >= rect.Left
                && location.X <= rect.Right
                && location.Y >= rect.Top
                && location.Y <= rect.Bottom)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Measured once from the first item tested, using that instance's edit link font. Later
        /// calls and other instances reuse the static size and distance.
        /// </summary>
        private Size checkCalcEditLinkSize(ListViewItem item)
        {
            if (!_editLinkSize.HasValue)
            {
                CalculatedDrawingValues values = calculateDrawingValues(item.Bounds, item);
                string editText = Resources.SR_CoreAreaPageItemListControl_ownerDrawItem_Edit;
                _editLinkSize = TextRenderer.MeasureText(editText, values.EditLinkFont);
                _distance = values.Distance;
            }
            return _editLinkSize.Value;
        }

        /// <summary>
        /// Static font and line-height caches, filled from the Font of the first instance that
        /// draws or measures. Later instances use them even if their own font differs.
        /// </summary>
        private static Font _boldFont;
        private static Font _italicFont;
        private static Font _editLinkFont;
        private static int _lineHeight;
        private static bool _everCalculatedCacheItems;

        private static void ownerDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = false;
        }

        private static void ownerDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = false;
        }

        /// <summary>
        /// Loads both image collections from the resources and names their images by index, so
        /// lookups such as Images["rss_on"] and Images["article_active"] resolve. Also enables
        /// dropping and drag reordering.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CoreAreaPageItemListControl));
            pageItemsImages = new ImageCollection(components);
            pageItemsImagesLarge = new ImageCollection(components);
            ((ISupportInitialize) (pageItemsImages)).BeginInit();
            ((ISupportInitialize) (pageItemsImagesLarge)).BeginInit();

            SuspendLayout();

            // 
            // pageItemsImages
            // 
            pageItemsImages.ImageStream = (ImageCollectionStreamer) (resources.GetObject("pageItemsImages.ImageStream"));
            pageItemsImages.Images.SetKeyName(0, "rss_on");
            pageItemsImages.Images.SetKeyName(1, "rss_off");
            // 
            // pageItemsImagesLarge
            // 
            pageItemsImagesLarge.ImageSize = new Size(32, 32);
            pageItemsImagesLarge.ImageStream = (ImageCollectionStreamer) (resources.GetObject("pageItemsImagesLarge.ImageStream"));
            pageItemsImagesLarge.Images.SetKeyName(0, "article_active");
            pageItemsImagesLarge.Images.SetKeyName(1, "article_inactive");
            pageItemsImagesLarge.Images.SetKeyName(2, "database_active");
            pageItemsImagesLarge.Images.SetKeyName(3, "database_inactive");

            AllowDrop = true;
            AllowReorder = true;
            LineColor = Color.GreenYellow;

            ((ISupportInitialize) (pageItemsImages)).EndInit();
            ((ISupportInitialize) (pageItemsImagesLarge)).EndInit();

            ResumeLayout(false);
        }

        /// <summary>
        /// After the base list view has applied the drop, the order positions of all items are
        /// ensured asynchronously. The first delegate accepts every item. The second copies each
        /// item's order position to its paragraph column and to that column's paragraph, then
        /// stores both asynchronously, so each item's column and paragraph take its rank. Each item
        /// must be a WebPageItem with a paragraph column.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs eventArgs)
        {
            base.OnDragDrop(eventArgs);

            EnsureItemsOrderPositionsSet(MainHost.Current.ThreadPoolManager, null,
                                             ZetaAsync.AsynchronousMode.Asynchronous, StoreInformation.All,
                                             delegate(ZetaAsync.IOrderPosition param0, int param1)
                                             {
                                                 // always process
                                                 return true;
                                             },
                                             delegate(ZetaAsync.IOrderPosition item)
                                                 {
                                                     WebPageItem pageItem = (WebPageItem)item;
                                                     var paragraphColumn = pageItem.ParagraphColumn;
                                                     var paragraph = paragraphColumn.Paragraph;

                                                     paragraphColumn.OrderPosition = item.OrderPosition;
                                                     paragraph.OrderPosition = item.OrderPosition;

                                                     paragraphColumn.StoreOrderPosition(MainHost.Current.ThreadPoolManager, null,
                                                                                        ZetaAsync.AsynchronousMode.Asynchronous,
                                                                                        StoreInformation.All);
                                                     paragraph.StoreOrderPosition(MainHost.Current.ThreadPoolManager, null,
                                                                                  ZetaAsync.AsynchronousMode.Asynchronous, StoreInformation.All);
                                                 });
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Ctrl+A selects every item and marks the key as handled, and the base handler still
            // runs afterwards.
            if (e.Control && (e.KeyCode == Keys.A))
            {
                SelectAll();
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }

        private bool _onCreateControlCalled;

        /// <summary>
        /// Builds the dummy image list only on the first call, and never in design mode.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (!DesignModeHelper.IsDesignMode)
            {
                if (!_onCreateControlCalled)
                {
                    _onCreateControlCalled = true;
                    adjustDummyImageList(true);
                }
            }
        }

        private void adjustDummyImageList(bool force)
        {
            CalculatedDrawingValuesBase values = new CalculatedDrawingValuesBase();
            calculateDrawingValuesBase(values);
            adjustDummyImageList(force, values);
        }

        /// <summary>
        /// Only force true rebuilds the list: the old bitmap is cleared, and one 20-pixel-wide
        /// bitmap of TotalItemHeight becomes the SmallImageList, whose image size sets each row's
        /// height.
        /// </summary>
        private void adjustDummyImageList(bool force, CalculatedDrawingValuesBase e)
        {
            if (force)
            {
                _dummyImageList.Images.Clear();

                Bitmap image = new Bitmap(20, e.TotalItemHeight);
                _dummyImageList.Images.Add(image);

                this.SmallImageList = _dummyImageList;
                this.SmallImageList.ImageSize = image.Size;
            }
        }

        /// <summary>
        /// Every measure derives from the line height L of the cached regular font. Distance and
        /// the headline gap are half a line, HalfDistance and the horizontal image offset a quarter
        /// line, and the excerpt four lines. Example: L = 17 gives 8, 8, 4 and 68, and a row height
        /// of 2*8 + 17 + 68 + 8 = 109. Extended infos or single-click editing add another 8 + 17,
        /// for 134.
        /// </summary>
        private void calculateDrawingValuesBase(CalculatedDrawingValuesBase result)
        {
            result.RegularFont = this.Font;

            if (!_everCalculatedCacheItems)
            {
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
            result.HeadlineTextDistance = result.LineHeight / 2;
            result.Distance = result.LineHeight / 2;
            result.HalfDistance = result.LineHeight / 4;
            result.ImageDistanceHorz = result.HalfDistance;
            result.ContentTextHeight = result.LineHeight * 4;

            result.TotalItemHeight = 2 * result.Distance + result.LineHeight + result.ContentTextHeight + result.HeadlineTextDistance;
            if (MainHost.Current.RuntimeBaseConfiguration.UseExtendedAreaListInfos
                || MainHost.Current.RuntimeBaseConfiguration.SingleClickEditing)
            {
                result.TotalItemHeight += result.HeadlineTextDistance + result.LineHeight;
            }
        }

        /// <summary>
        /// Fills the per-item values on top of the base measures. With a null item, only the base
        /// values are set.
        /// </summary>
        private CalculatedDrawingValues calculateDrawingValues(Rectangle boundsRectangle, ListViewItem item)
        {
            CalculatedDrawingValues result = new CalculatedDrawingValues();

            calculateDrawingValuesBase(result);

            if (item != null)
            {
                result.IsFocused = Focused;
                result.IsSelected = item.Selected;
                result.PageItem = (WebPageItem)item.Tag;

                // note: we also could use item.GetBounds(ItemBoundsPortion.Entire), but this would have caused not calculatable/available values in the design mode.

                if (result.PageItem.Type == PageItemType.Article)
                {
                    var style = result.PageItem.WebProject.StyleManager.GetArticleStyleByName(result.PageItem.StyleName, WebStyleLookupKind.SearchOnlyActiveStyles);
                    if (style == null)
                    {
                        result.PageItemImage = pageItemsImagesLarge.Images["article_active"];
                    }
                    else
                    {
                        // Style images go into the host's ImageHolders, which the host empties on
                        // each applied selection. The host must be exactly three Parent levels up.
                        var host = (CombinedAreaListsUserControl)this.Parent.Parent.Parent;
                        result.PageItemImage = host.ImageHolders.Add(style.GetLargeImage());
                    }
                }
                else if (result.PageItem.Type == PageItemType.Database)
                {
                    var style = result.PageItem.WebProject.StyleManager.GetDatabaseStyleByName(result.PageItem.StyleName, WebStyleLookupKind.SearchOnlyActiveStyles);
                    if (style == null)
                    {
                        result.PageItemImage = pageItemsImagesLarge.Images["database_active"];
                    }
                    else
                    {
                        var host = (CombinedAreaListsUserControl)this.Parent.Parent.Parent;
                        result.PageItemImage = host.ImageHolders.Add(style.GetLargeImage());
                    }
                }
                else
                {
                    // Only articles and databases are handled; any other type throws an exception
                    // while drawing.
                    throw new Exception(String.Format("The page item type must be database when not being the article page item type. But currently the type is '{0}'.", result.PageItem.Type));
                }

                // Inactive items get red text.
                if (WebPageItemManager.IsItemActive(result.PageItem))
                {
                    result.TextColor = SkinHelper.DialogElementTextColor;
                    result.SecondaryTextColor = SkinHelper.DisabledTextColor;
                }
                else
                {
                    result.TextColor = Color.Red;
                    result.SecondaryTextColor = SkinHelper.DisabledTextColor;
                }

                // Even rows use the input background and odd rows the blended alternating color.
                // An inactive item then overrides either one with a fixed light red background. A
                // focused selection overrides everything with the selection colors, although an
                // inactive item keeps its red main text.
                if (item.Index % 2 == 0)
                {
                    result.BackgroundColor = SkinHelper.DialogInputElementBackgroundColor;
                    result.BackgroundBrush = SkinHelper.GetUntranslatedBrush(SkinHelper.DialogInputElementBackgroundColor);
                }
                else
                {
                    result.BackgroundColor = alternatingBackgroundColor;
                    result.BackgroundBrush = alternatingBackgroundBrush;
                }

                if (!WebPageItemManager.IsItemActive(result.PageItem))
                {
                    result.BackgroundColor = Color.FromArgb(254, 243, 241);
                    result.BackgroundBrush = SkinHelper.GetUntranslatedBrush(result.BackgroundColor);
                }

                if (result.IsFocused && result.IsSelected)
                {
                    if (WebPageItemManager.IsItemActive(result.PageItem))
                    {
                        result.TextColor = SkinHelper.SelectedItemTextColor;
                        result.SecondaryTextColor = SkinHelper.SelectedItemTextColor;
                    }
                    else
                    {
                        result.TextColor = Color.Red;
                        result.SecondaryTextColor = SkinHelper.SelectedItemTextColor;
                    }
                    result.BackgroundColor = SkinHelper.SelectedItemBackgroundColor;
                    result.BackgroundBrush = SkinHelper.GetUntranslatedBrush(SkinHelper.SelectedItemBackgroundColor);
                }

                result.FramePen = SkinHelper.GetUntranslatedPen(SkinHelper.SelectedItemBackgroundColor);
                result.SeparatorLinePen = SkinHelper.GetUntranslatedPen(SkinHelper.DialogBackgroundColor);

                // re-calculate the position of the image as we need it for the rss image as well
                int addX = result.Distance + (result.PageItemImage == null ? 0 : result.PageItemImage.Width);

                // rss of an article?
                if (IsRssEnabled)
                {
                    if (result.PageItem is WebArticle)
                    {
                        switch (result.PageItem.WebProject.SettingsGeneral.RssGenerationOption)
                        {
                            case ProjectRssGenerationOption.AllArticles:
                                // only show if it is not marked with the rss flag
                                if (!result.PageItem.RssFlag)
                                {
                                    result.RssImage = pageItemsImages.Images["rss_on"];
                                }
                                break;
                            case ProjectRssGenerationOption.OnlyArticlesWithExplicitRssFlag:
                                // only show if it is marked explicitly with the rss flag
                                if (result.PageItem.RssFlag)
                                {
                                    result.RssImage = pageItemsImages.Images["rss_on"];
                                }
                                break;
                        }
                    }
                }

                // set the final content rectangle
                result.ContentRectangle =
                    new Rectangle(boundsRectangle.Left + addX + result.Distance, boundsRectangle.Top + result.Distance,
                                  boundsRectangle.Width - (addX + result.Distance),
                                  boundsRectangle.Height - (2 * result.Distance));
            }

            // The content rectangle starts after the image column. Example: Distance 8 and a
            // 32-pixel image give addX 40, so the text begins 48 pixels from the left edge and 8
            // below the top, and is 16 pixels shorter than the row.
            return result;
        }

        #endregion Custom Drawing

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.ListView"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private ImageCollection pageItemsImages;
        private ImageCollection pageItemsImagesLarge;
    }
}
