/*
 * Exercises layouts, variants and article styles through real folders under a temporary directory.
 * The class itself serves as the global folder environment, so global layouts and widgets land
 * there and are deleted in Dispose. Helpers create a project with the creation controller and
 * reopen it with a layout locator, or copy the shipped default layout into the global layouts
 * folder under a new name. Tests store settings, configurations and styles to disk and check what
 * a reopened project, layout or style reads back. They also cover widget selection per area,
 * notice of web font changes, and parsing of style defaults and font sizes.
 */
namespace NorvoFen.Tests.Layouts
{
	using System;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Usage;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Locator;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>Layouts, variants and article styles kept in folders, as a project finds and uses them.</summary>
	public sealed class LayoutStoreTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own folder.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "layout-tests-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Built anew on each access, but always over the same root, so the helpers and every
		/// project see the same global folders.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			// Deletes recursively; the check covers tests that never wrote anything there.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		private WebProject openNewProject()
		{
			// The creation controller writes the project to disk with this class as its global
			// environment; only the resulting path is kept, and open loads it.
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Site", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			return open(path);
		}

		private WebProject open(ZlpFileOrDirectoryInfo path)
		{
			// As 003's MainHost.NewWebProject sets up the context of a project.
			var project = new WebProject(new WebProjectContext { GlobalFolderEnvironment = this });
			// Set on the context before Load, in the same order for new and reopened projects.
			project.Context.LayoutAndVariantLocator = new DefaultLayoutAndVariantLocator(project);
			project.Load(path);
			return project;
		}

		/// <summary>A copy of the shipped layout in the user's layouts folder, under another name.</summary>
		private ZlpDirectoryInfo copyDefaultLayoutToGlobal(string name)
		{
			// GetDefaultLayout(null) yields the shipped layout, whose folder is the copy source.
			var source = LayoutController.GetDefaultLayout(null).BaseFolderPath.FullName;
			var target = Path.Combine(FolderStorageManager.GlobalLayoutsFolder.FullName, name);
			foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
			{
				// Substring strips the source prefix to get the relative path: source /s and file
				// /s/variants/Standard/x.json give variants/Standard/x.json under the target. Only
				// files are copied, so empty source folders are not recreated.
				var copy = Path.Combine(target, file.Substring(source.Length).TrimStart(Path.DirectorySeparatorChar));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}

			return new ZlpDirectoryInfo(target);
		}

		[Fact]
		public void NewProjectGetsTheShippedDefaultLayout()
		{
			var project = openNewProject();

			// A new project names no layout, yet GetLayout(false) falls back to the shipped one in
			// product scope.
			Assert.False(project.SettingsLayout.IsLayoutDefined);
			var layout = project.GetLayout(false);
			Assert.Equal(FolderScope.Product, layout.Scope);
			Assert.Equal("Standard", layout.Name);
			Assert.Equal("Standard", project.GetVariant(true).Name);

			// As 003's area lists (RightAreaSection/Combined) show the areas of a page's template.
			var page = project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			var template = PageTemplateFileManager.GetPageTemplateInfo(page);
			Assert.True(template.GetIsDefault());
			// Area names are internal names; UserReadableName gives the shown name.
			Assert.Equal(new[] { "Content", "Sidebar" }, template.AreaInfos.Select(a => a.Name));
			Assert.Equal("Inhalt", template.AreaInfos[0].UserReadableName);
			project.Close();
		}

		[Fact]
		public void ProjectFindsTheLayoutVariantAndStylesItNamesAfterReopening()
		{
			var layoutFolder = copyDefaultLayoutToGlobal("Blue");
			// The variant's folder is Dark, but the name stored in it is Dunkel; GetVariant below
			// returns the stored name.
			new LayoutVariant(layoutFolder.CombineDirectory("variants").CombineDirectory("Dark")).Store("Dunkel");
			var project = openNewProject();
			// Kept before Close, as reopening needs only the folder path.
			var path = new ZlpFileOrDirectoryInfo(project.BaseFolderPath);

			// As 003's layout designer (LayoutDesignerLayoutAndVariantSelectController) applies its choice.
			project.SettingsLayout.LayoutFolderName = "Blue";
			project.SettingsLayout.VariantFolderName = "Dark";
			// Store writes the choice to the project so that the reopened project reads it back.
			project.SettingsLayout.Store();
			project.Close();

			project = open(path);
			var layout = project.GetLayout(false);
			Assert.Equal(FolderScope.Global, layout.Scope);
			Assert.Equal(layoutFolder.FullName, layout.BaseFolderPath.FullName);
			Assert.Equal("Dunkel", project.GetVariant(true).Name);
			// Standard comes from the copied shipped layout and Dark from the Store above; both
			// are listed by folder name, in this order.
			Assert.Equal(new[] { "Dark", "Standard" }, new ScopedVariantReadController(null).ReadAllVariants(layout).Select(v => v.FolderName));

			// An article of the layout's style "Text", with the item templates its editor offers.
			var article = new WebArticle(project) { StyleName = "text" };
			var style = article.GetStyle();
			Assert.Equal(FolderScope.GlobalLayout, style.LoadedFromScope);
			Assert.Equal("Text", style.FieldDefinitions.Single().Name);
			// The item template manager searches the project's folder scopes, which reach the
			// copied global layout.
			var names = new ItemTemplateManager(new ScopedTemplateContentReadController(project.Context.GetFolderScopeSearchContext(project)))
				.GetItemTemplateNames("Text", false);
			Assert.Equal(new[] { "standard" }, names.Select(n => n.InternalName));
			project.Close();
		}

		[Fact]
		public void LayoutAndStyleStoredToFoldersReadBack()
		{
			// A layout over a bare folder, outside any project: StoreConfiguration writes there,
			// and a second Layout over the same folder reads it.
			var layout = new Layout(new ZlpDirectoryInfo(Path.Combine(_folder, "Mine")));
			layout.Configuration.LayoutName = "My layout";
			layout.Configuration.MinLic = MinimumLayoutLicense.Business;
			layout.Configuration.CanAreaCss = true;
			layout.Configuration.Items.Add(new LayoutConfigurationItem { UniqueID = "c1", Group = "Farben" });
			layout.Configuration.Items.Add(new LayoutConfigurationItem { UniqueID = "c2", Group = "Farben" });
			layout.StoreConfiguration();

			var read = new Layout(layout.BaseFolderPath);
			Assert.Equal("My layout", read.Name);
			Assert.Equal(MinimumLayoutLicense.Business, read.Configuration.MinLic);
			Assert.True(read.Configuration.CanAreaCss);
			// GetItemByUniqueID matches C1 to c1 despite the case. The other items of its group
			// Farben leave out the item itself, so only c2 remains.
			Assert.Equal("c2", read.Configuration.GetItemByUniqueID("C1").GetOtherLogicalGroupItems().Single().UniqueID);

			// As 003's ArticleStyleStorer stores a new style with its starter item template.
			var style = new WebArticleStyle("Teaser") { UIName = "Anreißer" };
			var group = new WebStyleFieldDefinitionStyleGroup(style) { Name = "Bilder", ShowAsPopup = true };
			group.AddFieldDefinition(new WebStyleFieldDefinitionImageSelect(style) { Name = "Bild" });
			style.AddFieldDefinition(group);
			style.ItemTemplates.Add(new ItemTemplate { ArticleStyleName = "Teaser", FileNameNoExt = "standard", RequiredPageFileType = ".html", TextCode = "<div/>" });
			var jsonFile = Path.Combine(layout.BaseFolderPath.FullName, "Widgets", "Teaser", WebArticleStyle.JsonFileName);
			style.StoreToJsonFile(jsonFile, false);

			// Read back in local layout scope; Assert.Same below checks that the child's Parent is
			// the read group instance.
			var readStyle = WebArticleStyle.ReadFromJsonFile(new ZlpFileInfo(jsonFile), FolderScope.LocalLayout);
			// UINameIntelligent yields the UIName set before storing.
			Assert.Equal("Anreißer", readStyle.UINameIntelligent);
			var readGroup = Assert.IsType<WebStyleFieldDefinitionStyleGroup>(readStyle.FieldDefinitions.Single());
			Assert.True(readGroup.ShowAsPopup);
			Assert.Same(readGroup, Assert.IsType<WebStyleFieldDefinitionImageSelect>(readGroup.GetChildren().Single()).Parent);
			Assert.Equal("<div/>", readStyle.ItemTemplates.Single().TextCode);
		}

		[Fact]
		public void FieldsAddedToAReadStyleStandLastInTheOrderAdded()
		{
			var style = new WebArticleStyle("Liste");
			style.AddFieldDefinition(new WebStyleFieldDefinitionTextBoxSingleLine(style) { Name = "A" });
			style.AddFieldDefinition(new WebStyleFieldDefinitionTextBoxSingleLine(style) { Name = "B" });
			var jsonFile = Path.Combine(_folder, "Liste", WebArticleStyle.JsonFileName);
			style.StoreToJsonFile(jsonFile, false);

			// As the style fields editor adds two fields to a copied style, which is then stored.
			var read = WebArticleStyle.ReadFromJsonFile(new ZlpFileInfo(jsonFile), FolderScope.Local);
			read.AddFieldDefinition(new WebStyleFieldDefinitionTextBoxSingleLine(read) { Name = "C" });
			read.AddFieldDefinition(new WebStyleFieldDefinitionTextBoxSingleLine(read) { Name = "D" });
			// Called after both additions; the stored fields A and B stay ahead of C and D.
			read.EnsureOrderPositions();

			Assert.Equal(new[] { "A", "B", "C", "D" }, read.FieldDefinitions.Select(f => f.Name));
		}

		[Fact]
		public void MissingNamedLayoutThrowsOnlyWhenAsked()
		{
			var project = openNewProject();
			// Set in memory only, not stored; that is enough for the lookup below to search for a
			// folder named Gone.
			project.SettingsLayout.LayoutFolderName = "Gone";

			// Without the flag, a missing layout gives null, and GetVariant(true) gives null here
			// too rather than throwing.
			Assert.Null(project.GetLayout(false));
			Assert.Null(project.GetVariant(true));
			// With true, the exception carries the missing folder name.
			Assert.Equal("Gone", Assert.Throws<LayoutNotFoundException>(() => project.GetLayout(true)).LayoutName);
			project.Close();
		}

		[Fact]
		public void ProjectStyleHidesTheLayoutStyleOfTheSameName()
		{
			var project = openNewProject();
			var own = new WebArticleStyle("Text") { UIName = "Eigener Text" };
			// A style in the project's own Widgets folder wins over the layout's style of the same
			// name.
			own.StoreToJsonFile(Path.Combine(project.BaseFolderPath.FullName, "Widgets", "Text", WebArticleStyle.JsonFileName), false);

			Assert.Equal("Eigener Text", new WebArticle(project) { StyleName = "Text" }.GetStyle().UIName);
			project.Close();
		}

		[Fact]
		public void WidgetSelectionOffersTheStylesAnAreaAllows()
		{
			var layoutFolder = copyDefaultLayoutToGlobal("Shop");
			var layout = new Layout(layoutFolder);
			// Only Sidebar gets a list; Content has none, which the cache reports as the wildcard
			// *.
			layout.Configuration.AreaStyles["Sidebar"] = new System.Collections.Generic.List<string> { "Teaser" };
			layout.StoreConfiguration();
			// Teaser goes into the global widgets folder under root category media, which
			// categories.json defines with the shown name Medien.
			new WebArticleStyle("Teaser") { RootCategoryInternalName = "media" }
				.StoreToJsonFile(Path.Combine(FolderStorageManager.WidgetsFolder.FullName, "Teaser", WebArticleStyle.JsonFileName), false);
			File.WriteAllText(Path.Combine(FolderStorageManager.WidgetsFolder.FullName, "categories.json"),
				"[{\"InternalName\":\"media\",\"UIName\":\"Medien\",\"OrderPosition\":2}]");
			var project = openNewProject();
			// The layout choice is set in memory only, and the widget cache below already reflects
			// it.
			project.SettingsLayout.LayoutFolderName = "Shop";

			// As 003's InsertWidgetForm and ArticlePasteController ask for an area of a page.
			var cache = project.WidgetSelectionCacheManager;
			Assert.Equal(new[] { "Teaser" }, cache.GetArticleStyleNamesAllowedForPageInArea(null, "Sidebar", false));
			Assert.Equal(new[] { "*" }, cache.GetArticleStyleNamesAllowedForPageInArea(null, "Content", false));
			// Text is refused in Sidebar, whose list holds only Teaser, and accepted in Content
			// through the wildcard.
			Assert.False(cache.IsArticleStyleAllowedForPageInArea(null, "Sidebar", "Text", true));
			Assert.True(cache.IsArticleStyleAllowedForPageInArea(null, "Content", "Text", true));
			var media = cache.GetAllRootStyleCategories().Single();
			Assert.Equal("Medien", media.UIName);
			Assert.Equal(new[] { "Teaser" }, cache.GetStylesForRootCategory(media).Select(s => s.Name));
			// Searching tex in Content finds Text but not Teaser, which lacks those letters.
			Assert.Equal(new[] { "Text" }, cache.GetAllStylesBySearchTerm("tex", "Content").Select(s => s.Name));
			project.Close();
		}

		[Fact]
		public void WebFontsChangeIsNoticedOnceAndTemporaryFontsCount()
		{
			var layoutFolder = copyDefaultLayoutToGlobal("Fonts");
			var variant = new LayoutVariant(layoutFolder.CombineDirectory("variants").CombineDirectory("Standard"));
			// The font goes into the Standard variant folder of the copied layout, which the
			// project picks up once it names the layout.
			variant.Values["font-family"] = "Roboto";
			variant.Store();
			var project = openNewProject();
			project.SettingsLayout.LayoutFolderName = "Fonts";

			// As 003's editors call it after a font was chosen and stored.
			Assert.Equal(new[] { "Roboto" }, new ActuallyUsedFontsController(project).GetAllWebFontsThatNeedToBeIncluded());
			// A first check reports a change and a second identical one reports none. Each call
			// uses a new controller, so the last seen state is kept beyond the controller
			// instance.
			Assert.True(new FontsUsageController(project).CheckNotifyPossibleWebFontsChanged(false, true));
			Assert.False(new FontsUsageController(project).CheckNotifyPossibleWebFontsChanged(false, true));
			// Adding the temporary font Lato makes the next check report a change again.
			new TemporaryUsedFontsController(project).AddFont(new FontUsage { Family = "Lato", Kind = FontUsageKind.FontFamilyInput });
			Assert.True(new FontsUsageController(project).CheckNotifyPossibleWebFontsChanged(true, false));
			Assert.False(new FontsUsageController(project).CheckNotifyPossibleWebFontsChanged(false, true));
			project.Close();
		}

		[Fact]
		public void StyleDefaultListsAndFontSizesAreParsed()
		{
			// After the key, entries are split at semicolons, trimmed and split at |; a lone value
			// such as Normal serves as both name and value.
			var style = new WebArticleStyle("Album") { RawDefaults = "other=1\n_zoom_values=Klein|0.5; Normal ;Groß|2" };
			// The key is asked for as _ZOOM_values and still matches _zoom_values.
			Assert.Equal(new[] { "Klein=0.5", "Normal=Normal", "Groß=2" },
				StyleDefaultHelper.GetDefaultList(style, "_ZOOM_values").Select(t => t.Item1 + "=" + t.Item2));
			// An absent key gives an empty list, not null.
			Assert.Empty(StyleDefaultHelper.GetDefaultList(style, "_missing"));

			// A bare number gets px. In 1,5EM the comma becomes a dot and the unit is lower-cased,
			// giving 1.5em. A trailing word makes the size invalid.
			Assert.True(FontTools.IsValidFontSize("12", out var size) && size == "12px");
			Assert.True(FontTools.IsValidFontSize("1,5EM", out size) && size == "1.5em");
			Assert.False(FontTools.IsValidFontSize("12 apples", out _));
		}
	}
}
