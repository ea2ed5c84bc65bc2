/*
 * Extends the shared add information with an optional container, paragraph and column.
 * IsOnSamePage takes the page of the first one that is set and compares it with Page.
 */
using NorvoFen.Main.Main.ContentOperations.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;


namespace NorvoFen.Main.Main.ContentOperations.Container.Paste
{
    internal sealed class ContainerAddInformation : AddInformationBase
    {
        public WebContainer Container { get; set; }

        public WebParagraph Paragraph { get; set; }

        public WebParagraphColumn Column { get; set; }
    }
}
