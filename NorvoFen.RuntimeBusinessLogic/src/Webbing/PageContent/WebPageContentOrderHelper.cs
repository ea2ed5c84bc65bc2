/*
 * Numbers containers, paragraphs or columns 0, 1, 2 and so on in list order, and can store each
 * one with its new position. A null sequence counts as empty.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;

	/// <summary>Gives containers, paragraphs or columns the positions of their place in a list.</summary>
	internal static class WebPageContentOrderHelper
	{
		public static void Number<T>(IEnumerable<T> entities)
			where T : WebPageContentEntity
		{
			var position = 0;
			foreach (var entity in entities ?? Enumerable.Empty<T>())
			{
				entity.OrderPosition = position++;
			}
		}

		public static void NumberAndStore<T>(StoreInformation storeInformation, IEnumerable<T> entities)
			where T : WebPageContentEntity
		{
			// Made into a list once, so numbering and storing see the same items; a null
			// storeInformation stores with StoreInformation.All.
			var list = (entities ?? Enumerable.Empty<T>()).ToList();
			Number(list);
			list.ForEach(e => e.Store(storeInformation ?? StoreInformation.All));
		}
	}
}
