namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Net;
	using EltaTor.Common.IO;
	using EltaTor.Logging;
	using Newtonsoft.Json;
	using NorvoFen.HtmlImporter.ClientLibrary;
	using NorvoFen.HtmlImporter.MainConsole.Shared;
	using NorvoFen.HtmlSpider.ClientLibrary;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
	using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
	using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
	using ZetaLongPaths;

	/// <summary>What an existing website is imported from and into.</summary>
	public class WebProjectImportInformation
	{
		/// <summary>The address of the website, or a folder that holds its downloaded files.</summary>
		public string SourceUrl { get; set; }

		/// <summary>Where the website's files are downloaded to.</summary>
		public string TempPath { get; set; }

		/// <summary>Only download the website's files, make no project.</summary>
		public bool DownloadOnlyNoImport { get; set; }

		/// <summary>Delete the downloaded files when the import is done.</summary>
		public bool Cleanup { get; set; }

		public bool RebuildAfterImport { get; set; }

		/// <summary>The project template the new project starts as.</summary>
		public ProjectTemplate ProjectTemplate { get; set; }

		public Func<UpgradeWithLinkedDllInformation, WebProjectUpgradePerformResult> UpgradeWithLinkedDll { get; set; }

		public ProfilerInfos UseProfiler { get; set; }

		/// <summary>Where the spider and the importer write their logs.</summary>
		public LoggingInfos LoggingInfos { get; set; }

		public Func<bool> IsOnlineChecker { get; set; }

		public Cancelable WantCancel { get; set; }

		/// <summary>Told the stage and step of the import.</summary>
		public Action<ImportNotifyInfo> Progress { get; set; }

		public ILayoutDownloadProcessImplementer LayoutDownloader { get; set; }

		public IWidgetDownloadProcessImplementer WidgetDownloader { get; set; }

		public IBackupEnvironment BackupEnvironment { get; set; }

		/// <summary>The folder of the site spider ("obrizo.exe").</summary>
		public Func<ZlpDirectoryInfo> HtmlSpiderModuleDownloader { get; set; }

		/// <summary>The folder of the site importer ("garvarel.exe").</summary>
		public Func<ZlpDirectoryInfo> HtmlImportModuleDownloader { get; set; }

		public Action UpgradeModuleDownloader { get; set; }

		public IntPtr ParentWindowHandle { get; set; }

		/// <summary>The context the new project is opened with (its folders environment names the projects folder).</summary>
		public WebProjectContext Context { get; set; }

		/// <summary>Told which CMS the spider found the website made with; may throw to cancel.</summary>
		public Action<string> CmsTypeDetected { get; set; }

		/// <summary>Called with the new project, still open, when the import is done.</summary>
		public Action<WebProject> FinishAction { get; set; }

		public Func<string, string> GetOnlineCommandUrl { get; set; }
	}

	public class WebProjectImportResult
	{
		/// <summary>The folder of the new project; null when only downloaded.</summary>
		public ZlpFileOrDirectoryInfo ProjectFileOrFolderPath { get; set; }

		public bool DownloadOnlyNoImport { get; set; }

		/// <summary>Where the website's files were downloaded to.</summary>
		public string DownloadedToFolderPath { get; set; }

		/// <summary>The CMS the website was made with, as the spider found it.</summary>
		public string SourceCmsType { get; set; }
	}

	/// <summary>
	/// Imports an existing website as a new project: the site spider downloads its files, a new
	/// project is made from the project template, the site importer reads pages, menus and articles
	/// from the files, and each page becomes a page of the project (at the menu's level, in its order)
	/// with its articles as text articles, and its pictures and linked files become images and files
	/// of the project.
	/// </summary>
	public class WebsiteImportController
	{
		private const int Stages = 3;
		private const string ContentAreaName = @"Content";
		private const string TextArticleStyleName = @"Text";
		private const string TextField = @"Text";

		public WebProjectImportResult Import(StoreInformation storeInformation, WebProjectImportInformation information)
		{
			var result = new WebProjectImportResult { DownloadOnlyNoImport = information.DownloadOnlyNoImport };

			// 1. The website's files.
			var source = information.SourceUrl;
			if (Directory.Exists(source))
			{
				result.DownloadedToFolderPath = source;
			}
			else
			{
				report(information, 1, @"Die Website wird heruntergeladen …", source);
				Directory.CreateDirectory(information.TempPath);
				Exception spiderException = null;
				HtmlSpiderManager.Process(new HtmlSpiderProcessInformation
				{
					ExecutableFolderPath = information.HtmlSpiderModuleDownloader().FullName,
					DownloadUrl = source,
					DestinationFolderPath = information.TempPath,
					LogFolderLocation = information.LoggingInfos?.LogFolderBasePath,
					ProgressAction = values => progress(information, 1, @"Die Website wird heruntergeladen …", values),
					NotifyAboutCmsTypeDetected = cmsType =>
					{
						result.SourceCmsType = cmsType;
						information.CmsTypeDetected?.Invoke(cmsType);
					},
					NotifyAboutException = x => spiderException = spiderException ?? x
				});
				rethrow(spiderException);
				result.DownloadedToFolderPath = information.TempPath;
			}

			if (information.DownloadOnlyNoImport)
			{
				return result;
			}

			// 2. The new project.
			report(information, 2, @"Das Projekt wird erstellt …", null);
			var webName = makeWebName(source);
			var created = new WebProjectCreationController(new WebProjectCreateContext
			{
				Context = information.Context,
				ProgressAction = message => report(information, 2, @"Das Projekt wird erstellt …", message),
				ParentWindowHandle = information.ParentWindowHandle,
				UpgradeModuleDownloader = information.UpgradeModuleDownloader,
				LayoutDownloader = information.LayoutDownloader,
				WidgetDownloader = information.WidgetDownloader,
				BackupEnvironment = information.BackupEnvironment
			}).CreateProject(new WebProjectCreateInformation2
			{
				WebName = webName,
				GlobalFolderEnvironment = information.Context.GlobalFolderEnvironment,
				ProjectTemplate = information.ProjectTemplate,
				IsOnlineChecker = information.IsOnlineChecker,
				UpgradeWithLinkedDll = information.UpgradeWithLinkedDll,
				GetOnlineCommandUrl = information.GetOnlineCommandUrl
			});
			result.ProjectFileOrFolderPath = created.ProjectFileOrFolderPath;

			// 3. The pages and articles.
			report(information, 3, @"Die Seiten werden importiert …", null);
			ImportedModel model = null;
			Exception importerException = null;
			HtmlImporterManager.Process(new HtmlImporterProcessInformation
			{
				ExecutableFolderPath = information.HtmlImportModuleDownloader().FullName,
				SourceFolderPath = result.DownloadedToFolderPath,
				LogFolderLocation = information.LoggingInfos?.LogFolderBasePath,
				ProgressAction = values => progress(information, 3, @"Die Seiten werden importiert …", values),
				FinishedImporting = json => model = JsonConvert.DeserializeObject<ImportedModel>(json),
				NeedDownload = (url, folder) => download(information, url, folder),
				NotifyAboutException = x => importerException = importerException ?? x
			});
			rethrow(importerException);
			if (model == null)
			{
				throw new WebProjectException(@"Beim Import wurden keine Seiten gefunden.");
			}

			var project = new WebProject(information.Context, ReadOnlyMode.IgnoreReadOnly);
			project.Events.CheckOpen.Add((s, e) => e.Success = true, true);
			project.Load(created.ProjectFileOrFolderPath);
			try
			{
				WriteToProject(project, model, storeInformation, information.WantCancel);
				if (information.RebuildAfterImport)
				{
					// The whole website into the project's output folder, as a rebuild makes it.
					var build = new BuildParameterInfo(project, storeInformation, true, information.UseProfiler);
					build.AutoConfigureForRebuild(information.Context?.GlobalFolderEnvironment, ProgressGuiMode.Full);
					new RenderEngine(new RenderEngineContext { WebProject = project, GlobalFolderEnvironment = information.Context?.GlobalFolderEnvironment }).Process(build);
				}
				information.FinishAction?.Invoke(project);
			}
			finally
			{
				WebProjectCloseAndOpenController.FullyCloseWebProject(project);
			}

			if (information.Cleanup)
			{
				safeDeleteFolder(information.TempPath);
			}
			safeDeleteFolder(model.FolderPathToDeleteAtTheEnd);

			LogCentral.Current.Info($@"Website '{source}' imported as project '{created.ProjectFileOrFolderPath.FullName}' ({model.AllPages?.Length ?? 0} pages).");
			return result;
		}

		/// <summary>
		/// Writes what the site importer read into the (open) project: its pictures as images and its linked
		/// files as files, the pages below the project's first project folder at the levels and in the
		/// order of the menu (pages not in the menu below the page the importer found them on), each
		/// page's articles as text articles in its content area, their links to the imported pages,
		/// pictures and files pointing at the project's ("oid://page/…", "oid://image/…", "oid://file/…").
		/// Returns the pages made.
		/// </summary>
		public static List<WebPage> WriteToProject(WebProject project, ImportedModel model, StoreInformation storeInformation, Cancelable cancelable)
		{
			var pages = (model.AllPages ?? new ImportedPageModel[0]).Where(p => p.UniqueImportID != null)
				.GroupBy(p => p.UniqueImportID).ToDictionary(g => g.Key, g => g.First());
			var articles = (model.AllArticles ?? new ImportedArticleModel[0]).Where(a => a.UniqueImportID != null)
				.GroupBy(a => a.UniqueImportID).ToDictionary(g => g.Key, g => g.First());
			var written = new List<WebPage>();
			var writtenFrom = new List<ImportedPageModel>();
			var objectIDStrings = importResources(project, model, storeInformation);
			var done = new HashSet<string>();
			var menuItems = (model.AllMenuItems ?? new ImportedMenuModel[0]).Where(m => m.UniqueImportID != null)
				.GroupBy(m => m.UniqueImportID).ToDictionary(g => g.Key, g => g.First());

			WebPage writePage(ImportedPageModel imported, WebPage parent)
			{
				if (!done.Add(imported.UniqueImportID))
				{
					return null;
				}

				cancelable?.CheckThrowCancel(imported.Title);
				var page = parent == null ? project.PageManager.FactorNewPage() : WebPageManager.FactorNewPage(parent);
				page.Name = string.IsNullOrWhiteSpace(imported.Title) ? Path.GetFileNameWithoutExtension(imported.FileName ?? string.Empty) : imported.Title.Trim();
				page.Title = imported.Title;
				page.Description = imported.Description;
				page.IsActive = true;
				page.IsVisible = true;
				page.OrderPosition = written.Count + 1;
				page.Store(storeInformation);
				written.Add(page);
				writtenFrom.Add(imported);
				objectIDStrings[imported.UniqueImportID] = page.BuildObjectIDString();
				return page;
			}

			void writeMenuItem(string id, WebPage parent)
			{
				if (menuItems.TryGetValue(id, out var item))
				{
					var imported = pages.Values.FirstOrDefault(p => p.AbsoluteUrl != null && p.AbsoluteUrl == item.AbsoluteUrl);
					var page = imported == null ? null : writePage(imported, parent);
					foreach (var childId in item.ChildItemUniqueImportIDs ?? new string[0])
					{
						writeMenuItem(childId, page ?? parent);
					}
				}
			}

			foreach (var id in model.RootMenuItemUniqueImportIDs ?? new string[0])
			{
				writeMenuItem(id, null);
			}

			var roots = (model.RootPageUniqueImportIDs ?? new string[0]).Where(pages.ContainsKey).Select(id => pages[id])
				.Concat(pages.Values.Where(p => string.IsNullOrEmpty(p.ParentPageUniqueImportID) || !pages.ContainsKey(p.ParentPageUniqueImportID)))
				.Where(p => !p.IsDummy)
				.ToList();
			foreach (var root in roots)
			{
				writePage(root, null);
			}

			for (var i = 0; i < written.Count; i++)
			{
				foreach (var childId in writtenFrom[i].ChildPageUniqueImportIDs ?? new string[0])
				{
					if (pages.TryGetValue(childId, out var child))
					{
						writePage(child, written[i]);
					}
				}
			}

			// The articles once every page has its object ID, so that they can link any of them. Each is
			// made as the column view's "Neuer Artikel" makes a Text article: the first in a container,
			// paragraph and column of its own in the layout's content area, each further one below it in
			// that column.
			var style = project.StyleManager.GetArticleStyleByName(TextArticleStyleName);
			for (var i = 0; i < written.Count; i++)
			{
				var order = 0;
				var areaName = PageTemplateFileManager.GetPageTemplateInfo(written[i]).AreaInfos.Select(a => a.Name)
					.FirstOrDefault(n => string.Equals(n, ContentAreaName, StringComparison.OrdinalIgnoreCase)) ?? ContentAreaName;
				WebParagraphColumn column = null;
				foreach (var id in writtenFrom[i].ArticleUniqueImportIDs ?? new string[0])
				{
					if (!articles.TryGetValue(id, out var importedArticle))
					{
						continue;
					}

					if (column == null)
					{
						var container = new WebContainer(project) { AreaName = areaName, Page = written[i] };
						container.Store(storeInformation);
						var paragraph = new WebParagraph(project) { AreaName = areaName, Page = written[i], Container = container };
						paragraph.Store(storeInformation);
						column = new WebParagraphColumn(project) { AreaName = areaName, Page = written[i], Container = container, Paragraph = paragraph };
						column.Store(storeInformation);
					}

					var article = new WebArticle(written[i])
					{
						Name = importedArticle.Heading,
						StyleName = TextArticleStyleName,
						AreaName = areaName,
						IsActive = true,
						OrderPosition = ++order,
						ContainerID = column.ContainerID,
						ParagraphID = column.ParagraphID,
						ParagraphColumnID = column.ID
					};
					article.FillThingsFromStyle(style);
					WebArticleManager.FillDefaultValuesFromStyle(article, style);
					article.Values[TextField] = linkText(importedArticle, model, objectIDStrings);
					article.Store(storeInformation);
				}
			}

			return written;
		}

		/// <summary>
		/// Imports the site's pictures as images of the project, into its category of automatically
		/// imported images, as a picture inserted by hand is imported, and the other files that the
		/// articles link as files of the project, into its first file category, as a file inserted by
		/// hand is. Returns their object ID strings by the resources' import IDs.
		/// </summary>
		private static Dictionary<string, string> importResources(WebProject project, ImportedModel model, StoreInformation storeInformation)
		{
			var result = new Dictionary<string, string>();
			var category = project.AssetManager.GetImageAssetAutoImportedCategory(storeInformation);
			foreach (var resource in (model.AllResources ?? new ImportedResourceModel[0])
				.Where(r => r.UniqueImportID != null && r.Type == @"Image" && File.Exists(r.FilePath)))
			{
				var asset = new WebImageAsset(project)
				{
					CategoryID = category.ID,
					OrderPosition = category.HighestAssetOrderPosition + 1,
					Compression = project.SettingsImages.DefaultCompression
				};
				var format = new WebImageImportFormat { DstType = ImageImportDestinationFormat.SameAsSrcOrPng, SetMaxWidth = true, MaxWidth = project.SettingsImages.MaxOriginalImageWidth };
				WebImageAssetImportController.SafeImport(storeInformation, asset, new ZlpFileInfo(resource.FilePath), resource.FileName, format, true, null);
				result[resource.UniqueImportID] = asset.BuildObjectIDString();
			}

			var linked = new HashSet<string>((model.AllArticles ?? new ImportedArticleModel[0]).SelectMany(a => (a.LinkedResourceUniqueImportIDs ?? new string[0]).Concat(a.LinkedOtherUniqueImportIDs ?? new string[0])));
			foreach (var resource in (model.AllResources ?? new ImportedResourceModel[0])
				.Where(r => r.UniqueImportID != null && r.Type == @"File" && linked.Contains(r.UniqueImportID) && File.Exists(r.FilePath)))
			{
				var file = new WebFileAsset(project);
				WebFileAssetImportController.PerformFileOperation_Import(file, new ZlpFileInfo(resource.FilePath), project.AssetManager.GetRootAssetCategories(AssetType.File)[0]);
				file.Store(storeInformation);
				result[resource.UniqueImportID] = file.BuildObjectIDString();
			}

			return result;
		}

		/// <summary>
		/// The article's text with the addresses (as written in the site) of the pages and pictures it
		/// links replaced by the object ID strings of the project's pages and images.
		/// </summary>
		private static string linkText(ImportedArticleModel article, ImportedModel model, Dictionary<string, string> objectIDStrings)
		{
			var linked = new HashSet<string>((article.LinkedPageUniqueImportIDs ?? new string[0]).Concat(article.LinkedResourceUniqueImportIDs ?? new string[0]).Concat(article.LinkedOtherUniqueImportIDs ?? new string[0]));
			var addresses = (model.AllPages ?? new ImportedPageModel[0]).Select(p => (p.UniqueImportID, p.AllVirtualUrlsSorted))
				.Concat((model.AllResources ?? new ImportedResourceModel[0]).Select(r => (r.UniqueImportID, r.AllVirtualUrlsSorted)))
				.Where(t => t.UniqueImportID != null && linked.Contains(t.UniqueImportID) && objectIDStrings.ContainsKey(t.UniqueImportID))
				.SelectMany(t => (t.AllVirtualUrlsSorted ?? new string[0]).Where(u => !string.IsNullOrEmpty(u)).Select(u => (Url: u, ObjectIDString: objectIDStrings[t.UniqueImportID])))
				.OrderByDescending(a => a.Url.Length);
			var text = article.HtmlContent ?? string.Empty;
			foreach (var address in addresses)
			{
				text = text.Replace(@"""" + address.Url + @"""", @"""" + address.ObjectIDString + @"""")
					.Replace(@"'" + address.Url + @"'", @"'" + address.ObjectIDString + @"'");
			}

			return text;
		}

		private static string makeWebName(string source)
		{
			if (Uri.TryCreate(source, UriKind.Absolute, out var uri) && !uri.IsFile)
			{
				return uri.Host;
			}

			return Path.GetFileName((source ?? string.Empty).TrimEnd('\\', '/'));
		}

		private static void download(WebProjectImportInformation information, string url, string folder)
		{
			information.WantCancel?.CheckThrowCancel(url);
			Directory.CreateDirectory(folder);
			var name = Path.GetFileName(new Uri(url).LocalPath);
			using (var client = new WebClient())
			{
				client.DownloadFile(url, Path.Combine(folder, string.IsNullOrEmpty(name) ? @"index.html" : name));
			}
		}

		private static void progress(WebProjectImportInformation information, int stage, string stageText, Dictionary<string, string> values)
		{
			values.TryGetValue(@"logtext", out var text);
			report(information, stage, stageText, text);
		}

		private static void report(WebProjectImportInformation information, int stage, string stageText, string text)
		{
			information.WantCancel?.CheckThrowCancel();
			information.Progress?.Invoke(new ImportNotifyInfo { Stage = stage, OfStage = Stages, StageText = stageText, ProgressText = text });
		}

		private static void rethrow(Exception exception)
		{
			if (exception != null)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(exception).Throw();
			}
		}

		private static void safeDeleteFolder(string path)
		{
			try
			{
				if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
				{
					Directory.Delete(path, true);
				}
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}
}
