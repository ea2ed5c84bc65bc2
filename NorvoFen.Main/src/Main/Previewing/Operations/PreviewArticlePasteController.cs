/*
 * Pastes clipboard content into the preview at the place that addInformation describes, trying
 * four kinds of content in a fixed order: image, text, article, then paragraph. Each attempt runs
 * only if its clipboard check passes. The first attempt that reports success rebuilds the current
 * page preview, refreshes the owner's UI and stops. If no attempt succeeds, nothing is rebuilt or
 * refreshed.
 */
using System.Windows.Forms;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd;
using NorvoFen.Main.Main.ArticleContentOperations.ArticlePaste;
using NorvoFen.Main.Main.PageSection.TreePageCore;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.Web;
using NorvoFen.RuntimeBusinessLogic.Rendering.Csv;
using NorvoFen.RuntimeBusinessLogic.Rendering.Plugins.Custom;
using NorvoFen.RuntimeBusinessLogic.Rendering.Zeta;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Pdf;
using NorvoFen.RuntimeBusinessLogic.Webbing.ColumnLayouts;
using NorvoFen.RuntimeBusinessLogic.Webbing.ColumnLayouts.ResponsiveTable;
using NorvoFen.RuntimeBusinessLogic.Webbing.Mails.MailSending;
using NorvoFen.RuntimeBusinessLogic.Webbing.Members;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.SortItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Rss.Simple;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphPaste;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations
{
    internal sealed class PreviewArticlePasteController
    {
        private readonly IUpdateUI _owner;

        public PreviewArticlePasteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        #region PasteArticle

        /// <summary>
        /// Order matters: if the clipboard holds both an image and text, the image wins. A check
        /// that passes but a paste that returns false falls through to the next kind instead of
        /// ending the method.
        /// </summary>
        public void PasteArticle(ArticleAddInformation addInformation)
        {
            // Erster Versuch: ggf. ein Bild einfügen.
            if (ArticlePasteImageController.CanPasteImageFromClipboard)
            {
                if (new ArticlePasteImageController(_owner).PasteImageFromClipboard(addInformation))
                {
                    // Vorschau neu bauen.
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
                    _owner.PerformUpdateUI();
                    return;
                }
            }
            // Zweiter Versuch: ggf. Text einfügen.
            if (ArticlePasteTextController.CanPasteTextFromClipboard)
            {
                if (new ArticlePasteTextController(_owner).PasteTextFromClipboard(addInformation))
                {
                    // Vorschau neu bauen.
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
                    _owner.PerformUpdateUI();
                    return;
                }
            }
            // Dritter Versuch: ggf. einen Artikel einfügen.
            if (ProducerClipboard.IsArticleOnClipboard)
            {
                if (new ArticlePasteController(_owner).PasteArticle(addInformation))
                {
                    // Vorschau neu bauen.
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
                    _owner.PerformUpdateUI();
                    return;
                }
            }
            // Vierter Versuch: ggf. einen Paragraphen einfügen.
            if (ProducerClipboard.IsParagraphOnClipboard)
            {
                // Paragraph paste needs its own parameter object, so RawParameters, the original
                // string dictionary kept by PreviewArticleAddController.Parse, is parsed again
                // with PreviewParagraphAddController.Parse. As the last attempt it needs no return
                // after success.
                if (new ParagraphPasteController(_owner).PasteParagraph(PreviewParagraphAddController.Parse(addInformation.RawParameters)))
                {
                    // Vorschau neu bauen.
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
                    _owner.PerformUpdateUI();
                }
            }
        }

        #endregion
    }
}
