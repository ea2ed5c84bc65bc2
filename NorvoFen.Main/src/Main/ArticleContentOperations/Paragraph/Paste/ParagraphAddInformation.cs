/*
 * Describes the target of a paragraph add or paste. It combines the inherited page, area, context,
 * anchor ID and direction with the resolved container, paragraph or column.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.Main.Main.ArticleContentOperations.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;

namespace NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste
{
	internal sealed class ParagraphAddInformation : AddInformationBase
	{
		public WebContainer Container { get; set; }
		public WebParagraph Paragraph { get; set; }
		public WebParagraphColumn Column { get; set; }
	}
}
