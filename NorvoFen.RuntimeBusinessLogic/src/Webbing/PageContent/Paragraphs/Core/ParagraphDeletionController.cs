namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>What deleting a paragraph takes with it.</summary>
	public enum ParagraphDeletionEffect
	{
		/// <summary>Only the paragraph goes; its container keeps other paragraphs.</summary>
		RemoveAssigment,

		/// <summary>The paragraph is the last of its container, which is left empty.</summary>
		Delete
	}

	public sealed class ParagraphDeletionResult
	{
		public ParagraphDeletionEffect What { get; set; }
	}

	/// <summary>Deletes paragraphs, and containers, paragraphs and columns that are left empty.</summary>
	public static class ParagraphDeletionController
	{
		public static ParagraphDeletionResult CalcResultOnFutureDeletion(WebParagraph paragraph)
		{
			var container = paragraph.Container;
			return new ParagraphDeletionResult
			{
				What = container != null && container.Paragraphs.Any(p => p.ID != paragraph.ID)
					? ParagraphDeletionEffect.RemoveAssigment
					: ParagraphDeletionEffect.Delete
			};
		}

		/// <summary>Deletes the paragraph when it has no columns, then its container when that is left empty; true when it was deleted.</summary>
		public static bool CheckDeleteEmptyParagraph(WebParagraph paragraph)
		{
			if (paragraph == null || paragraph.ID <= 0 || paragraph.Columns.Count > 0)
			{
				return false;
			}

			var container = paragraph.Container;
			paragraph.Delete();
			CheckDeleteEmptyContainer(container);
			return true;
		}

		/// <summary>Deletes the container when it has no paragraphs; true when it was deleted.</summary>
		public static bool CheckDeleteEmptyContainer(WebContainer container)
		{
			return ContainerDeletionController.CheckDeleteEmptyContainer(container);
		}

		/// <summary>Does <see cref="DeleteEmptyContainersAndParagraphsAndColumns"/> for every page of the project.</summary>
		public static void DeleteAllEmptyContainersAndParagraphsAndColumns(WebProject project)
		{
			foreach (var page in project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All))
			{
				DeleteEmptyContainersAndParagraphsAndColumns(page);
			}
		}

		/// <summary>Deletes the columns without articles of the page, then the paragraphs without columns, then the containers without paragraphs.</summary>
		public static void DeleteEmptyContainersAndParagraphsAndColumns(WebPage page)
		{
			if (page == null || page.ID <= 0)
			{
				return;
			}

			var project = page.WebProject;
			var parameters = new Dictionary<string, object> { { @"@PageID", page.ID } };
			foreach (var column in WebPageContentEntity.ReadWhere(project, @"ParagraphColumn", @"[PageID]=@PageID", parameters,
				         () => new WebParagraphColumn(project)))
			{
				if (column.GetArticles().Count == 0)
				{
					column.Delete();
				}
			}

			foreach (var paragraph in project.ParagraphManager.GetParagraphsForPage(page.ID))
			{
				if (paragraph.Columns.Count == 0)
				{
					paragraph.Delete();
				}
			}

			foreach (var container in WebPageContentEntity.ReadWhere(project, @"Container", @"[PageID]=@PageID", parameters,
				         () => new WebContainer(project)))
			{
				CheckDeleteEmptyContainer(container);
			}
		}
	}
}
