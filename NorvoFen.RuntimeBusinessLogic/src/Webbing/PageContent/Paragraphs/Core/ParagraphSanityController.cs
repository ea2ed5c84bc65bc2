namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;

	/// <summary>
	/// Keeps the hierarchy container - paragraph - column - article of a page consistent: a paragraph
	/// whose container is gone is deleted; the columns and articles inside take the page, area and
	/// container (and paragraph) of what holds them.
	/// </summary>
	public static class ParagraphSanityController
	{
		/// <summary>True when anything was changed or deleted.</summary>
		public static bool EnsureHierachy(StoreInformation storeInformation, WebContainer container)
		{
			if (container == null || container.ID <= 0)
			{
				return false;
			}

			var changed = false;
			foreach (var paragraph in container.Paragraphs)
			{
				if (takePlace(paragraph, container.PageID, container.AreaName))
				{
					paragraph.Store();
					changed = true;
				}

				if (EnsureHierachy(storeInformation, paragraph)) changed = true;
			}

			return changed;
		}

		/// <summary>True when anything was changed or deleted.</summary>
		public static bool EnsureHierachy(StoreInformation storeInformation, WebParagraph paragraph)
		{
			if (paragraph == null || paragraph.ID <= 0)
			{
				return false;
			}

			if (paragraph.ContainerID > 0 && paragraph.Container == null)
			{
				paragraph.Delete();
				return true;
			}

			var changed = false;
			foreach (var column in paragraph.Columns)
			{
				storeInformation?.Cancelable?.CheckThrowCancel();

				if (takePlace(column, paragraph.PageID, paragraph.AreaName) || column.ContainerID != paragraph.ContainerID)
				{
					column.ContainerID = paragraph.ContainerID;
					column.Store();
					changed = true;
				}

				foreach (var article in column.GetArticles())
				{
					if (article.PageID != paragraph.PageID || article.AreaName != paragraph.AreaName ||
					    article.ContainerID != paragraph.ContainerID || article.ParagraphID != paragraph.ID)
					{
						article.PageID = paragraph.PageID;
						article.AreaName = paragraph.AreaName;
						article.ContainerID = paragraph.ContainerID;
						article.ParagraphID = paragraph.ID;
						article.Store(storeInformation);
						changed = true;
					}
				}
			}

			return changed;
		}

		private static bool takePlace(WebPageContentEntity entity, int pageID, string areaName)
		{
			if (entity.PageID == pageID && entity.AreaName == areaName)
			{
				return false;
			}

			entity.PageID = pageID;
			entity.AreaName = areaName;
			return true;
		}
	}
}
