/*
 * Cuts paragraphs by passing them as an array to a fresh ParagraphCutController bound to the area
 * list control, while a wait cursor is shown; the list is not reloaded here.
 */
using EltaTor.WinForms.Common;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Cut;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;

namespace NorvoFen.Main.Main.AreaSection.Operations.Paragraph
{
	internal sealed class AreaListCutParagraphController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListCutParagraphController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void CutParagraphs(IEnumerable<WebParagraph> paragraphs)
		{
			// The using block disposes the wait cursor even when the cut throws.
			using(new WaitCursor(_owner))
			{
				ParagraphCutController controller=new ParagraphCutController(_owner);
				controller.CutParagraphs(paragraphs.ToArray());
			}
		}
	}
}
