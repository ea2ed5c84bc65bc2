/*
 * Describes a content element for display, given its ID and node type. It loads the element
 * itself, not its target, and fills its ancestors and page from it. It then finds the original:
 * when the element is a symlink, the original is its target and the page is the target's page;
 * otherwise the original is the element itself. Missing elements give null objects and 0 IDs.
 */
using System;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ContentOperations.Symlink.Show
{
	internal static class ShowContextInfoHelper
	{
		public static SymlinkShowInformation ExpandContextInfo(int symlinkContextID, AreaNodeType symlinkContext)
		{
			var project = NorvoFen.Main.AppHost.MainHost.Instance.Project;

			// Project, Context and ContextID are set first; each case writes ContextID again with
			// the same value.
			var result = new SymlinkShowInformation { Project = project, ContextID = symlinkContextID, Context = symlinkContext };
			switch (symlinkContext)
			{
				case AreaNodeType.Container:
					result.Container = project.ContainerManager.GetContainerByID(symlinkContextID);
					result.Page = result.Container?.Page;
					result.ContextID = symlinkContextID;
					result.OriginalElementType = SymlinkElementType.Container;
					// Entity is the loaded element itself, so it is null when the lookup fails.
					result.Entity = result.Container;
					// A missing container counts as not a symlink, so the else branch yields 0 for
					// both IDs.
					if (result.Container?.IsSymlink ?? false)
					{
						result.OriginalElementID = result.Container.TargetContainerID;
						// Example: container 5 links to 9, which is on page 3, giving
						// OriginalElementID 9 and OriginalPageID 3. If container 9 is missing, the
						// result is 9 and 0.
						result.OriginalPageID = project.ContainerManager.GetContainerByID(result.Container.TargetContainerID)?.PageID ?? 0;
					}
					else
					{
						result.OriginalElementID = result.Container?.ID ?? 0;
						result.OriginalPageID = result.Container?.PageID ?? 0;
					}
					break;
				case AreaNodeType.Paragraph:
					result.Paragraph = project.ParagraphManager.GetParagraphByID(symlinkContextID);
					result.Container = result.Paragraph?.Container;
					result.Page = result.Paragraph?.Page;
					result.ContextID = symlinkContextID;
					result.OriginalElementType = SymlinkElementType.Paragraph;
					result.Entity = result.Paragraph;
					// Same pattern as containers, with paragraph IDs and the paragraph manager.
					if (result.Paragraph?.IsSymlink ?? false)
					{
						result.OriginalElementID = result.Paragraph.TargetParagraphID;
						result.OriginalPageID = project.ParagraphManager.GetParagraphByID(result.Paragraph.TargetParagraphID)?.PageID ?? 0;
					}
					else
					{
						result.OriginalElementID = result.Paragraph?.ID ?? 0;
						result.OriginalPageID = result.Paragraph?.PageID ?? 0;
					}
					break;
				case AreaNodeType.Column:
					result.Column = project.ParagraphColumnManager.GetParagraphColumnByID(symlinkContextID);
					result.Paragraph = result.Column?.Paragraph;
					result.Container = result.Column?.Container;
					result.Page = result.Column?.Page;
					result.ContextID = symlinkContextID;
					result.OriginalElementType = SymlinkElementType.ParagraphColumn;
					result.Entity = result.Column;
					// Same pattern at column level; the lookup goes through the paragraph column
					// manager.
					if (result.Column?.IsSymlink ?? false)
					{
						result.OriginalElementID = result.Column.TargetParagraphColumnID;
						result.OriginalPageID = project.ParagraphColumnManager.GetParagraphColumnByID(result.Column.TargetParagraphColumnID)?.PageID ?? 0;
					}
					else
					{
						result.OriginalElementID = result.Column?.ID ?? 0;
						result.OriginalPageID = result.Column?.PageID ?? 0;
					}
					break;
				case AreaNodeType.Article:
					result.Article = project.ArticleManager.GetArticleByID(symlinkContextID);
					result.Column = result.Article?.ParagraphColumn;
					result.Paragraph = result.Article?.Paragraph;
					result.Container = result.Article?.Container;
					result.Page = result.Article?.Page;
					result.ContextID = symlinkContextID;
					result.OriginalElementType = SymlinkElementType.Article;
					result.Entity = result.Article;
					// Same pattern at article level; an article fills every ancestor field above
					// it.
					if (result.Article?.IsSymlink ?? false)
					{
						result.OriginalElementID = result.Article.TargetArticleID;
						result.OriginalPageID = project.ArticleManager.GetArticleByID(result.Article.TargetArticleID)?.PageID ?? 0;
					}
					else
					{
						result.OriginalElementID = result.Article?.ID ?? 0;
						result.OriginalPageID = result.Article?.PageID ?? 0;
					}
					break;
				default:
					// Node types other than these four are rejected.
					throw new ArgumentOutOfRangeException(nameof(symlinkContext), symlinkContext, null);
			}
			return result;
		}
	}
}
