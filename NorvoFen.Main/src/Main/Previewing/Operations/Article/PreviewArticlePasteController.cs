/*
 * Pastes whatever the clipboard holds at a preview insertion point. If a paste succeeds, it
 * rebuilds the current page and refreshes the owner. Clipboard kinds are tried in a fixed order:
 * image, text, article, container, paragraph, paragraph column. The container, paragraph and
 * column pastes each get their own add information by reparsing the raw preview parameters.
 */
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Paste;
using NorvoFen.Main.Main.ArticleContentOperations.Container.Paste;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste;
using NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Paste;
using NorvoFen.Main.Main.Previewing.Operations.Container;
using NorvoFen.Main.Main.Previewing.Operations.Paragraph;
using NorvoFen.Main.Main.Previewing.Operations.ParagraphColumn;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations.Article
{
    internal sealed class PreviewArticlePasteController
    {
        private readonly IUpdateUI _owner;


        public PreviewArticlePasteController(IUpdateUI owner)
        {
            _owner = owner;
        }


        public void PasteArticle(ArticleAddInformation addInformation)
        {
            // Because && binds tighter than ||, a kind is tried only when its clipboard check
            // passes, and evaluation stops at the first paste that returns true. If a check passes
            // but its paste returns false, the next kind is still tried. Example: the image check
            // is false and the text check is true, so the text paste runs, and if it returns true
            // nothing after it is evaluated.
            if (
                ArticlePasteImageController.CanPasteImageFromClipboard &&
                new ArticlePasteImageController(_owner).PasteImageFromClipboard(addInformation) ||
                (ArticlePasteTextController.CanPasteTextFromClipboard &&
                 new ArticlePasteTextController(_owner).PasteTextFromClipboard(addInformation) ||
                 (ProducerClipboard.IsArticleOnClipboard &&
                  new ArticlePasteController(_owner).PasteArticle(addInformation) ||
                  (ProducerClipboard.IsContainerOnClipboard &&
                   new ContainerPasteController(_owner).PasteContainer(
                       PreviewContainerAddController.Parse(addInformation.RawParameters)) ||
                   (ProducerClipboard.IsParagraphOnClipboard &&
                    new ParagraphPasteController(_owner).PasteParagraph(
                        PreviewParagraphAddController.Parse(addInformation.RawParameters)) ||
                    (ProducerClipboard.IsParagraphColumnOnClipboard &&
                     new ParagraphColumnPasteController(_owner).PasteParagraphColumn(
                         PreviewParagraphColumnAddController.Parse(
                             addInformation.RawParameters))))))))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage,
                    UICommandArgs.Empty);

                _owner.PerformUpdateUI();
            }
        }
    }
}
