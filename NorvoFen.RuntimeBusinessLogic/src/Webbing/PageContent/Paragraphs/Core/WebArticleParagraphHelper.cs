namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

	/// <summary>Keeps the positions of the paragraphs of a container in the order of a list.</summary>
	public static class WebArticleParagraphHelper
	{
		/// <summary>Numbers the paragraphs by their place in the list (the new one added at the end when missing) and stores them all.</summary>
		public static void EnsureParagraphsOrderPositionForNewParagraph(StoreInformation storeInformation, IList<WebParagraph> paragraphs, WebParagraph newParagraph)
		{
			paragraphs = paragraphs ?? new List<WebParagraph>();
			if (newParagraph != null && !paragraphs.Contains(newParagraph))
			{
				paragraphs.Add(newParagraph);
			}

			EnsureParagraphsOrderPositionForNewParagraphs(storeInformation, paragraphs);
		}

		/// <summary>Numbers the paragraphs by their place in the list and stores them all.</summary>
		public static void EnsureParagraphsOrderPositionForNewParagraphs(StoreInformation storeInformation, IEnumerable<WebParagraph> paragraphs)
		{
			WebPageContentOrderHelper.NumberAndStore(storeInformation, paragraphs);
		}
	}
}
