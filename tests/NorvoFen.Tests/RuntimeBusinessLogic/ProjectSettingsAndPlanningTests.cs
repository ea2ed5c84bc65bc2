/*
 * Tests that run against projects kept in a temporary folder unique to each test instance:
 * publishing and general settings read back after a reopen, a project made from a template,
 * reminders, a content export archive, the server requirements answer and a connection test. The
 * class is its own IGlobalFolderEnvironment, so every project the creation controller makes lands
 * under _folder, and xUnit's call to Dispose after each test deletes it. Most tests create a
 * project, open it in a fresh WebProject, change and store something, then assert on what a new
 * read returns. The requirements and connection tests use no project.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Requirements;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches;
	using NorvoFen.RuntimeBusinessLogic.Webbing.OpenGraph;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.General;
	using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.Reminders;
	using NorvoFen.RuntimeBusinessLogic.Webbing.TimePlanning.UserNotify;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>
	/// The project's publishing and general settings kept over a reopen, a project made from a
	/// project template, reminders as the overview and the tray companion see them, and the
	/// answer of the web server's requirements script.
	/// </summary>
	public sealed class ProjectSettingsAndPlanningTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// The Guid in "N" form gives each instance its own folder. xUnit builds one instance per
		/// test, so no two tests share files.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-settings-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Each read builds a new manager, but every one of them points at _folder.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public bool ReloadWebProjectOnFolderPathChange { get; set; }

		public void Dispose()
		{
			// Deletes recursively. The check skips the delete when nothing created the folder.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Passing this as GlobalFolderEnvironment puts the project under _folder. A null template
		/// gives a plain new project. Only the path comes back, and callers open it with open.
		/// </summary>
		private ZlpFileOrDirectoryInfo create(string name, ProjectTemplate template = null)
		{
			return new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = name, GlobalFolderEnvironment = this, ProjectTemplate = template })
				.ProjectFileOrFolderPath;
		}

		/// <summary>
		/// A new context on every call, so a reopened project shares no in-memory state with the
		/// instance that was closed.
		/// </summary>
		private static WebProject open(ZlpFileOrDirectoryInfo path)
		{
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			return project;
		}

		[Fact]
		public void PublishingServerAndGeneralSettingsSurviveReopen()
		{
			var path = create("Site");
			var project = open(path);
			var server = new WebPublishingServer(project) { WebPublishingProtocol = WebPublishingProtocolType.FTPS, ServerName = "ftp.example.org", UseProxy = true, ProxyName = "proxy.local", ProxyPort = 3128 };
			server.TlsSettings.IgnoreCertificateErrors = true;
			server.ProducerHostingSettings.DesiredSubdomain = "mysite";
			// Each settings group is written by its own Store call, and both happen before Close
			// so the reopen below can only see what reached disk.
			project.SettingsPublishing.PublishingServer = server;
			project.SettingsPublishing.Store();
			project.SettingsGeneral.CompressCssFiles = true;
			project.SettingsGeneral.AllowChangingOfLayout = false;
			project.SettingsGeneral.Store();
			project.Close();

			project = open(path);
			var loaded = project.SettingsPublishing.PublishingServer;
			// The protocol set through WebPublishingProtocol as FTPS is read back through Protocol
			// as FtpOverSsl.
			Assert.Equal(WebPublishingProtocolType.FtpOverSsl, loaded.Protocol);
			Assert.Equal("ftp.example.org", loaded.ServerName);
			Assert.True(loaded.TlsSettings.IgnoreCertificateErrors);
			Assert.Equal("mysite", loaded.ProducerHostingSettings.DesiredSubdomain);
			// The proxy name given as ProxyName is read back through PublishingProxy.Host.
			Assert.Equal("proxy.local", loaded.PublishingProxy.Host);
			// The loaded server refers to the reopened instance, not to the one closed above.
			Assert.Same(project, loaded.WebProject);
			Assert.True(project.SettingsGeneral.CompressCssFiles);
			Assert.False(project.SettingsGeneral.AllowChangingOfLayout);
			project.Close();
		}

		[Fact]
		public void ProjectFromTemplateIsACopyOfTheTemplatesProject()
		{
			var source = open(create("Template Source"));
			var page = source.PageManager.FactorNewPage();
			page.Name = "About";
			// Places the page after the last child of the first project folder. For example, a
			// maximum of 0 gives the page position 1.
			page.OrderPosition = source.PageManager.GetMaxChildPosition(source.PageManager.GetFirstProjectFolder()) + 1;
			page.Store();
			var sourceFolder = source.BaseFolderPath;
			source.Close();

			// The template is a folder holding a subfolder named ProjectTemplate.ProjectFolderName
			// with the project's files, plus a projecttemplate.json that names the template.
			var templateFolder = new ZlpDirectoryInfo(Path.Combine(_folder, "templates", "Club"));
			var projectFolder = templateFolder.CombineDirectory(ProjectTemplate.ProjectFolderName).CheckCreate();
			// Copies only the top-level files of the source project's folder into the template,
			// overwriting any that are already there.
			foreach (var file in sourceFolder.GetFiles()) file.CopyTo(projectFolder.CombineFile(file.Name).FullName, true);
			File.WriteAllText(templateFolder.CombineFile("projecttemplate.json").FullName, "{ \"ProjectTemplateName\": \"Club\" }");
			var template = new ProjectTemplate(templateFolder);
			// The layout built above must count as a complete template, or the creation below
			// would not be testing a copy.
			Assert.False(IncompleteProjectTemplateHelper.IsProjectTemplateIncomplete(template));

			var project = open(create("My Club", template));
			// The title comes from the name given at creation, not from the template's project.
			Assert.Equal("My Club", project.SettingsGeneral.Title);
			// The template's project folder is taken over and not added a second time.
			Assert.Equal(1, project.PageManager.ProjectFolderCount());
			Assert.Contains(project.PageManager.GetAllPagesDeep(default, default, null), p => p.Name == "About");
			project.Close();
		}

		[Fact]
		public void RemindersAreListedDueAndReadByTheTrayCompanion()
		{
			var project = open(create("Planned"));
			var controller = new TimePlanningReminderController(project);
			// Due one hour ago, with a tab in the title and a newline in the remarks, so storage
			// has to keep both characters. The second reminder is due a day ahead.
			var due = controller.StoreReminder(new TimePlanningReminderModel { Due = DateTime.Now.AddHours(-1), Title = "Call\tback", Remarks = "line1\nline2", AssociationType = TimePlanningReminderAssociationType.Page, AssociationId = 7 });
			controller.StoreReminder(new TimePlanningReminderModel { Due = DateTime.Now.AddDays(1), Title = "Later" });

			Assert.Equal("line1\nline2", controller.GetReminderByID(due.Id).Remarks);
			// The lookup by page association 7 finds the reminder stored with that association.
			Assert.Equal(due.Id, controller.GetRemindersByAssociaton(7, TimePlanningReminderAssociationType.Page).Id);
			var items = new TimePlanningGeneralController(project).GetAll().ToList();
			Assert.Equal(TimePlanningGeneralStateType.Due, items.Single(i => i.ID == due.Id).State);
			// The tray side is given only the project's folder path, not the WebProject. Of the
			// two reminders, only the past one is due and not yet notified.
			Assert.Single(new TimePlanningUserNotifyController(project.BaseFolderPath).GetDueNotNotified(DateTime.Now));

			controller.DeleteReminderByID(due.Id);
			// After the delete, only the later reminder is left.
			Assert.Single(controller.GetAllReminders());
			project.Close();
		}

		[Fact]
		public void RequirementsScriptAnswerListsOnlyUnmetRequirements()
		{
			// The answer lists four extensions, mail as available and the folder as not writable.
			var capabilities = WebServerRequirementsTestController.Parse(
				"{\"marker\":\"zp-requirements-test\",\"phpVersion\":\"7.4.3-1\",\"extensions\":[\"json\",\"mbstring\",\"gd\",\"pdo_sqlite\"],\"mail\":true,\"writable\":false}");
			var items = new WebServerAvailableCapabilitiesResultUIFormatter(capabilities).Prepare();
			// The formatter lists only unmet requirements. Here it expects two, one of them naming
			// curl, which the extension list lacks.
			Assert.Equal(2, items.Length);
			Assert.Contains(items, i => i.Text.Contains("curl"));

			// A body that is the script's source text rather than its JSON answer means PHP did
			// not run it. The formatter then yields just one item.
			var notPhp = WebServerRequirementsTestController.Parse("<?php echo json_encode(...);");
			Assert.False(notPhp.IsPhpAvailable);
			Assert.Single(new WebServerAvailableCapabilitiesResultUIFormatter(notPhp).Prepare());
		}

		[Fact]
		public void OpenGraphValuesOfAFolderCountForItsPagesUntilAPageSetsItsOwn()
		{
			var project = open(create("Shared"));
			var folder = project.PageManager.GetFirstProjectFolder();
			var page = WebPageManager.FactorNewPage(folder);
			page.Name = "News";
			page.OrderPosition = project.PageManager.GetMaxChildPosition(folder) + 1;
			page.Store();
			var helper = new OpenGraphHelper(project);

			// Values set on the folder are returned for a page below it that has none of its own.
			// OwnsImage stays false because the picture is inherited.
			helper.SetValues(new OpenGraphValuesModel { Title = "Club", ImageOid = "12" }, folder);
			var inherited = helper.GetValues(page);
			Assert.Equal("Club", inherited.Title);
			Assert.Equal("12", inherited.ImageOid);
			Assert.False(inherited.OwnsImage);

			helper.SetValues(new OpenGraphValuesModel { Title = "News", ImageOid = "13" }, page);
			Assert.True(helper.GetValues(page).OwnsImage);

			// Setting an empty model on the page drops its own values, so the folder's title
			// counts again.
			helper.SetValues(new OpenGraphValuesModel(), page);
			Assert.Equal("Club", helper.GetValues(page).Title);
			project.Close();
		}

		[Fact]
		public void ConnectionTestSendsAndRemovesItsFileAndKeepsTheFailure()
		{
			var target = Path.Combine(_folder, "webroot");
			Directory.CreateDirectory(target);
			// Copying into a local folder needs only the protocol and ServerFolder; the other
			// arguments are passed as null. A successful test leaves no file behind and no
			// FailedError.
			var copy = new ConnectionTestController(null, new WebPublishingServer { WebPublishingProtocol = WebPublishingProtocolType.CopyInNetwork, ServerFolder = target }, null, null);
			Assert.True(copy.Test(null, false, false));
			Assert.Null(copy.FailedError);
			Assert.Empty(Directory.GetFiles(target));

			// The test expects this FTP connection to fail, with Test returning false and the
			// cause kept in FailedError.
			var unreachable = new ConnectionTestController(null, new WebPublishingServer { WebPublishingProtocol = WebPublishingProtocolType.FTP, ServerName = "127.0.0.1", Port = 1, UserName = "u", Password = "p" }, null, null);
			Assert.False(unreachable.Test(null, false, false));
			Assert.NotNull(unreachable.FailedError);
		}

		[Fact]
		public void ContentExportArchiveHoldsTheDescriptionAndTheDatabase()
		{
			var project = open(create("Exported"));
			// The name contains a slash. ExportAsSingleFile asks for a single archive in
			// DestinationFolderPath.
			var information = new BranchContentExportInformation { WebProject = project, Name = "My/Content", Description = "Club pages", DestinationFolderPath = _folder, ExportAsSingleFile = true };
			BranchContentExportController.Export(information);
			project.Close();

			var archive = information.GetDestinationFilePathIntelligent();
			// The slash in the name becomes an underscore in the file name, so "My/Content" gives
			// My_Content.zip.
			Assert.Equal("My_Content.zip", archive.Name);
			using (var zip = System.IO.Compression.ZipFile.OpenRead(archive.FullName))
			{
				// The archive holds the project's database as project.db and a content.json whose
				// text includes the description.
				Assert.Contains(zip.Entries, e => e.FullName == "project.db");
				using (var reader = new StreamReader(zip.GetEntry("content.json").Open()))
				{
					Assert.Contains("Club pages", reader.ReadToEnd());
				}
			}
		}
	}
}
