using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Project.Import;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
using Xunit;

namespace NorvoFen.Tests.MainProgram
{
	/// <summary>
	/// The content export (Extras → Designer → "Inhalte exportieren") of the open project, and the import of another website
	/// as a new project folder.
	/// </summary>
	public sealed partial class StylesAndToolsTests
	{
		[Fact]
		public void ContentExportShowsItsButtonsWritesItsZipAndOpensItsFolder()
		{
			var folder = Path.Combine(_folder, "export");
			Directory.CreateDirectory(folder);
			_project.SettingsDynamic.PersistValue("ExportContentForm.DestinationFolder", folder);
			var buttonsShown = false;
			EventHandler idle = null;
			idle = (s, e) =>
			{
				var form = Application.OpenForms.OfType<ExportContentForm>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				Application.Idle -= idle;
				var buttons = new[] { "buttonOK", "buttonCancel" }.Select(name => (MySimpleButton)field(form, name)).ToList();
				buttonsShown = buttons.All(b => b.Parent.ClientRectangle.Contains(b.Bounds));
				buttons[0].PerformClick();
			};
			Application.Idle += idle;

			// The user keeps the name and the single ZIP file, clicks "Exportieren", and the desktop opens the folder.
			var export = typeof(MainHost).Assembly.GetType("NorvoFen.Main.Project.Import.ExportContentController").GetMethod("Export");
			var opened = BuildPublishTests.OpenedByTheDesktop(() => export.Invoke(null, new object[] { null }));

			Assert.True(buttonsShown);
			Assert.Single(Directory.GetFiles(folder, "*.zip"));
			Assert.Equal(folder, opened);
		}

		[Fact]
		public void TheWidgetGroupExportListsTwoArticlesOfOneColumnUnderThatColumn()
		{
			// A row with two columns on the page: two articles in the first column, one in the second.
			var page = _project.PageManager.FactorNewPage();
			page.Name = "Startseite";
			page.Store();
			var first = storeBlock(page, 0);
			var second = new NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core.WebParagraphColumn(_project) { AreaName = "Content", Page = page, ContainerID = first.ContainerID, ParagraphID = first.ParagraphID, OrderPosition = 1 };
			second.Store();
			var column = new[] { first, first, second };
			for (var i = 0; i < column.Length; i++)
			{
				new NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core.WebArticle(page) { AreaName = "Content", StyleName = "Text", Name = "Text " + i, IsActive = true, OrderPosition = i, ContainerID = column[i].ContainerID, ParagraphID = column[i].ParagraphID, ParagraphColumnID = column[i].ID }.Store();
			}

			// The first page of the widget group export wizard lists the page's area "Content".
			var type = typeof(MainHost).Assembly.GetType("NorvoFen.Main.PageContent.Articles.Grouping.ExportArticleGroupWelcomeWizardContentControl");
			using (var control = (Control)Activator.CreateInstance(type))
			{
				type.GetMethod("Initialize").Invoke(control, new object[] { page });
				type.GetMethod("InitiallyFillLists").Invoke(control, null);
				var grid = (DevExpress.XtraGrid.GridControl)field(control, "articlesGridControl");
				var columns = ((System.Collections.IEnumerable)grid.DataSource).Cast<object>().Select(r => (string)r.GetType().GetProperty("Column").GetValue(r)).ToList();
				Assert.Equal(new[] { "Spalte 01", "Spalte 01", "Spalte 02" }, columns);
			}
		}

		[Fact]
		public void AProjectImportedAsAProjectFolderBringsItsPageAttributesAndKeepsTheProjectsOwn()
		{
			// The open website's own page attribute.
			var ownPage = _project.PageManager.FactorNewPage();
			ownPage.Name = "Shop";
			ownPage.Store();
			var own = new WebAttribute(ownPage) { Name = "shop_color", Value = "red" };
			own.Store();

			// Another website, made like the open one, whose page holds an attribute, imported as a project folder.
			importAnotherWebsiteAsProjectFolder(source =>
			{
				var sourcePage = source.PageManager.FactorNewPage();
				sourcePage.Name = "Team";
				sourcePage.ObjectID = "team";
				sourcePage.IsActive = true;
				sourcePage.IsVisible = true;
				sourcePage.Store();
				new WebAttribute(sourcePage) { Name = "team_color", Value = "blue" }.Store();
			});

			Assert.Equal("red", _project.AttributeManager.GetAttributeByID(own.ID).Value);
			var imported = _project.PageManager.GetPageByObjectID("other$team");
			Assert.Equal("blue", _project.AttributeManager.GetAttributeByName(imported, "team_color")?.Value);
		}

		[Fact]
		public void AProjectImportedAsAProjectFolderKeepsItsPagesLinkToItsAlbum()
		{
			// Another website with ten albums and then the one its page links to, which is imported first, so that its new ID is another album's old ID.
			importAnotherWebsiteAsProjectFolder(source =>
			{
				foreach (var i in Enumerable.Range(0, 10))
				{
					new WebAssetCategory(source) { Type = AssetType.Image, Name = "Galerie " + i }.Store();
				}
				var album = new WebAssetCategory(source) { Type = AssetType.Image, Name = "Album" };
				album.Store();
				var sourcePage = source.PageManager.FactorNewPage();
				sourcePage.Name = "Team";
				sourcePage.ObjectID = "team";
				sourcePage.IsActive = true;
				sourcePage.IsVisible = true;
				sourcePage.TargetUrl = "oid://assetcategory/" + album.ID;
				sourcePage.Store();
			});

			// The page sits below the new project folder, and its link leads to the album's new ID.
			var folder = _project.PageManager.GetAllProjectFolders().Single(f => f.ObjectID == "other");
			Assert.Equal(new[] { "other$team" }, _project.PageManager.GetPageChildPages(folder).Select(p => p.ObjectID));
			var importedAlbum = _project.AssetManager.GetAllAssetCategories().Single(c => c.Name == "(other)_Album");
			Assert.Equal("oid://assetcategory/" + importedAlbum.ID, _project.PageManager.GetPageByObjectID("other$team").TargetUrl);
		}

		/// <summary>Another website, made like the open one and filled by <paramref name="fill"/>, imported by the page
		/// tree's "Vorhandene Website als neuen Projektordner importieren" with the prefix "other".</summary>
		private void importAnotherWebsiteAsProjectFolder(Action<WebProject> fill)
		{
			var sourcePath = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Other " + Guid.NewGuid().ToString("N"), GlobalFolderEnvironment = MainHost.Instance })
				.ProjectFileOrFolderPath;
			var source = new WebProject(new WebProjectContext());
			source.Load(sourcePath);
			var sourceFolder = source.BaseFolderPath.FullName;
			fill(source);
			source.Close();

			try
			{
				var controller = Activator.CreateInstance(typeof(MainHost).Assembly.GetType("NorvoFen.Main.Project.Import.WebProjectImportController"), true);
				controller.GetType().GetMethod("DoImport").Invoke(controller, new object[] { _project, sourcePath.FullName, "other", null });
			}
			finally
			{
				Directory.Delete(sourceFolder, true);
			}
		}
	}
}
