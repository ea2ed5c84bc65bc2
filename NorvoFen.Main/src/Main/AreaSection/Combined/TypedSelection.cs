/*
 * Holds a selection split by entity kind into four arrays. The TypedSelection extension method
 * fills it, removing duplicates within each array and setting all four non-null.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

namespace NorvoFen.Main.Main.RightAreaSection.Combined
{
	public class TypedSelection
	{
		public WebContainer[] Container { get; set; }
		public WebParagraph[] Paragraphs { get; set; }
		public WebParagraphColumn[] Columns { get; set; }
		public WebArticle[] Articles { get; set; }
	}
}
