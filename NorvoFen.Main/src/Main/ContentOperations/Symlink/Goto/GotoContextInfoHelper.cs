/*
 * Resolves a symlink element, given by ID and node type, to the element it points at. Each case
 * loads the symlink element, then loads its target by the stored target ID and fills the target's
 * ancestors from the target itself. When the symlink element is missing, the target fields stay
 * null and TargetContextID is 0.
 */
using System;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ContentOperations.Symlink.Goto
{
	internal static class GotoContextInfoHelper
	{
		public static SymlinkGotoInformation ExpandContextInfo(int symlinkContextID, AreaNodeType symlinkContext)
		{
			var project = NorvoFen.Main.AppHost.MainHost.Instance.Project;

			var result = new SymlinkGotoInformation { SymlinkContextID = symlinkContextID, SymlinkContext = symlinkContext };
			switch (symlinkContext)
			{
				case AreaNodeType.Container:
					var containerByID = project.ContainerManager.GetContainerByID(symlinkContextID);
					// Two lookups: the first finds the symlink container, the second finds the
					// container it targets. Example: container 5 targeting 9 gives TargetContainer
					// 9 and TargetContextID 9.
					result.TargetContainer = containerByID == null ? null : project.ContainerManager.GetContainerByID(containerByID.TargetContainerID);
					result.TargetContextID = containerByID?.TargetContainerID ?? 0;
					break;
				case AreaNodeType.Paragraph:
					var paragraphByID = project.ParagraphManager.GetParagraphByID(symlinkContextID);
					result.TargetParagraph = paragraphByID == null ? null : project.ParagraphManager.GetParagraphByID(paragraphByID.TargetParagraphID);
					// Only the container is filled above a target paragraph; column and article
					// stay null.
					result.TargetContainer = result.TargetParagraph?.Container;
					result.TargetContextID = paragraphByID?.TargetParagraphID ?? 0;
					break;
				case AreaNodeType.Column:
					var columnByID = project.ParagraphColumnManager.GetParagraphColumnByID(symlinkContextID);
					result.TargetColumn = columnByID == null ? null : project.ParagraphColumnManager.GetParagraphColumnByID(columnByID.TargetParagraphColumnID);
					// The paragraph and container come from the target column, not from the
					// symlink column.
					result.TargetParagraph = result.TargetColumn?.Paragraph;
					result.TargetContainer = result.TargetColumn?.Container;
					result.TargetContextID = columnByID?.TargetParagraphColumnID ?? 0;
					break;
				case AreaNodeType.Article:
					var articleByID = project.ArticleManager.GetArticleByID(symlinkContextID);
					result.TargetArticle = articleByID == null ? null : project.ArticleManager.GetArticleByID(articleByID.TargetArticleID);
					// An article target fills all three ancestor levels.
					result.TargetColumn = result.TargetArticle?.ParagraphColumn;
					result.TargetParagraph = result.TargetArticle?.Paragraph;
					result.TargetContainer = result.TargetArticle?.Container;
					result.TargetContextID = articleByID?.TargetArticleID ?? 0;
					break;
				default:
					// Node types other than these four are rejected.
					throw new ArgumentOutOfRangeException(nameof(symlinkContext), symlinkContext, null);
			}
			return result;
		}
	}
}
