/*
 * Describes where paragraph columns are to be added: the target container, paragraph and column,
 * next to the page and area name that the paste code reads from the base class.
 */
using NorvoFen.Main.Main.ArticleContentOperations.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Paste
{
    internal sealed class ParagraphColumnAddInformation : AddInformationBase
    {
        public WebContainer Container { get; set; }
        public WebParagraph Paragraph { get; set; }
        public WebParagraphColumn Column { get; set; }
    }
}
