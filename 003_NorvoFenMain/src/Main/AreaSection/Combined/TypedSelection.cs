using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;

namespace NorvoFen.Main.Main.AreaSection.Combined
{
	public class TypedSelection
	{
		public WebContainer[] Container { get; set; }
		public WebParagraph[] Paragraphs { get; set; }
		public WebParagraphColumn[] Columns { get; set; }
		public WebArticle[] Articles { get; set; }
	}
}
