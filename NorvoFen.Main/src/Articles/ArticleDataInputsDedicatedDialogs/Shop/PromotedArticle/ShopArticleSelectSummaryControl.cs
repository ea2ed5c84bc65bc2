/*
 * Shows the chosen shop article as a clickable preview image, and a static drawer renders that
 * preview. Setting SelectedArticle, directly or through ArticleIdToSelect (which loads the article
 * by id), disposes the previous bitmaps. It then asks ShopArticleSummaryDrawer.DrawImages for a
 * normal and a hover bitmap sized to the picture box, shows the normal one and refreshes the bar
 * buttons. Mouse enter and leave swap the two bitmaps, and a click opens a popup whose buttons
 * pick another article, edit it or show it in article management; each ends by reassigning the
 * article, which redraws the preview. In design mode the article properties read as empty and
 * ignore writes.
 */
namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Shop.PromotedArticle
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Card;
    using DevExpress.XtraGrid.Views.Layout;

    using NorvoFen.ImageEditing.Core.MemoryLeaks;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
    using NorvoFen.Main.Project.Configuration;
    using NorvoFen.Main.Properties;
    using NorvoFen.Main.Shop;
    using NorvoFen.Main.Shop.CategoriesAndArticles.Select;
    using NorvoFen.RuntimeBase.Images;
    using NorvoFen.RuntimeBusinessLogic.Shop.Controllers;
    using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
    using NorvoFen.RuntimeBusinessLogic.Shop.Models;
    using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
    using SolsaRel;
    using SolsaRel.Skinning;
    using SolsaRel.Skinning.CustomBar;
    using SolsaRel.Skinning.CustomGrid;
    using SolsaRel.Skinning.CustomPictureBox;
    using SolsaRel.Skinning.CustomUserControl;

    public class ShopArticleSelectSummaryControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Backing field for SelectedArticle. DoUpdateUI, the drawer call and the edit handler read
        /// it directly, so they skip the property's design-mode check.
        /// </summary>
        private ShopArticleModel _selectedArticle;

        /// <summary>
        /// Normal and hover bitmaps currently shown, owned by this control. doUpdateImagePreview
        /// replaces them as a pair after disposing the old pair, and Dispose releases them. Null
        /// until the first redraw.
        /// </summary>
        private ShopArticleSummaryDrawer.ImageDrawResult _imageInfo;

        /// <summary>
        /// WICHTIG: Die Property kann vom Designer nicht belegt werden, da Ids (Primary Keys) nicht serialisiert werden.
        /// Deshalb muss hier eine gute Art & Weise gefunden werden, damit man hier eine Id schreiben kann - und im Designer
        /// NICHT "0" (oder null) zugewiesen bekommt.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ArticleIdToSelect
        {
            get
            {
                if (this.DesignMode)
                {
                    return 0;
                }

                // The id is derived from the current article, not stored, so a cleared selection
                // or an article whose Id is null both read as 0.
                ShopArticleModel article = this.SelectedArticle;
                if (article == null)
                {
                    return 0;
                }
                return article.Id ?? 0;
            }
            set
            {
                if (this.DesignMode)
                {
                    return;
                }

                // Values of zero or below clear the selection without a lookup. Any other value
                // fetches the article anew: 42 loads article 42, and the SelectedArticle setter
                // redraws. If the lookup yields null, the placeholder image is drawn.
                this.SelectedArticle = (value <= 0) ? null : new ShopArticleController(MainHost.Instance.ShopContext).GetArticleById(value);
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShopArticleModel SelectedArticle
        {
            get
            {
                return this.DesignMode ? (default(ShopArticleModel)) : this._selectedArticle;
            }
            set
            {
                if (this.DesignMode)
                {
                    return;
                }

                // Every assignment redraws, even when the same article is set again; the edit and
                // article-management handlers rely on this to show changed data.
                this._selectedArticle = value;
                this.doUpdateImagePreview();
            }
        }

        private System.ComponentModel.IContainer components;
        private MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonSelectArticle;
        private DevExpress.XtraBars.BarButtonItem buttonEditArticle;
        private DevExpress.XtraBars.BarButtonItem buttonArticleManagement;
        private MyPopupMenu imagePopupMenu;
        private MyPictureBox pictureBox1;

        public ShopArticleSelectSummaryControl()
        {
            InitializeComponent();
        }

        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            // Does nothing in design mode, while the application is exiting, or when UuiController
            // declines this update. Otherwise base UI state is refreshed and editing is enabled
            // only while an article is set.
            if (this.DesignMode ||
                MainHost.Instance.IsExiting ||
                !this.UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            this.buttonEditArticle.Enabled = (this._selectedArticle != null);
            this.buttonEditArticle.Enabled = (this._selectedArticle != null);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // In design mode a dashed frame is drawn inside the padding, so the control is visible
            // in the designer even though no image is drawn there.
            if (DesignModeHelper.IsDesignMode)
            {
                using (HatchBrush b = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
                {
                    using (Pen p = new Pen(b))
                    {
                        Rectangle rect = new Rectangle(
                            this.ClientRectangle.Left + this.Padding.Left,
                            this.ClientRectangle.Top + this.Padding.Top,
                            this.ClientRectangle.Width - this.Padding.Horizontal,
                            this.ClientRectangle.Height - this.Padding.Vertical);
                        // Shrinking by one pixel per side keeps the right and bottom pen strokes
                        // inside the client area. For example, 511x123 with no padding becomes a
                        // rectangle at (1,1) of size 509x121, whose strokes end at pixel 510 and
                        // 122.
                        rect.Inflate(-1, -1);
                        e.Graphics.DrawRectangle(p, rect);
                    }
                }
            }
        }

        /// <summary>
        /// Redraws both bitmaps at the picture box's current client size and shows the normal one.
        /// It then calls PerformUpdateUI so the edit button follows the new article.
        /// </summary>
        private void doUpdateImagePreview()
        {
            this._imageInfo?.NormalImage?.SafeDispose();
            this._imageInfo?.HoverImage?.SafeDispose();

            this._imageInfo = ShopArticleSummaryDrawer.DrawImages(this.pictureBox1.ClientSize, this._selectedArticle);
            this.pictureBox1.Image = _imageInfo?.NormalImage;

            this.PerformUpdateUI();
        }

        /// <summary>
        /// Bitmaps are rendered at exact pixel sizes, so each resize draws them again instead of
        /// stretching the old ones.
        /// </summary>
        private void pictureBox1_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            this.doUpdateImagePreview();
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            // The popup opens at the current screen cursor position.
            this.imagePopupMenu.ShowPopup(Control.MousePosition);
        }

        private void pictureBox1_MouseEnter(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            // If no images exist yet, the box shows nothing until the next redraw.
            this.pictureBox1.Image = _imageInfo?.HoverImage;
        }

        private void pictureBox1_MouseLeave(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            this.pictureBox1.Image = _imageInfo?.NormalImage;
        }

        /// <summary>
        /// Opens the article editor. When it returns true, the article is reloaded by id, so the
        /// preview shows the stored values rather than the object held in memory. A null Id reloads
        /// as 0 and clears the selection.
        /// </summary>
        private void buttonEditArticle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (EditShopController.ShowShopArticle(this._selectedArticle))
            {
                ArticleIdToSelect = _selectedArticle.Id ?? 0;
            }
        }

        private void buttonSelectArticle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The current article is passed in as the starting selection. A cancel leaves
            // everything unchanged; otherwise the result's article replaces the current one.
            SelectShopArticleHelper.SelectArticleResult result = SelectShopArticleHelper.SelectArticle(SelectedArticle);
            if (result.Canceled)
            {
                return;
            }
            SelectedArticle = result.Article;
        }

        private void buttonArticleManagement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens article management positioned on the current article, in non-list mode.
            EditShopController.ShowShopArticles(SelectedArticle, showListMode: false);
            // Auch im fall es unverändert bleibt, immer neu anzeigen, falls wir die Artikel aus der Datenbank gelöscht hat.
            ArticleIdToSelect = ArticleIdToSelect;
        }

        private void ShopArticleSelectSummaryControl_Load(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            // First render, done on Load, when the picture box has its laid-out size.
            this.doUpdateImagePreview();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The image is detached from the picture box before the bitmaps are disposed, so
                // the box never holds a freed image. Nulling the field stops a later redraw from
                // disposing them again.
                this.pictureBox1.Image = null;
                this._imageInfo?.NormalImage?.SafeDispose();
                this._imageInfo?.HoverImage?.SafeDispose();
                this._imageInfo = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new SolsaRel.Skinning.CustomPictureBox.MyPictureBox();
            this.barManager = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonSelectArticle = new DevExpress.XtraBars.BarButtonItem();
            this.buttonEditArticle = new DevExpress.XtraBars.BarButtonItem();
            this.buttonArticleManagement = new DevExpress.XtraBars.BarButtonItem();
            this.imagePopupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(511, 123);
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonSelectArticle,
            this.buttonEditArticle,
            this.buttonArticleManagement});
            this.barManager.MaxItemId = 9;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(511, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 123);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(511, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 123);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(511, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 123);
            // 
            // buttonSelectArticle
            // 
            this.buttonSelectArticle.Caption = "Anderer Artikel";
            this.buttonSelectArticle.Id = 5;
            this.buttonSelectArticle.Name = "buttonSelectArticle";
            this.buttonSelectArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonSelectArticle_ItemClick);
            // 
            // buttonEditArticle
            // 
            this.buttonEditArticle.Caption = "Bearbeiten";
            this.buttonEditArticle.Id = 7;
            this.buttonEditArticle.Name = "buttonEditArticle";
            this.buttonEditArticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonEditArticle_ItemClick);
            // 
            // buttonArticleManagement
            // 
            this.buttonArticleManagement.Caption = "In Artikelverwaltung anzeigen";
            this.buttonArticleManagement.Id = 8;
            this.buttonArticleManagement.Name = "buttonArticleManagement";
            this.buttonArticleManagement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonArticleManagement_ItemClick);
            // 
            // imagePopupMenu
            // 
            this.imagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonEditArticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonSelectArticle, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonArticleManagement)});
            this.imagePopupMenu.Manager = this.barManager;
            this.imagePopupMenu.Name = "imagePopupMenu";
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ShopArticleSelectSummaryControl";
            this.Size = new System.Drawing.Size(511, 123);
            this.Load += new System.EventHandler(this.ShopArticleSelectSummaryControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Produces paired bitmaps for a given size: a normal one and a hover one. Each is framed by a
    /// 1-pixel border so that its final size matches the request exactly. The caller owns both
    /// results and must dispose them.
    /// </summary>
    internal static class ShopArticleSummaryDrawer
    {
        /// <summary>
        /// nicht modifizieren!
        /// </summary>
        public sealed class ImageDrawResult
        {
            public Image NormalImage { get; set; }
            public Image HoverImage { get; set; }
        }

        /// <summary>
        /// A null article selects the "no article" placeholder; any other article gets the full
        /// content drawing.
        /// </summary>
        public static ImageDrawResult DrawImages(Size size, ShopArticleModel article)
        {
            if (article != null)
            {
                return doDrawHasArticleImage(size, article);
            }
            return doDrawNoArticleImage(size);
        }

        /// <summary>
        /// Content is rendered into bitmaps 2 pixels smaller per dimension and then wrapped by a
        /// 1-pixel border back to full size, so 511x123 gives 509x121 of content. The hover copy
        /// also gets the ClickToChange overlay. Each intermediate image is disposed once its
        /// bordered or overlaid successor exists.
        /// </summary>
        private static ImageDrawResult doDrawHasArticleImage(Size size, ShopArticleModel article)
        {
            Color normalBorderColor = SkinHelper.DialogTextBoxNormalBorderColor;
            Color hoverBorderColor = SkinHelper.DialogTextBoxHoverBorderColor;

            Size innerSize = new Size(
                size.Width - 2,
                size.Height - 2);
            // A requested width or height below 3 gives a non-positive bitmap size, and Bitmap
            // throws ArgumentException for that.
            Image innerImage = new Bitmap(innerSize.Width, innerSize.Height);
            using (Graphics g = Graphics.FromImage(innerImage))
            {
                coreDrawHasArticleContent(article, g, innerSize);
            }

            Image tempImage;
            Image img1 = (Image)NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage.ImageDrawer.AddBorderWithExactImageDimensions(innerImage, size, 1, normalBorderColor);
            innerImage.SafeDispose();
            innerImage = img1;

            // The content is drawn a second time rather than copied, so the normal and hover
            // results share no bitmap.
            tempImage = new Bitmap(innerSize.Width, innerSize.Height);
            using (Graphics g = Graphics.FromImage(tempImage))
            {
                coreDrawHasArticleContent(article, g, innerSize);
            }
            Image img2 = (Image)NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage.ImageDrawer.AddBorderWithExactImageDimensions(tempImage, size, 1, hoverBorderColor);
            tempImage.SafeDispose();
            tempImage = img2;

            Image finalHoverImage = NorvoFen.Main.Project.Configuration.LogoCanvasImageDrawingController.DrawLogoImageHover(
                tempImage,
                innerSize,
                Resources.ClickToChange,
                1);
            tempImage.SafeDispose();
            tempImage = finalHoverImage;

            return new ImageDrawResult()
            {
                NormalImage = innerImage,
                HoverImage = tempImage,
            };
        }

        /// <summary>
        /// Draws a background fill, a square thumbnail, the bold title and the price below it. For
        /// 509x121 content, the thumbnail side is 121 - 12 = 109 at (6,6), and text starts at x = 6
        /// + 109 + 6 = 121.
        /// </summary>
        private static void coreDrawHasArticleContent(ShopArticleModel article, Graphics g, Size size)
        {
            // Infos holen:
            Image articleImage;
            bool canDisposeArticleImage;
            string articleText;
            string price;
            getArticleInfos(article, out articleImage, out canDisposeArticleImage, out articleText, out price);

            // Content zeichnen:
            g.FillRectangle(SkinHelper.GetUntranslatedBrush(SkinHelper.DialogTextBoxBackgroundColor), 0, 0, size.Width, size.Height);

            int imageWidthAndHeight = size.Height - 12;

            int imageMaxWidth = imageWidthAndHeight;
            int childImageMaxHeight = imageWidthAndHeight;
            // The scaled copy is disposed right after drawing. The source image is disposed only
            // when getArticleInfos reports that the caller may dispose it.
            using (Image img = ProducerImageScaler.ScaleAndCropImageBoundingBox(articleImage, imageMaxWidth, childImageMaxHeight))
            {
                g.DrawImage(
                    img,
                    new Rectangle(6, 6, imageMaxWidth, childImageMaxHeight),
                    0,
                    0,
                    imageMaxWidth,
                    childImageMaxHeight,
                    GraphicsUnit.Pixel);
            }
            if (canDisposeArticleImage)
            {
                articleImage.SafeDispose();
            }

            int imageToTextOffset = 6;
            int textX = 6 + imageMaxWidth + imageToTextOffset;
            StringFormat textFormat = new StringFormat()
            {
                FormatFlags = StringFormatFlags.NoWrap,
                Trimming = StringTrimming.EllipsisCharacter,
                Alignment = StringAlignment.Near,
            };

            Font titleFont = SkinHelper.DialogLargeBoldControlFont;
            // The title is measured without wrapping inside the remaining width (509 - 6 - 121 =
            // 382 in the example), and an overlong title ends in an ellipsis. The measured height
            // places the price 6 pixels below the title.
            Size titleDesc = g.MeasureString(articleText, titleFont, new Size(size.Width - 6 - textX, size.Height - 12), textFormat).ToSize();
            Rectangle textRect = new Rectangle(textX, 6, titleDesc.Width + 2, titleDesc.Height);
            g.DrawString(articleText, titleFont, SkinHelper.GetUntranslatedBrush(SkinHelper.DialogElementTextColor), textRect, textFormat);

            Font descFont = SkinHelper.DialogNormalControlFont;
            int rectX = textX;
            int rectY = 6 + titleDesc.Height + 6;
            // The price rectangle reaches from below the title down to the 6-pixel bottom margin;
            // the same no-wrap, ellipsis format trims it.
            Rectangle descRect = new Rectangle(rectX, rectY, size.Width - 6 - rectX, size.Height - 6 - textRect.Bottom);
            g.DrawString(price, descFont, SkinHelper.GetUntranslatedBrush(SkinHelper.DialogElementTextColor), descRect, textFormat);
            textFormat.Dispose();
        }

        /// <summary>
        /// Text falls back in order: the name in the default legal entity's language, then the
        /// article number, then "Artikel #" with the id. Empty strings count as missing at each
        /// step.
        /// </summary>
        private static void getArticleInfos(ShopArticleModel article, out Image image, out bool canDisposeImage, out string text, out string price)
        {
            ShopContext context = MainHost.Instance.ShopContext;
            var legalEntity = new ShopLegalEntityController(context).GetDefaultEntity();

            ShopArticleLanguageModel articleLang = article?.GetLanguage(legalEntity.LanguageCode, context);
            text = articleLang?.Name;
            if (string.IsNullOrEmpty(text))
            {
                text = article?.Number;
            }
            if (string.IsNullOrEmpty(text))
            {
                text = $"Artikel #{article?.Id ?? 0}";
            }

            // Preis ausgeben. Wir wollen hier aber der Einfachkeit halber keine "Preisverhältnisse" ausgeben - falls wir mehrere Varianten haben.
            // Insofern geben wir hier einfach den Preis der ersten Variante aus.
            ShopArticleVariantModel firstVariant = article?.Variants?.FirstOrDefault();
            // With no variants the article's own language price is used; otherwise the first
            // variant's is used. A missing language entry or price prints as 0, followed by the
            // entity's currency code.
            if (firstVariant == null)
            {
                price = $"{ShopHelper.FormatCurrency(articleLang?.Price ?? 0)} {legalEntity.CurrencyCode}";
            }
            else
            {
                ShopArticleVariantLanguageModel variantLang = firstVariant.GetLanguage(legalEntity.LanguageCode, context);
                price = $"{ShopHelper.FormatCurrency(variantLang?.Price ?? 0)} {legalEntity.CurrencyCode}";
            }

            // Reached only with a non-null article, since DrawImages sends null articles to the
            // placeholder path.
            ShopArticleModelExtensions.PreviewImageIntelligentResult result = article.GetPreviewImageIntelligent(context, null);
            image = result.Image;
            canDisposeImage = result.CanCallerDispose;
        }

        /// <summary>
        /// Placeholder for an empty selection: the same bordered normal and hover scheme, with
        /// "Kein Artikel ausgewählt" centered in the disabled text colour on the text-edit
        /// background.
        /// </summary>
        private static ImageDrawResult doDrawNoArticleImage(Size size)
        {
            Color normalBorderColor = SkinHelper.DialogTextBoxNormalBorderColor;
            Color hoverBorderColor = SkinHelper.DialogTextBoxHoverBorderColor;

            Image normalImage = NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage.ImageDrawer.AddBorderWithExactImageDimensions(
                CenteredTextOnImageDrawer.DrawCenteredText(
                    "Kein Artikel ausgewählt",
                    SkinHelper.DisabledTextColor,
                    SkinHelper.TextEditBackgroundColor,
                    new Size(size.Width - 2, size.Height - 2)),
                size,
                1,
                normalBorderColor);

            Image tempImage = NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage.ImageDrawer.AddBorderWithExactImageDimensions(
                CenteredTextOnImageDrawer.DrawCenteredText(
                    "Kein Artikel ausgewählt",
                    SkinHelper.DisabledTextColor,
                    SkinHelper.TextEditBackgroundColor,
                    new Size(size.Width - 2, size.Height - 2)),
                size,
                1,
                hoverBorderColor);

            // The hover image is first built with the hover border colour, then overlaid with
            // ClickToChange; the bordered intermediate is disposed once the overlay exists.
            Image finalHoverImage = NorvoFen.Main.Project.Configuration.LogoCanvasImageDrawingController.DrawLogoImageHover(
                tempImage,
                normalImage.Size,
                Resources.ClickToChange,
                1);
            tempImage.SafeDispose();
            tempImage = finalHoverImage;

            return new ImageDrawResult()
            {
                NormalImage = normalImage,
                HoverImage = tempImage,
            };
        }
    }
}
