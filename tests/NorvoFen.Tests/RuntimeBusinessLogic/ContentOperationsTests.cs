/*
 * Tests of paste and delete operations on the project database, using the base class's project and
 * article helpers. The symlink test pastes a container as a symlink, changes the original article,
 * and propagates the change with EntitySymlinkUpToDateEnsurer. It then deletes the original, which
 * also takes the symlink away. The deletion test predicts the effect of deleting an article,
 * deletes it, and checks that only that article's container is gone.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>What the main window's paste and delete operations (003 Main/ContentOperations) do on the project database.</summary>
	public sealed class ContentOperationsTests : PageContentTestBase
	{
		/// <summary>
		/// Creates a project named "Content" and stores one page "Home", given back through the out
		/// parameter.
		/// </summary>
		private WebProject createProject(out WebPage page)
		{
			var project = createProject("Content");
			page = project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			return project;
		}

		[Fact]
		public void ContainerPastedAsSymlinkFollowsItsOriginalAndGoesWithIt()
		{
			var project = createProject(out var page);
			var article = addArticle(page, "one");
			var original = article.Container;

			// The final true pastes a link to the original rather than a copy, and the original is
			// marked as a link target.
			var symlink = ContainerCloneController.CopyContainerToPage(original, page, StoreInformation.All, true);
			Assert.True(symlink.IsSymlink);
			Assert.Equal(original.ID, symlink.TargetContainerID);
			Assert.True(original.IsTarget);
			Assert.Equal("one", symlink.GetFirstArticle().Values["text"]);

			article.Values["text"] = "two";
			article.Store();
			// The symlink is only brought up to date by this call, after the article is stored. It
			// is then read back by ID so that no cached copy is used.
			new EntitySymlinkUpToDateEnsurer(project).EnsurePossibleSymlinksUpToDate(StoreInformation.All, article);
			Assert.Equal("two", project.ContainerManager.GetContainerByID(symlink.ID).GetFirstArticle().Values["text"]);

			original.Delete();
			// Deleting the original also removes the symlink container that points at it.
			Assert.Null(project.ContainerManager.GetContainerByID(symlink.ID));
		}

		[Fact]
		public void DeletingTheLastArticleTakesItsEmptyContainerAlong()
		{
			var project = createProject(out var page);
			var article = addArticle(page, "one");
			var second = addArticle(page, "two");
			var column = article.ParagraphColumn;
			// Captured before the delete, because the article's container is read by ID once the
			// article is gone.
			var containerID = article.ContainerID;

			// The prediction is made before the delete: this article is the only one in its
			// container, so the container goes with it.
			Assert.Equal(ArticleDeletionEffect.DeleteContainer, ArticleDeletionController.CalcResultOnFutureDeletion(article).What);
			article.Delete();
			Assert.True(ParagraphColumnDeletionController.CheckDeleteEmptyColumn(column));
			Assert.Null(project.ContainerManager.GetContainerByID(containerID));
			// The second article's container stays, so each added article had its own container.
			Assert.NotNull(project.ContainerManager.GetContainerByID(second.ContainerID));
		}
	}
}
