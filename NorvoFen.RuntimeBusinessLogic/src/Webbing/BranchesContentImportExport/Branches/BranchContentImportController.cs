// How the pages of a content file are read (no file of the product shows the format; this is
// the plainest reading its caller, the shop filling, implies): the "articleGroup" node holds
// "pages/page" nodes; each "page" node has the attributes ObjectID, Name, Title, Description and
// FileName (the WebPage properties of those names) and may hold "page" nodes for its child pages.
// Top-level pages go below the project's first project folder, after its last page.
namespace NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Compression;
	using System.Linq;
	using System.Xml;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBase.Files;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Header;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>What a branch (content that <see cref="BranchContentExportController"/> wrote) brings into which project.</summary>
	public sealed class BranchContentImportInformation
	{
		/// <summary>The branch: its archive, its folder or the description file in that folder.</summary>
		public ZlpFileOrDirectoryInfo SourcePath { get; set; }

		public WebProject WebProject { get; set; }

		/// <summary>
		/// With <see cref="BranchContentImportController.Import"/>: every page of the project (with its
		/// child pages, articles, containers, paragraphs and columns) is deleted before the branch's
		/// pages come in. <see cref="BranchContentImportController.ImportLogoOnly"/> clears nothing.
		/// </summary>
		public bool ClearAllBefore { get; set; }

		public HeaderArticleImageScalingInformation HeaderArticleImageScalingInformation { get; set; }
	}

	/// <summary>Brings content (an "articleGroup" node of a content file, or a branch) into a project.</summary>
	public static class BranchContentImportController
	{
		/// <summary>
		/// Brings the pages of the branch (with their child pages and content) into the project:
		/// the pages of the branch's n-th project folder go below the project's n-th one (its first
		/// when it has fewer), after its last page, and are marked to be built. The branch's images
		/// and files that the project lacks come with them (<see cref="importAssets"/>).
		/// </summary>
		public static void Import(BranchContentImportInformation information)
		{
			var project = information.WebProject;
			using (var branch = new OpenedBranch(information.SourcePath, project.Context))
			{
				if (information.ClearAllBefore)
				{
					foreach (var folder in project.PageManager.GetAllProjectFolders())
					{
						foreach (var page in project.PageManager.GetPageChildPages(folder))
						{
							page.Delete();
						}
					}
				}

				importAssets(branch.Project, project);

				var folders = project.PageManager.GetAllProjectFolders();
				var branchFolders = branch.Project.PageManager.GetAllProjectFolders();
				for (var i = 0; i < branchFolders.Count && folders.Count > 0; i++)
				{
					var folder = folders[i < folders.Count ? i : 0];
					foreach (var source in branch.Project.PageManager.GetPageChildPages(branchFolders[i]))
					{
						var page = new WebPage(project.PageManager) { OrderPosition = project.PageManager.GetMaxChildPosition(folder) + 1 };
						page.CopyAndStoreDeepFrom(source, folder, StoreInformation.All);
						page.RecalculateFolders(true, true, StoreInformation.All);
					}
				}
			}

			LogCentral.Current.Info($@"Branch '{information.SourcePath}' imported into project '{project.BaseFolderPath}'.");
		}

		/// <summary>
		/// Makes the branch's logo (<see cref="BranchContentLogo"/>) the project's logo; a branch
		/// without a logo, or a project whose layout has no logo or whose variant the user may not
		/// change, keeps the logo it has.
		/// </summary>
		public static void ImportLogoOnly(BranchContentImportInformation information)
		{
			using (var branch = new OpenedBranch(information.SourcePath, information.WebProject.Context))
			{
				var logo = BranchContentLogo.FindInBranch(branch.Folder);
				if (logo == null || !BranchContentLogo.SetLogo(information.WebProject, logo))
				{
					LogCentral.Current.Info($@"No logo taken from branch '{information.SourcePath}'.");
				}
			}
		}

		/// <summary>
		/// Creates the pages of <paramref name="articleGroup"/> (not its assets) in the project. With
		/// <paramref name="skipExistingPages"/> a page whose ObjectID the project already has is not
		/// made again (its child pages are looked at below it); else it is made as a new page with a
		/// new ObjectID.
		/// </summary>
		public static void ImportPagesOnly(WebProject project, XmlNode articleGroup, bool skipExistingPages)
		{
			var pages = articleGroup?.SelectNodes(@"pages/page");
			if (pages == null)
			{
				return;
			}

			var projectFolder = project.PageManager.GetFirstProjectFolder();
			foreach (XmlNode node in pages)
			{
				importPage(project, projectFolder, node, skipExistingPages);
			}
		}

		private static void importPage(WebProject project, WebPage parentPage, XmlNode node, bool skipExistingPages)
		{
			var objectID = attribute(node, @"ObjectID");
			var existing = string.IsNullOrEmpty(objectID) ? null : project.PageManager.GetPageByObjectID(objectID);

			var page = existing;
			if (existing == null || !skipExistingPages)
			{
				page = WebPageManager.FactorNewPage(parentPage);
				page.ObjectID = existing == null ? objectID : null;
				page.Name = attribute(node, @"Name");
				page.Title = attribute(node, @"Title");
				page.Description = attribute(node, @"Description");
				page.FileName = attribute(node, @"FileName");
				page.OrderPosition = project.PageManager.GetMaxChildPosition(parentPage) + 1;
				page.Store();

				new WebPageNewArticleController(project).AddDefaultArticleToPage(StoreInformation.All, page);
			}

			foreach (XmlNode child in node.SelectNodes(@"page"))
			{
				importPage(project, page, child, skipExistingPages);
			}
		}

		/// <summary>
		/// Copies the branch's images and files whose ObjectID the project does not have, keeping
		/// that ObjectID (by which the articles name them), into the project's category of the same
		/// type and name (made when missing).
		/// </summary>
		private static void importAssets(WebProject branch, WebProject project)
		{
			var categories = new Dictionary<int, int>();
			foreach (var category in branch.AssetManager.GetAllAssetCategories())
			{
				var same = project.AssetManager.GetAssetCategoriesByType(category.Type).FirstOrDefault(c => c.Name == category.Name);
				if (same == null)
				{
					same = new WebAssetCategory(project) { Type = category.Type, Name = category.Name };
					same.Store();
				}

				categories[category.ID] = same.ID;
			}

			foreach (var image in branch.AssetManager.GetAllImageAssets().Where(a => project.AssetManager.GetAssetByObjectID(a.ObjectID) == null))
			{
				storeCopy(image, WebImageAssetImportController.Import(image, null, project, categories, StoreInformation.All));
			}

			foreach (var file in branch.AssetManager.GetAllFileAssets().Where(a => project.AssetManager.GetAssetByObjectID(a.ObjectID) == null))
			{
				storeCopy(file, new WebFileAssetController(file).ImportFileAssetToOtherWebProject(null, project, categories, StoreInformation.All));
			}
		}

		private static void storeCopy(WebAsset source, WebAsset copy)
		{
			copy.ObjectID = source.ObjectID;
			copy.Store();
		}

		private static string attribute(XmlNode node, string name)
		{
			return node.Attributes?[name]?.Value;
		}

		/// <summary>
		/// A branch, unpacked (or copied) into a temporary folder, its database brought to the
		/// current schema and opened; the folder goes when it is disposed.
		/// </summary>
		private sealed class OpenedBranch : IDisposable
		{
			public OpenedBranch(ZlpFileOrDirectoryInfo sourcePath, WebProjectContext context)
			{
				Folder = new ZlpDirectoryInfo(Path.Combine(Path.GetTempPath(), @"branch-" + Guid.NewGuid().ToString(@"N")));
				if (sourcePath.IsFile && string.Equals(sourcePath.File.Extension, BranchContentExportInformation.SingleFileExtension, StringComparison.OrdinalIgnoreCase))
				{
					ZipFile.ExtractToDirectory(sourcePath.FullName, Folder.FullName);
				}
				else
				{
					ProducerFileHelper.CopyFolderTree(sourcePath.EffectiveDirectory, Folder);
				}

				if (!WebProject.GetDatabaseFilePath(Folder).Exists)
				{
					Dispose();
					throw new WebProjectException($@"„{sourcePath}“ holds no exported content.");
				}

				var upgrade = WebProjectUpgradeController.UpgradeDatabase(Folder.FullName);
				if (upgrade.Exceptions.Count > 0)
				{
					Dispose();
					throw upgrade.Exceptions.First();
				}

				Project = new WebProject(context ?? new WebProjectContext(), ReadOnlyMode.IgnoreReadOnly);
				Project.Events.CheckOpen.Add((s, e) => e.Success = true, true);
				Project.Load(new ZlpFileOrDirectoryInfo(Folder));
			}

			public ZlpDirectoryInfo Folder { get; }

			public WebProject Project { get; private set; }

			public void Dispose()
			{
				if (Project != null)
				{
					WebProjectCloseAndOpenController.FullyCloseWebProject(Project);
					Project = null;
				}

				if (Folder.Exists)
				{
					Folder.Delete(true);
				}
			}
		}
	}
}
