/*
 * Renders an area's page items as tall owner-drawn list rows and, in advanced GUI mode, lets users
 * reorder them by drag and drop. Each row paint goes from OnDrawItem to OwnerDrawItem.
 * OwnerDrawItem builds a CalculatedDrawingValues from the row's WebPageItem tag and from a static
 * font and line-height cache filled by CalculateDrawingValuesBase, then draws the background,
 * icons and text. Row height is fixed once in OnCreateControl: a blank bitmap TotalItemHeight
 * pixels tall becomes the small image list, and a list view sizes its rows from that image.
 * Sub-item and column-header default drawing is suppressed. After a drop, order positions are
 * written and the main form's GUI cache is cleared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zeta.EnterpriseLibrary.Logging;
using Zeta.EnterpriseLibrary.Windows.Controls;

using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.Client.Account;
using NorvoFen.RuntimeBase.Code.Model;
using NorvoFen.RuntimeBusinessLogic.Code.Main;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.UI.Extended;

namespace NorvoFen.Main.UI.Main.AreaSection
{
    public class CoreAreaPageItemListControl : DragAndDropListView
    {
        /// <summary>
        /// AllowDrop and AllowReorder take the AdvancedGuiMode value read at construction, so
        /// changing that setting later does not affect controls that already exist.
        /// </summary>
        public CoreAreaPageItemListControl() {
            _dummyImageList = new ImageList();
            
            AutoSorting = false;
            AllowDrop = RuntimeBaseConfiguration.Current.AdvancedGuiMode;
            AllowReorder = RuntimeBaseConfiguration.Current.AdvancedGuiMode;
            
            InitializeComponent();
            OwnerDraw = true;
        }    

        #region -- Drawing --
        /// <summary>
        /// These are static, so the first instance of this class to run CalculateDrawingValuesBase
        /// sets the bold font and line height. Every later instance reuses them, even if its own
        /// Font differs.
        /// </summary>
        private static bool _everCalculatedCacheItems;
        private static Font _boldFont;
        private static int _lineHeight;
        private bool _onCreateControlCalled;
        /// <summary>
        /// Created lazily by AlternatingBackgroundBrush and kept for the rest of the process.
        /// </summary>
        private static Brush _alternatingBackgroundBrush;
        /// <summary>
        /// Holds one blank bitmap that exists only to give SmallImageList a size and so set the row
        /// height. See AdjustDummyImageList.
        /// </summary>
        private readonly ImageList _dummyImageList;
        
        /// <summary>
        /// A row without an item gets default drawing. OwnerDrawItem sets DrawDefault to false, so
        /// the base call is skipped for owner-drawn rows. Exceptions are logged and then rethrown,
        /// so paint failures still surface.
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e) {
            try {
                if (e.Item != null) {
                    OwnerDrawItem(e);
                } 
                
                if (e.Item == null || e.DrawDefault)
                    base.OnDrawItem(e);
            }
            catch (Exception ex) {
                LogCentral.Current.LogError("Exception during custom draw.", ex);
                throw;
            }
        }
        
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e) {
            try {
                if (e.Item != null) {
                    OwnerDrawSubItem(e);
                } 
                
                if (e.Item == null || e.DrawDefault)
                    base.OnDrawSubItem(e);
            }
            catch (Exception ex) {
                LogCentral.Current.LogError("Exception during custom draw.", ex);
                throw;
            }
        }
        
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) {
            try {
                OwnerDrawColumnHeader(e);
                
                if (e.DrawDefault)
                    base.OnDrawColumnHeader(e);
            }
            catch (Exception ex) {
                LogCentral.Current.LogError("Exception during custom draw.", ex);
                throw;
            }
        }
        
        /// <summary>
        /// Holds metrics derived only from the font. Row sizing uses these alone, and they form the
        /// base of the per-row values.
        /// </summary>
        private class CalculatedDrawingValuesBase {
            public Font RegularFont;
            public Font BoldFont;
            public int LineHeight;
            public int HeadlineTextDistance;
            public int Distance;
            public int HalfDistance;
            public int ImageDistanceHorz;
            public int TotalItemHeight;
        }
        
        /// <summary>
        /// Holds the per-row paint state: colors, icons and the two text column rectangles computed
        /// by CalculateDrawingValues for one item.
        /// </summary>
        private class CalculatedDrawingValues : CalculatedDrawingValuesBase {
            public Rectangle Column1Rectangle;
            public Rectangle Column2Rectangle;
            public Pen FramePen;
            public Brush BackgroundBrush;
            public Color BackgroundColor;
            public Color TextColor;
            public Image WorkflowImage;
            public Image PageItemImage;
            public Pen SeparatorLinePen;
            public bool IsFocused;
            public bool IsSelected;
            public WebPageItem PageItem;
        }
        
        /// <summary>
        /// Paint order matters. The background fill comes first so that the separator, frame, icons
        /// and text land on top of it.
        /// </summary>
        private void OwnerDrawItem(DrawListViewItemEventArgs e) {
            e.DrawDefault = false;
                
            var bounds = e.Bounds;
            var gfx = e.Graphics;

            var vals = CalculateDrawingValues(bounds, e);
            // With force set to false this call leaves the image list unchanged. Only the forced
            // call from OnCreateControl rebuilds it.
            AdjustDummyImageList(false, vals);

            gfx.FillRectangle(vals.BackgroundBrush, bounds);

            if (vals.SeparatorLinePen != null) {
                // The separator is drawn on the row's last pixel line, so neighbouring rows are
                // divided without painting outside these bounds.
                gfx.DrawLine(vals.SeparatorLinePen, 
                             bounds.Left, 
                             bounds.Top + bounds.Height - 1, 
                             bounds.Left + bounds.Width, 
                             bounds.Top + bounds.Height - 1);
            }

            // A focused selection already has the highlight background, so this frame marks a
            // selection only while the list lacks focus.
            if (vals.IsSelected && !vals.IsFocused)
                gfx.DrawRectangle(vals.FramePen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);

            // The page item icon is placed ImageDistanceHorz in from the left edge and Distance
            // down from the top.
            gfx.DrawImage(vals.PageItemImage, new Point(bounds.Left + vals.ImageDistanceHorz, bounds.Top + vals.Distance));
            if (vals.WorkflowImage != null) {
                // Centers the workflow icon horizontally under the page item icon, one Distance
                // below it. For example, a 48-pixel icon over a 16-pixel one gives an offset of
                // (48 - 16) / 2 = 16.
                int pixOffset = (vals.PageItemImage.Width - vals.WorkflowImage.Width) / 2;
                gfx.DrawImage(vals.WorkflowImage, new Point(bounds.Left + vals.ImageDistanceHorz + pixOffset, bounds.Top + vals.Distance + vals.PageItemImage.Height + vals.Distance));
                // CalculateDrawingValues fetches both images again on every paint, and each one is
                // disposed here once it has been drawn.
                vals.WorkflowImage.Dispose();
            }
            vals.PageItemImage.Dispose();
            
            // The left column (style, template and active dates) appears only when
            // UseExtendedAreaListInfos is on. Without it, colBoundaryPos stays 0 and
            // Column2Rectangle starts right after the icon.
            if (RuntimeBaseConfiguration.Current.UseExtendedAreaListInfos) {
                TextFormatFlags format = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;

                int lines;
                string text;
                // IsArticle is relied on to mean the item is a WebArticle, which the cast below
                // needs.
                if (vals.PageItem.IsArticle) {
                    var article = vals.PageItem as WebArticle;
                    
                    string styleName = vals.PageItem.StyleName;
                    string itemTemplateName = article.ItemTemplateName;
                    // The comparison ignores case. If the style and template names match, the name
                    // is shown once on one line. Otherwise the template name follows on a second
                    // line in parentheses. The lines value records how far the date text must move
                    // down.
                    if (String.Compare(styleName, itemTemplateName, true) == 0) {
                        lines = 1;
                        text = styleName;
                    }
                    else {
                        lines = 2;
                        text = String.Format("{0}{1}({2})", styleName, Environment.NewLine, itemTemplateName);
                    }
                }
                else {
                    lines = 1;
                    text = vals.PageItem.StyleName;                     
                }

                Rectangle r1 = vals.Column1Rectangle;
                TextRenderer.DrawText(
                    gfx, 
                    text, 
                    vals.RegularFont, 
                    new Rectangle(r1.X, r1.Y, r1.Width, r1.Height), 
                    vals.TextColor, 
                    vals.BackgroundColor, 
                    format); 

                // Moves the rectangle below the style text plus one HeadlineTextDistance gap. With
                // two lines and LineHeight 13, the date text starts 2 * 13 + 13 = 39 pixels lower,
                // and the height shrinks by the same amount.
                r1 = new Rectangle(r1.X, r1.Y + lines * vals.LineHeight + vals.HeadlineTextDistance, r1.Width, r1.Height - (lines * vals.LineHeight + vals.HeadlineTextDistance));

                string betweenDatesText;
                // The date wording depends on which of ActiveBegin and ActiveEnd are valid. Both
                // valid gives a range, one valid gives a "from" or "until" text, and neither gives
                // no date line.
                if (DBObjectBase.IsDateValid(vals.PageItem.ActiveBegin) && DBObjectBase.IsDateValid(vals.PageItem.ActiveEnd))
                    betweenDatesText = String.Format(Resources.Str_UIMain_CorePageItemList_0To1, vals.PageItem.ActiveBegin.ToShortDateString(), vals.PageItem.ActiveEnd.ToShortDateString());
                else if (DBObjectBase.IsDateValid(vals.PageItem.ActiveBegin))
                    betweenDatesText = String.Format(Resources.Str_UIMain_CorePageItemList_From0, vals.PageItem.ActiveBegin.ToShortDateString());
                else if (DBObjectBase.IsDateValid(vals.PageItem.ActiveEnd))
                    betweenDatesText = String.Format(Resources.Str_UIMain_CorePageItemList_Until0, vals.PageItem.ActiveEnd.ToShortDateString());
                else
                    betweenDatesText = null;

                if (!String.IsNullOrEmpty(betweenDatesText)) {
                    format = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
                    TextRenderer.DrawText(gfx, betweenDatesText, vals.RegularFont, new Rectangle(r1.X, r1.Y, r1.Width, r1.Height), vals.TextColor, vals.BackgroundColor, format);   
                }
            }                     
            
            // The name is clipped to one bold line with an ellipsis. NoPrefix makes TextRenderer
            // draw an ampersand as a literal character.
            TextFormatFlags formatField = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            Rectangle r = vals.Column2Rectangle;

            // A name that is only whitespace is skipped, and the excerpt moves up into its place.
            // Otherwise the excerpt starts LineHeight + HeadlineTextDistance lower.
            if (vals.PageItem.Name != null && !String.IsNullOrEmpty(vals.PageItem.Name.Trim())) {
                TextRenderer.DrawText(gfx, vals.PageItem.Name, vals.BoldFont, new Rectangle(r.X, r.Y, r.Width, r.Height), vals.TextColor, vals.BackgroundColor, formatField);                   
                r = new Rectangle(r.X, r.Y + vals.LineHeight + vals.HeadlineTextDistance, r.Width, r.Height - (vals.LineHeight + vals.HeadlineTextDistance));
            }
            
            // Only articles show body text, word-wrapped into the remaining height. With
            // LineHeight 13 in a 90-pixel row, the column is 90 - 12 = 78 pixels tall. After a
            // name, 78 - 26 = 52 pixels, or four lines, remain.
            if (vals.PageItem is WebArticle) {
                WebArticle article = vals.PageItem as WebArticle;
                formatField = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak;
                string articleText = article.Excerpt;
                if (!String.IsNullOrEmpty(articleText))
                    articleText = articleText.Trim();
                
                TextRenderer.DrawText(gfx, articleText, vals.RegularFont, new Rectangle(r.X, r.Y, r.Width, r.Height), vals.TextColor, vals.BackgroundColor, formatField);            
            }
        }

        /// <summary>
        /// Suppresses default sub-item drawing so it cannot paint over the row drawn in
        /// OwnerDrawItem. Column headers likewise get no default drawing.
        /// </summary>
        private static void OwnerDrawSubItem(DrawListViewSubItemEventArgs e) {
            e.DrawDefault = false;
        }

        private static void OwnerDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) {
            e.DrawDefault = false;
        }
        #endregion   
       
        #region -- Events --
        /// <summary>
        /// The base class performs the drop first. Then, still inside the redraw scope, order
        /// positions are written synchronously so they match the new order before the GUI cache is
        /// cleared.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent) {
            using (new TemporaryRedrawPauser(this)) {
                base.OnDragDrop(drgevent);
                EnsureItemsOrderPositionsSet(AsynchronousMode.Synchronously);
                Host.Current.MainForm.ClearGuiCache();
            }
        }

        /// <summary>
        /// Ctrl+A selects all items and marks the key as handled before the base handler runs.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {
            if (e.Control && (e.KeyCode == Keys.A)) {
                SelectAll();
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }
        
        /// <summary>
        /// The flag limits the forced row-height setup to the first call for this instance. That
        /// setup measures the font through CreateGraphics, so it waits until the control is
        /// created.
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();

            if (!_onCreateControlCalled) {
                _onCreateControlCalled = true;
                AdjustDummyImageList(true);
            }            
        }
        #endregion   

        #region -- Methods: Priv --                             
        /// <summary>
        /// Computes only the font-based metrics, for callers that have no row to paint.
        /// </summary>
        private void AdjustDummyImageList(bool force) {
            var vals = new CalculatedDrawingValuesBase();
            CalculateDrawingValuesBase(vals);
            AdjustDummyImageList(force, vals);
        }

        /// <summary>
        /// A list view sizes its rows from the small image, so a blank bitmap 20 pixels wide and
        /// TotalItemHeight tall makes every row that tall. With LineHeight 13, rows become 90
        /// pixels. Paint calls pass force as false and do nothing here.
        /// </summary>
        private void AdjustDummyImageList(bool force, CalculatedDrawingValuesBase e) {
            if (force) {
                _dummyImageList.Images.Clear();
                var bitmap = new Bitmap(20, e.TotalItemHeight);
                _dummyImageList.Images.Add(bitmap);
                SmallImageList = _dummyImageList;
                SmallImageList.ImageSize = bitmap.Size;
            }
        }

        /// <summary>
        /// All spacings are fractions of the measured height of "yT", a sample that spans ascender
        /// to descender. With LineHeight 13: HeadlineTextDistance is 13, Distance 6, HalfDistance
        /// 3, ImageDistanceHorz 3, and TotalItemHeight is 2 * 6 + 5 * 13 + 13 = 90.
        /// </summary>
        private void CalculateDrawingValuesBase(CalculatedDrawingValuesBase result) {
            result.RegularFont = Font;
            
            if (!_everCalculatedCacheItems) {
                using (var gfx = CreateGraphics()) {
                    _boldFont = new Font(Font, FontStyle.Bold);
                    _lineHeight = gfx.MeasureString(@"yT", result.RegularFont).ToSize().Height;
                }
                _everCalculatedCacheItems = true;
            }
            result.BoldFont = _boldFont;
            result.LineHeight = _lineHeight;
            result.HeadlineTextDistance = result.LineHeight / 1;
            result.Distance = result.LineHeight / 2;
            result.HalfDistance = result.LineHeight / 4;
            result.ImageDistanceHorz = result.HalfDistance;
            result.TotalItemHeight = 2 * result.Distance + 5 * result.LineHeight + result.HeadlineTextDistance;
        }
        
        /// <summary>
        /// Blends ButtonFace two thirds of the way toward Window to get the odd-row color. For
        /// example, channel values 240 and 255 give 240 + (int)(15 * 2/3) = 250. The result is
        /// computed once and then kept in a static field.
        /// </summary>
        private static Color AlternatingBackgroundColor {
            get {
                if (_alternatingBackgroundColor == Color.Empty) {
                    Color buttonFaceColor = SystemColors.ButtonFace;
                    Color windowColor = SystemColors.Window;
                    const double FACTOR = 2.0/3.0;
                    int r = buttonFaceColor.R + (int) ((windowColor.R - buttonFaceColor.R) * FACTOR);
                    int g = buttonFaceColor.G + (int) ((windowColor.G - buttonFaceColor.G) * FACTOR);
                    int b = buttonFaceColor.B + (int) ((windowColor.B - buttonFaceColor.B) * FACTOR);
                    _alternatingBackgroundColor = Color.FromArgb(r, g, b);
                }
                return _alternatingBackgroundColor;
            }
        }

        private static Brush AlternatingBackgroundBrush {
            get {
                if (_alternatingBackgroundBrush == null)
                    _alternatingBackgroundBrush = new SolidBrush(AlternatingBackgroundColor);
                return _alternatingBackgroundBrush;
            }
        }

        /// <summary>
        /// Expects the item's Tag to hold a WebPageItem. Picks the icon by item type and active
        /// state, gives inactive items red text even when highlighted, and alternates the
        /// background by row index. A focused selection overrides the background. Finally it lays
        /// out the column rectangles.
        /// </summary>
        private CalculatedDrawingValues CalculateDrawingValues(Rectangle boundsRectangle, DrawListViewItemEventArgs e) {
            var result = new CalculatedDrawingValues();
            CalculateDrawingValuesBase(result);
            
            if (e.Item != null) {  
                result.IsFocused = Focused;
                result.IsSelected = e.Item.Selected;
                result.PageItem = e.Item.Tag as WebPageItem;
                
                if (result.PageItem.Type == PageItemType.Article) {
                    if (result.PageItem.IsActive)
                        result.PageItemImage = pageItemsImageListLarge.Images["article_active"];
                    else
                        result.PageItemImage = pageItemsImageListLarge.Images["article_inactive"];
                } else {
                    if (result.PageItem.IsActive)
                        result.PageItemImage = pageItemsImageListLarge.Images["database_active"];
                    else
                        result.PageItemImage = pageItemsImageListLarge.Images["database_inactive"];
                }
                
                if (result.PageItem.IsActive)
                    result.TextColor = SystemColors.WindowText;
                else
                    result.TextColor = Color.Red;
                    
                // Even indexes get the window color and odd ones the blended color, so row 0 is
                // plain.
                if (e.ItemIndex % 2 == 0) { 
                    result.BackgroundColor = SystemColors.Window;
                    result.BackgroundBrush = SystemBrushes.Window;
                }
                else {
                    result.BackgroundColor = AlternatingBackgroundColor;
                    result.BackgroundBrush = AlternatingBackgroundBrush;
                }

                if (result.IsFocused && result.IsSelected) { 
                    if (result.PageItem.IsActive)
                        result.TextColor = SystemColors.HighlightText;
                    else
                        result.TextColor = Color.Red;
                        
                    result.BackgroundColor = SystemColors.Highlight;
                    result.BackgroundBrush = SystemBrushes.Highlight;
                }

                result.FramePen = SystemPens.Highlight;
                result.SeparatorLinePen = SystemPens.ButtonFace;

                // maxWidth reserves room for the icon plus a Distance margin on each side. With a
                // 48-pixel icon and Distance 6 it is 60. In extended mode, Column1 starts at Left
                // + 60 and is 160 wide, and Column2 starts at Left + 160 + 60 + 6 = Left + 226.
                // Otherwise Column2 starts at Left + 66.
                int maxWidth = 2 * result.Distance + result.PageItemImage.Width;
                int colBoundaryPos = 0;
                if (RuntimeBaseConfiguration.Current.UseExtendedAreaListInfos) {
                    colBoundaryPos = 160;
                    result.Column1Rectangle = new Rectangle(boundsRectangle.Left + maxWidth, boundsRectangle.Top + result.Distance, colBoundaryPos, boundsRectangle.Height - 2 * result.Distance);   
                    // A workflow icon is chosen only in extended mode with IsWorkflowEnabled set.
                    // Any state other than the four listed leaves WorkflowImage null, and no icon
                    // is drawn.
                    if (this.IsWorkflowEnabled) {
                        if (result.PageItem.WorkflowState == WorkflowState.Editing)
                            result.WorkflowImage = pageItemsImageList.Images["workflow_editing"];
                        else if (result.PageItem.WorkflowState == WorkflowState.Forwarded)
                            result.WorkflowImage = pageItemsImageList.Images["workflow_forwarded"];
                        else if (result.PageItem.WorkflowState == WorkflowState.Released)
                            result.WorkflowImage = pageItemsImageList.Images["workflow_released"];
                        else if (result.PageItem.WorkflowState == WorkflowState.Rejected)
                            result.WorkflowImage = pageItemsImageList.Images["workflow_rejected"];
                    }
                }

                result.Column2Rectangle = new Rectangle(boundsRectangle.Left + colBoundaryPos + maxWidth + result.Distance, boundsRectangle.Top + result.Distance, boundsRectangle.Width - (colBoundaryPos + maxWidth + result.Distance), boundsRectangle.Height - 2 * result.Distance);
            }

            return result;
        }
        #endregion    
        #region -- Props: Public --        
        /// <summary>
        /// Read on every row paint, and used only when UseExtendedAreaListInfos is on.
        /// </summary>
        public bool IsWorkflowEnabled {
            get { return _isWorkflowEnabled; }
            set { _isWorkflowEnabled = value; }
        }
        #endregion
        #region -- Props: Priv -- 
        /// <summary>
        /// Color.Empty marks the value as not yet computed by AlternatingBackgroundColor.
        /// </summary>
        private static Color _alternatingBackgroundColor = Color.Empty;
        #endregion
        #region -- Fields: Priv --
        private bool _isWorkflowEnabled;
        #endregion
        
        /// <summary>
        /// components was given both image lists in InitializeComponent, so disposing it releases
        /// them.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))         
                components.Dispose();
            
            base.Dispose(disposing);
        }

        #region -- Windows Form Designer generated code ------
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoreAreaPageItemListControl));
            this.pageItemsImageList = new System.Windows.Forms.ImageList(this.components);
            this.pageItemsImageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // pageItemsImageList
            // 
            this.pageItemsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pageItemsImageList.ImageStream")));
            this.pageItemsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.pageItemsImageList.Images.SetKeyName(0, "workflow_editing");
            this.pageItemsImageList.Images.SetKeyName(1, "workflow_forwarded");
            this.pageItemsImageList.Images.SetKeyName(2, "workflow_released");
            this.pageItemsImageList.Images.SetKeyName(3, "workflow_rejected");
            // 
            // pageItemsImageListLarge
            // 
            this.pageItemsImageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("pageItemsImageListLarge.ImageStream")));
            this.pageItemsImageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.pageItemsImageListLarge.Images.SetKeyName(0, "article_active");
            this.pageItemsImageListLarge.Images.SetKeyName(1, "article_inactive");
            this.pageItemsImageListLarge.Images.SetKeyName(2, "database_active");
            this.pageItemsImageListLarge.Images.SetKeyName(3, "database_inactive");
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Holds the workflow state icons, looked up by key in CalculateDrawingValues.
        /// </summary>
        private System.Windows.Forms.ImageList pageItemsImageList;
        /// <summary>
        /// Holds the article and database icons in active and inactive variants, drawn at the left
        /// of each row.
        /// </summary>
        private System.Windows.Forms.ImageList pageItemsImageListLarge;
        private IContainer components;
    }
}
