/*
 * Tests of attribute editing, attribute field types, list field entries and HTML fragments, each
 * on a project created under a temporary folder per test. The attribute tests edit a clone through
 * its dialog provider and copy the result back. They also create every field type that may be used
 * in attributes, check that it has creation and data exchange implementations, and store it. The
 * list test sets entries through the property grid's descriptor. The fragment test checks the
 * order, titles and HTML of fragments gathered from the project folder and from the user folder.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using NorvoFen.Main.PageContent.Articles.Common.Creation;
	using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.HtmlFragments;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The HTML editor's fragments menu and the attribute dialog (003 Html/, Attributes/, the field factories it uses).</summary>
	public sealed class HtmlEditorAndAttributeTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// Unique per test instance. It is the folder environment's root, so the user fragments
		/// folder below lies under it too.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-tests-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			// Guarded because Directory.Delete throws on a missing folder.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		private WebProject createProject()
		{
			var result = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Html", GlobalFolderEnvironment = this });
			var project = new WebProject(new WebProjectContext());
			project.Load(result.ProjectFileOrFolderPath);
			return project;
		}

		[Fact]
		public void AttributeDialogValueIsStoredAsTheAttributesValue()
		{
			var project = createProject();
			var attribute = new WebAttribute(project) { Name = "slogan", Value = "old" };
			attribute.Store();

			// What the dialog's editor does: it edits the provider's values under the field's name.
			var provider = (IDynamicDialogPartProvider) attribute.Clone(null);
			// The provider's values are keyed by the name of the style's first field definition.
			Assert.Equal("old", provider.Values[provider.ArticleStyle.FieldDefinitions[0].Name]);
			provider.Values[provider.ArticleStyle.FieldDefinitions[0].Name] = "new";
			attribute.CopyFrom((WebAttribute) provider);
			attribute.Store();

			// Read back through the manager, so the value must have reached the database.
			Assert.Equal("new", project.AttributeManager.GetAttributeByName("slogan").Value);
		}

		[Fact]
		public void EachTypeTheAttributesDialogOffersIsCreatedExchangedAndKept()
		{
			var project = createProject();
			// As the dialog's type list: the kinds usable in attributes, each once.
			var offered = Enum.GetValues(typeof(StyleFieldType)).Cast<StyleFieldType>().Distinct()
				.Where(t => StyleFieldTypeInformationAttribute.Get(t).IsUsableInAttributes).ToList();
			// Enum.GetValues returns aliased members once for each alias, so Distinct keeps one of
			// each value before they are counted.
			Assert.Equal(14, offered.Count);
			Assert.Contains(StyleFieldType.Checkbox, offered);

			foreach (var type in offered)
			{
				// The name comes from the enum value, for example "a3" for value 3, so each type
				// gets its own attribute.
				var attribute = new WebAttribute(project) { Name = "a" + (int)type, Value = "1" };
				var field = StyleFieldTypeInformationAttribute.Get(type).CreateWebStyleFieldDefinitionInstance(attribute.FieldStyle);
				Assert.NotNull(FieldCreationImplFactory.FactorizeImplementation(field));
				Assert.NotNull(DataExchangeImplFactory.FactorizeImplementation(field));
				// The field replaces whatever definitions the attribute had, so it becomes
				// FieldDefinitions[0], the one read back below.
				attribute.FieldStyle.DeleteAllFieldDefinitions();
				attribute.FieldStyle.AddFieldDefinition(field);
				attribute.Store();
				Assert.Equal(type, project.AttributeManager.GetAttributeByName(attribute.Name).FieldStyle.FieldDefinitions[0].FieldType);
			}
		}

		[Fact]
		public void AListAttributesEntriesAreSetInItsFieldSettings()
		{
			// The field settings dialog (the attribute dialog's button beside the type) shows the list's entries.
			var list = new NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.WebStyleFieldDefinitionList();
			var entries = System.ComponentModel.TypeDescriptor.GetProperties(list.PropertyGridProvider)["Entries"];
			// The text is split at ";", entries are trimmed and empty ones dropped, and
			// "name=value" sets both parts while a bare entry uses its text as both. "Rot;
			// Grün=g;" gives Rot:Rot and Grün:g.
			entries.SetValue(list.PropertyGridProvider, "Rot; Grün=g;");

			Assert.Equal(new[] { "Rot:Rot", "Grün:g" }, list.Values.Select(v => v.Item1 + ":" + v.Item2));
			// Read back, the entries are joined with ";" and with no trailing separator, and a
			// bare entry is written without "=".
			Assert.Equal("Rot;Grün=g", entries.GetValue(list.PropertyGridProvider));
		}

		[Fact]
		public void FragmentsComeFromProjectAndUserFoldersProjectFirst()
		{
			var project = createProject();
			var projectFolder = Directory.CreateDirectory(Path.Combine(project.BaseFolderPath.FullName, HtmlFragmentsController.FolderName)).FullName;
			var userFolder = Directory.CreateDirectory(Path.Combine(_folder, HtmlFragmentsController.FolderName)).FullName;
			// A full HTML document, whose title becomes the fragment's title and whose body
			// content becomes its HTML.
			File.WriteAllText(Path.Combine(projectFolder, "box.html"), "<html><head><title>Info box</title></head><body><div class=\"box\">x</div></body></html>");
			File.WriteAllText(Path.Combine(userFolder, "box.html"), "<p>hidden by the project's box</p>");
			File.WriteAllText(Path.Combine(userFolder, "quote.htm"), "<blockquote>q</blockquote>");
			// Only .html and .htm files count as fragments, so this .txt file is not listed.
			File.WriteAllText(Path.Combine(userFolder, "notes.txt"), "not a fragment");

			var fragments = new HtmlFragmentsController(this, project).GetFragments();

			// The project's box.html hides the user's file of the same name. Project fragments
			// come first, and a fragment without a title is named after its file without the
			// extension, as "quote" is.
			Assert.Equal(new[] { "Info box", "quote" }, fragments.Select(f => f.Title));
			Assert.Equal(new[] { "<div class=\"box\">x</div>", "<blockquote>q</blockquote>" }, fragments.Select(f => f.Html));
		}
	}
}
