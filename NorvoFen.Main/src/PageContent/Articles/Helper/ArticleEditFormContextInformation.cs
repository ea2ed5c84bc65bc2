/*
 * Carries the container, paragraph and paragraph column an article is about to be placed under. An
 * extension reports whether any of those parents is a symlink or a target, explicitly or
 * implicitly, so the edit dialog can flag symlinked content.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core;

namespace NorvoFen.Main.PageContent.Articles.Helper
{
	public sealed class ArticleEditFormContextInformation
	{
		public WebContainer FutureParentContainer { get; set; }

		public WebParagraph FutureParentParagraph { get; set; }

		public WebParagraphColumn FutureParentParagraphColumn { get; set; }
	}

	public static class ArticleEditFormContextInformationExtensions
	{
		public static bool IsInsideSymlinkParent(this ArticleEditFormContextInformation info)
		{
			// A missing context, or one with all three parents null, counts as not inside a
			// symlink.
			if (info == null)
				return false;

			if (info.FutureParentContainer == null && info.FutureParentParagraph == null && info.FutureParentParagraphColumn == null)
				return false;

			// Parents are checked in the order container, paragraph, column, and the first that is
			// a symlink, target, implicit symlink or implicit target returns true. Example: a
			// plain container with a paragraph that is a target gives true.
			if (info.FutureParentContainer != null &&
			    (info.FutureParentContainer.IsSymlink || info.FutureParentContainer.IsTarget || info.FutureParentContainer.IsImplicitSymlink() || info.FutureParentContainer.IsImplicitTarget()))
				return true;

			if (info.FutureParentParagraph != null &&
			    (info.FutureParentParagraph.IsSymlink || info.FutureParentParagraph.IsTarget || info.FutureParentParagraph.IsImplicitSymlink() || info.FutureParentParagraph.IsImplicitTarget()))
				return true;

			if (info.FutureParentParagraphColumn != null &&
			    (info.FutureParentParagraphColumn.IsTarget || info.FutureParentParagraphColumn.IsSymlink || info.FutureParentParagraphColumn.IsImplicitSymlink() ||
			     info.FutureParentParagraphColumn.IsImplicitTarget()))
				return true;

			return false;
		}
	}
}
