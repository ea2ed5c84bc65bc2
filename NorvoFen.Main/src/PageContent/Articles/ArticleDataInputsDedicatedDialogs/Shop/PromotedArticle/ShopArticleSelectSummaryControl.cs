/*
 * Shows the selected shop article as a preview card in a picture box, with a popup menu for
 * picking another article, editing it or opening it in the article management. Setting
 * SelectedArticle or ArticleIdToSelect stores the article and calls doUpdateImagePreview. That
 * method frees the previous image pair and asks ShopArticleSummaryDrawer for a new normal and
 * hover image at the picture box's client size. The drawer renders either a placeholder or a card
 * with thumbnail, name and price, each framed by a one-pixel border. Mouse enter and leave swap
 * between the two images, and the control disposes them on the next redraw and in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ImageEditing.Core.MemoryLeaks;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.Main.Shop.CategoriesAndArticles.Select;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.Shop.PromotedArticle
{
    public partial class ShopArticleSelectSummaryControl : NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl.DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Backing field for SelectedArticle. DoUpdateUI, the preview redraw and the edit handler
        /// read it directly, not through the property.
        /// </summary>
        private RuntimeBusinessLogic.Shop.Models.Primary.ShopArticleModel _selectedArticle;

        /// <summary>
        /// The images currently shown. The control owns them: doUpdateImagePreview disposes them
        /// before replacing them, and Dispose frees them too.
        /// </summary>
        private ShopArticleSummaryDrawer.ImageDrawResult _imageInfo;

        public ShopArticleSelectSummaryControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hidden from the designer and not serialized, so the article is only set at run time. The
        /// getter returns 0 when no article is selected.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ArticleIdToSelect
        {
            get
            {
                if (DesignMode)
                    return 0;

                return SelectedArticle?.Id ?? 0;
            }
            set
            {
                if (DesignModeHelper.IsDesignMode)
                    return;
                                
                // A positive id loads the article through a new ShopArticleController on the
                // shared shop context. Zero or a negative id clears the selection. Either way the
                // SelectedArticle setter redraws the preview.
                SelectedArticle = value > 0 ? new ShopArticleController(MainHost.Instance.ShopContext).GetArticleById(value) : null;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RuntimeBusinessLogic.Shop.Models.Primary.ShopArticleModel SelectedArticle
        {
            get
            {
                if (DesignMode)
                    return null;

                return _selectedArticle;
            }
            set
            {
                if (DesignModeHelper.IsDesignMode)
                    return;

                // Each assignment redraws, even when the same article is assigned again. The id
                // setter and the handlers rely on this to refresh the card.
                _selectedArticle = value;
                doUpdateImagePreview();
            }
        }

        /// <summary>
        /// Skipped in design mode and while the application is exiting. Otherwise it runs only when
        /// UuiController.ShouldProcess accepts the request. doUpdateImagePreview calls
        /// PerformUpdateUI after every redraw.
        /// </summary>
        public override void DoUpdateUI( UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            if (MainHost.Instance.IsExiting)
                return;

            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Editing is only possible with a selected article. This also keeps the edit
                // handler from reaching a null _selectedArticle.
                buttonEditArticle.Enabled = _selectedArticle != null;
                buttonEditArticle.Enabled = _selectedArticle != null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // At run time nothing extra is painted. In the designer a dashed frame shows the
            // bounds of the otherwise empty control.
            if (!DesignModeHelper.IsDesignMode)
                return;
            

            // Design-Mode
            using (HatchBrush brush = new HatchBrush(HatchStyle.DashedVertical, SystemColors.ControlDark))
            using (Pen pen = new Pen(brush))
            {
                Rectangle rect = new Rectangle(ClientRectangle.Left + Padding.Left, ClientRectangle.Top + Padding.Top, ClientRectangle.Width - Padding.Horizontal, ClientRectangle.Height - Padding.Vertical);
                // Shrinking by one pixel keeps the right and bottom lines inside the client area.
                // For a width of 511 with no padding, the rectangle starts at x 1 with width 509,
                // so the right line lands on column 510, the last visible one.
                rect.Inflate(-1, -1);
                e.Graphics.DrawRectangle(pen, rect);
            }

        }

        /// <summary>
        /// Disposes the old pair first and then draws new images at the picture box's ClientSize,
        /// so the bitmaps match the box pixel for pixel. A null article produces the placeholder
        /// card.
        /// </summary>
        private void doUpdateImagePreview()
        {
            _imageInfo?.NormalImage?.SafeDispose();
            _imageInfo?.HoverImage?.SafeDispose();

            _imageInfo = ShopArticleSummaryDrawer.DrawImages(pictureBox1.ClientSize, _selectedArticle);
            pictureBox1.Image = _imageInfo?.NormalImage;

            PerformUpdateUI(null);
        }

        /// <summary>
        /// Each resize redraws, because the bitmaps are drawn at a fixed size and would otherwise
        /// be stretched or cut.
        /// </summary>
        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            doUpdateImagePreview();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            // MousePosition is in screen coordinates, so the menu opens at the cursor.
            imagePopupMenu.ShowPopup(MousePosition);
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            pictureBox1.Image = _imageInfo?.HoverImage;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            pictureBox1.Image = _imageInfo?.NormalImage;
        }

        private void buttonEditArticle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only when the edit dialog reports success is the article reloaded by its id, so the
            // card shows the changed name, price or image. A null Id becomes 0, which clears the
            // selection.
            if (NorvoFen.Main.Shop.EditShopController.ShowShopArticle(_selectedArticle))
                ArticleIdToSelect = _selectedArticle.Id.GetValueOrDefault();
        }

        private void buttonSelectArticle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The current article is passed in as the starting selection. Cancelling leaves the
            // selection untouched, otherwise the chosen id is loaded fresh from the shop context.
            SelectShopArticleHelper.SelectArticleResult selectArticleResult = SelectShopArticleHelper.SelectArticle(SelectedArticle);

            if (selectArticleResult.Canceled)
                return;

            ShopArticleController shopArticleController = new ShopArticleController(MainHost.Instance.ShopContext);
            RuntimeBusinessLogic.Shop.Models.Primary.ShopArticleModel article = shopArticleController.GetArticleById(selectArticleResult.ArticleId);

            SelectedArticle = article;
        }

        private void buttonArticleManagement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NorvoFen.Main.Shop.EditShopController.ShowShopArticles(SelectedArticle, false);
            // Assigning the id to itself is deliberate. The setter reads the article again and
            // redraws the preview, so edits or a deletion in the management dialog become visible.
            ArticleIdToSelect = ArticleIdToSelect;
        }

        /// <summary>
        /// Draws the first preview for whatever is selected at load time, which is the placeholder
        /// if nothing is.
        /// </summary>
        private void ShopArticleSelectSummaryControl_Load(object sender, EventArgs e)
        {
            if (DesignModeHelper.IsDesignMode)
                return;

            doUpdateImagePreview();
        }
    }
    
    /// <summary>
    /// Builds the normal and hover bitmaps for the preview card. Every image it returns is new, and
    /// ownership passes to the caller.
    /// </summary>
    internal static class ShopArticleSummaryDrawer
    {
        public static ImageDrawResult DrawImages(Size size, RuntimeBusinessLogic.Shop.Models.Primary.ShopArticleModel article)
        {
            // A null article gets the placeholder text card instead of article content.
            if (article is null)
                return doDrawNoArticleImage(size);
            
            return doDrawHasArticleImage(size, article);
        }

        /// <summary>
        /// Renders the article content twice into fresh bitmaps and borders each back to full size,
        /// once in the normal and once in the hover border colour. The hover copy then gets the
        /// click-to-change overlay, and only the overlay result is returned as HoverImage.
        /// </summary>
        private static ImageDrawResult doDrawHasArticleImage(Size size, RuntimeBusinessLogic.Shop.Models.Primary.ShopArticleModel article)
        {
            Color borderColorNormal = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxNormalBorderColor;

            Color borderColorHover = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxHoverBorderColor;

            bool loadImagesWithColorProfile = MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile;

            // The content is drawn 2 pixels smaller so a one-pixel border on each side restores
            // the requested size. For example, 511×123 becomes 509×121.
            Size innerImageSize = new Size(size.Width - 2, size.Height - 2);

            Image image;

            image = new Bitmap(innerImageSize.Width, innerImageSize.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                coreDrawHasArticleContent(article, g, innerImageSize);
            }

            // The bordered copy replaces the raw bitmap, and the raw one is disposed because it is
            // no longer needed.
            Image finalImage = image.AddBorderWithExactImageDimensions(size, 1, borderColorNormal, loadImagesWithColorProfile);
            image.SafeDispose();
            image = finalImage;

            image = new Bitmap(innerImageSize.Width, innerImageSize.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                coreDrawHasArticleContent(article, g, innerImageSize);
            }

            Image finalImage2 = image.AddBorderWithExactImageDimensions(size, 1, borderColorHover, loadImagesWithColorProfile);
            image.SafeDispose();
            image = finalImage2;


            // The overlay produces a new image, so the bordered hover copy is disposed right away.
            // The caller receives two independent images.
            Image imageHover = LogoCanvasImageDrawingController.DrawLogoImageHover(image, innerImageSize, Properties.Resources.ClickToChange, 1);
            image.SafeDispose();


            return new ImageDrawResult()
            {
                NormalImage = finalImage,
                HoverImage = imageHover
            };
        }

        /// <summary>
        /// Fills the background with the text box colour. A square thumbnail is drawn on the left,
        /// the article name on the first line to its right, and the price below it.
        /// </summary>
        private static void coreDrawHasArticleContent(RuntimeBusinessLogic.Shop.Models.Primary.ShopArticleModel article, Graphics g, Size size)
        {
            bool loadImagesWithColorProfile = MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile;

            // Use style from textbox
            g.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxBackgroundColor), 0, 0, size.Width, size.Height);

            getArticleInfos(article, out Image imageBg, out bool imageCanDispose, out string text, out string price);

            // The thumbnail is a square whose side is the height minus a 6-pixel margin top and
            // bottom. For a height of 121 that gives 109×109, drawn at (6, 6).
            int maxImageHeight = size.Height - 12;
            int maxImageWidth = maxImageHeight;

            using (Image tempImage = ProducerImageScaler.ScaleAndCropImageBoundingBox((Bitmap)imageBg, maxImageWidth, maxImageHeight, false, loadImagesWithColorProfile, null))
            {
                g.DrawImage(tempImage, new Rectangle(6, 6, maxImageWidth, maxImageHeight), 0, 0, maxImageWidth, maxImageHeight, GraphicsUnit.Pixel);
            }

            // The source image is only disposed when GetPreviewImageIntelligent reported that the
            // caller may dispose it.
            if (imageCanDispose)
                imageBg.SafeDispose();

            int x, y;

            // Text starts 6 pixels right of the thumbnail. With a side of 109 this is 6 + 109 + 6
            // = 121.
            x = 6 + maxImageWidth + 6;

            // NoWrap with ellipsis trimming keeps the name and the price on a single line each,
            // cut with "…" when too long.
            StringFormat stringFormatLeftTopNoWrapEllipsis = new StringFormat()
            {
                FormatFlags = StringFormatFlags.NoWrap,
                Trimming = StringTrimming.EllipsisCharacter,
                Alignment = StringAlignment.Near
            };

            Font fontText = ProducerSkinManager.Instance.Common.DialogLargeBoldControlFont;
            // The measuring box is limited to the remaining column. For an inner size of 509×121
            // and x 121, that is 382 wide and 109 high, so the title can't run past the right
            // margin.
            Size textSize = g.MeasureString(text, fontText, new Size(size.Width - 6 - x, size.Height - 12), stringFormatLeftTopNoWrapEllipsis).ToSize();
            y = 6;

            Rectangle bounds = new Rectangle(x, y, textSize.Width + 2,  textSize.Height);
            g.DrawString(text, fontText, ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor), bounds, stringFormatLeftTopNoWrapEllipsis);

            Font fontPrice = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            x = x;
            // The price sits 6 pixels below the title. With a title height of 20, it starts at y
            // 32, and its box is 121 − 6 − 26 = 89 pixels high, since bounds.Bottom is 26.
            y = 6 + textSize.Height + 6;
            Rectangle bounds2 = new Rectangle(x, y, size.Width - 6 - x, size.Height - 6 - bounds.Bottom);
            g.DrawString(price, fontPrice, ProducerSkinManager.Instance.GetUntranslatedBrush(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor), bounds2, stringFormatLeftTopNoWrapEllipsis);             
            stringFormatLeftTopNoWrapEllipsis.Dispose();
        }

        /// <summary>
        /// The name is taken from the default legal entity's language. If it is empty, the article
        /// number is used, and failing that "Artikel #" plus the id, for example "Artikel #42".
        /// </summary>
        private static void getArticleInfos(RuntimeBusinessLogic.Shop.Models.Primary.ShopArticleModel article, out Image image, out bool canDisposeImage, out string text, out string price)
        {
            RuntimeBusinessLogic.Shop.Infrastructure.ShopContext shopContext = MainHost.Instance.ShopContext;
            RuntimeBusinessLogic.Shop.Models.Primary.ShopLegalEntityModel defaultEntity = new RuntimeBusinessLogic.Shop.Controllers.Primary.ShopLegalEntityController(shopContext).GetDefaultEntity();

            RuntimeBusinessLogic.Shop.Models.Primary.ShopArticleLanguageModel language = article?.GetLanguage(defaultEntity.LanguageCode, shopContext);
            text = language?.Name;
            if (string.IsNullOrEmpty(text))
                text = article?.Number;
            if (string.IsNullOrEmpty(text))
                text = string.Format("Artikel #{0}", article?.Id ?? 0);

            RuntimeBusinessLogic.Shop.Models.Primary.ShopArticleVariantModel firstVariant = article?.Variants?.FirstOrDefault();
            // Without variants the price comes from the article's language entry, otherwise from
            // the first variant's language entry. A missing entry counts as 0, and the formatted
            // amount is followed by the entity's currency code.
            if (firstVariant is null)
            {
                price = string.Concat(NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure.ShopHelper.FormatCurrency(language?.Price ?? 0), " ", defaultEntity.CurrencyCode);
            }
            else
            {
                RuntimeBusinessLogic.Shop.Models.Primary.ShopArticleVariantLanguageModel language1 = firstVariant.GetLanguage(defaultEntity.LanguageCode, shopContext);
                price = string.Concat(NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure.ShopHelper.FormatCurrency(language1?.Price ?? 0), " ", defaultEntity.CurrencyCode);
            }

            // Only doDrawHasArticleImage reaches this method, and DrawImages has already routed
            // null articles to the placeholder, so the article is not null here.
            ShopArticleModelExtensions.PreviewImageIntelligentResult imageResult = article.GetPreviewImageIntelligent(shopContext, null);
            image = imageResult.Image;
            canDisposeImage = imageResult.CanCallerDispose;
        }

        private static ImageDrawResult doDrawNoArticleImage(Size size)
        {
            bool loadImagesWithColorProfile = MainHost.Instance.Project.SettingsImages.LoadImagesWithColorProfile;

            Color borderColorNormal = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxNormalBorderColor;

            Color borderColorHover = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.DialogTextBoxHoverBorderColor;


            // The placeholder is drawn once, 2 pixels smaller, and then bordered back to the full
            // size in the normal and in the hover colour, like the article card.
            Image imageRaw = CenteredTextOnImageDrawer.DrawCenteredText("Kein Artikel ausgewählt", ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DisabledTextColor, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.TextBoxAppearanceInfos.TextEditBackgroundColor, new Size(size.Width - 2, size.Height - 2));
            // Both bordered copies come from the same raw placeholder, which can then be disposed.
            Image image = imageRaw.AddBorderWithExactImageDimensions(size, 1, borderColorNormal, loadImagesWithColorProfile);
            Image imageHover = imageRaw.AddBorderWithExactImageDimensions(size, 1, borderColorHover, loadImagesWithColorProfile);
            imageRaw.SafeDispose();

            // The overlay is applied to the hover-bordered copy, which is then disposed. Only the
            // normal image and the overlaid image remain for the caller to own.
            Image imageWithH = LogoCanvasImageDrawingController.DrawLogoImageHover(imageHover, image.Size, Properties.Resources.ClickToChange, 1);
            imageHover.SafeDispose();

            return new ImageDrawResult()
            {
                NormalImage = image,
                HoverImage = imageWithH
            };
        }

        /// <summary>
        /// Pair of images returned by DrawImages. The receiving control disposes both when it
        /// redraws and in Dispose.
        /// </summary>
        public sealed class ImageDrawResult
        {
            public Image NormalImage { get; set; }

            public Image HoverImage { get; set; }
        }
    }
}
