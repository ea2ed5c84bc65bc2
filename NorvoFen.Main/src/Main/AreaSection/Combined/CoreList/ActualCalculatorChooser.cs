/*
 * Picks the calculator that paints a list item by the runtime type of the item's wrapped entity:
 * article, container, paragraph or paragraph column. Each calculator is created on first request
 * and then reused, so all rows of one kind share one instance built with the same owner.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.Main.App;

namespace NorvoFen.Main.Main.AreaSection.Combined.CoreList
{	internal sealed class ActualCalculatorChooser
	{	private readonly IActualCalculatorOwner _owner;
		private ActualArticleCalculator _article;
		private ActualContainerCalculator _container;
		private ActualParagraphCalculator _paragraph;
		private ActualColumnCalculator _column;

		public ActualCalculatorChooser(IActualCalculatorOwner owner)
		{	_owner = owner;
		}

		/// <summary>
		/// The checks run in this order, and any entity matching none of the four types throws
		/// ZpMainException instead of returning null.
		/// </summary>
		public ActualBaseCalculator CheckGetCalculator(AreaSingleListItem item)
		{	if(item.Entity.Entity is WebArticle) return checkGetArticle();
			if(item.Entity.Entity is WebContainer) return checkGetContainer();
			if(item.Entity.Entity is WebParagraph) return checkGetParagraph();
			if(item.Entity.Entity is WebParagraphColumn) return checkGetColumn();
			throw new ZpMainException();
		}

		private ActualBaseCalculator checkGetArticle()
		{	return _article ?? (_article = new ActualArticleCalculator(_owner));
		}

		private ActualBaseCalculator checkGetContainer()
		{	return _container ?? (_container = new ActualContainerCalculator(_owner));
		}

		private ActualBaseCalculator checkGetParagraph()
		{	return _paragraph ?? (_paragraph = new ActualParagraphCalculator(_owner));
		}

		private ActualBaseCalculator checkGetColumn()
		{	return _column ?? (_column = new ActualColumnCalculator(_owner));
		}
	}
}
