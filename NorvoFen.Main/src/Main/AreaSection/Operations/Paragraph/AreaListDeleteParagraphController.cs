/*
 * Deletes paragraphs through a fresh ParagraphDeleteController bound to the area list control.
 * Unlike the article delete path, no reload or result handling follows here.
 */
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Delete;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;

namespace NorvoFen.Main.Main.AreaSection.Operations.Paragraph
{
	internal sealed class AreaListDeleteParagraphController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListDeleteParagraphController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void DeleteParagraphs(IEnumerable<WebParagraph> paragraphs, ParagraphDeleteInformation info=null)
		{
			var paras=paragraphs.ToArray();

			// An empty input creates no controller and does nothing.
			if(paras.Any())
			{
				ParagraphDeleteController deleteController=new ParagraphDeleteController(_owner);
				deleteController.DeleteParagraphs(paras, info);
			}
		}
	}
}
