/*
 * Copies paragraphs by passing them as an array to a fresh ParagraphCopyController bound to the
 * area list control, while a wait cursor is shown.
 */
using EltaTor.WinForms.Common;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Copy;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;

namespace NorvoFen.Main.Main.AreaSection.Operations.Paragraph
{
	internal sealed class AreaListCopyParagraphController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListCopyParagraphController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void CopyParagraphs(IEnumerable<WebParagraph> paragraphs)
		{
			// The wait cursor is disposed when the block ends, also on an exception.
			using(new WaitCursor(_owner))
			{
				ParagraphCopyController controller=new ParagraphCopyController(_owner);
				controller.CopyParagraphs(paragraphs.ToArray());
			}
		}
	}
}
