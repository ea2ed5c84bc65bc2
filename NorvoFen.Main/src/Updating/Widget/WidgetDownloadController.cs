/*
 * Asks the online widget library for newer versions of the project's locally scoped widgets and
 * installs what it returns. CheckDownloadWidgets checks connectivity, builds the request with
 * getDownloadInfoAll and GetUpdateCheckInfo, calls the web service, then passes the results to
 * ProcessResults. ProcessResults clears and refills each outdated widget folder from the returned
 * archive bytes, marks the pages that use that widget dirty, and writes categories.json from the
 * additional infos. Afterwards the caller may queue a full website rebuild, and it throws when the
 * server reports forbidden widgets.
 */
using MoreLinq;

using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Common.IO.Compression;
using EltaTor.Logging;

using ZetaAsync;

using ZetaLongPaths;

using NorvoFen.CommonInterfaces;
using NorvoFen.LicensingV16;
using NorvoFen.Main;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.OnlineWidgetLibrary;
using NorvoFen.Main.Updating.Cumulated;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesReading;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.Updating.Widget
{
	/// <summary>
	/// Holds no state; every member is static except the explicit interface implementation, which
	/// forwards to them.
	/// </summary>
	internal sealed class WidgetDownloadController : IWidgetDownloadProcessImplementer
	{
		/// <summary>
		/// Passes the cancel check as the progress action, so cancellation is also tested at each
		/// progress point.
		/// </summary>
		bool IWidgetDownloadProcessImplementer.CheckDownloadWidgets(WebProject webProject, Cancelable cancelable)
		{
			return CheckDownloadWidgets(cancelable, webProject, () => cancelable.CheckThrowCancel());
		}

		/// <summary>
		/// Returns true when at least one widget folder was refilled or categories.json was
		/// written. Returns false when the connection check fails or the server returns no widget
		/// results. progressAction runs after the request is built and again after the service
		/// answers.
		/// </summary>
		public static bool CheckDownloadWidgets(Cancelable cancelable, WebProject webProject, Action progressAction = null)
		{
			if (webProject == null)
			{
				throw new ArgumentNullException("webProject");
			}
			if (!InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected("Für den Widgets-Download müssen Sie mit dem Internet verbunden sein.", false, false))
			{
				return false;
			}
			ProxyEnsurer.EnsureProxyConnected("Für den Widgets-Download müssen Sie mit dem Internet verbunden sein.", true);
			// Only widgets in the local folder scope are sent, each with its folder name and
			// version.
			OnlineWidgetLibraryDownloadWidgetInformation downloadInfoAll = WidgetDownloadController.getDownloadInfoAll(webProject);
			cancelable.CheckThrowCancel();
			if (progressAction != null)
			{
				progressAction();
			}
			OnlineWidgetLibrary.OnlineWidgetLibrary onlineWidgetLibraryWS = WebServiceManager.Current.OnlineWidgetLibraryWS;
			OnlineWidgetLibraryDownloadWidgetResult onlineWidgetLibraryDownloadWidgetResult = onlineWidgetLibraryWS.CheckDownloadWidgets(downloadInfoAll);
			cancelable.CheckThrowCancel();
			if (progressAction != null)
			{
				progressAction();
			}
			bool someForbidden = false;
			bool any = false;
			bool mustRebuild = false;
			OnlineWidgetLibrarySingleWidgetResult[] widgetResults = onlineWidgetLibraryDownloadWidgetResult.WidgetResults;
			// A null or empty result list skips all processing, including the categories.json
			// step, and returns false.
			if (widgetResults != null && widgetResults.Length != 0)
			{
				WhatHappenedUpdateInfo whatHappenedUpdateInfo = new WhatHappenedUpdateInfo();
				WidgetDownloadController.ProcessResults(cancelable, webProject.Context.GlobalFolderEnvironment, onlineWidgetLibraryDownloadWidgetResult.AdditionalInfos, onlineWidgetLibraryDownloadWidgetResult.WidgetResults, out someForbidden, out any, out mustRebuild, whatHappenedUpdateInfo, webProject);
				whatHappenedUpdateInfo.LogAll();
				// The rebuild is queued and the forbidden exception thrown only after all results
				// are processed and logged. Widgets that were allowed therefore stay installed
				// even when the call ends in an exception.
				if (mustRebuild)
				{
					WidgetDownloadController.NotifyNeedRebuildWebsite("Notifying to need rebuild website after widget downloading.");
				}
				if (someForbidden)
				{
					throw new ZpMainException("Sie können einige Widgets nicht downloaden.");
				}
				return any;
			}
			return false;
		}

		/// <summary>
		/// Resets the three out flags, then works in two independent phases. The per-widget loop
		/// runs only when at least one result is not up to date. The categories.json step runs
		/// whenever additionalInfos is non-null. Either phase can set any to true.
		/// </summary>
		public static void ProcessResults(Cancelable cancelable, IGlobalFolderEnvironment folderEnvironment, IList<InfoValue> additionalInfos, IList<OnlineWidgetLibrarySingleWidgetResult> results, out bool someForbidden, out bool any, out bool mustRebuild, WhatHappenedUpdateInfo whatHappened, WebProject webProject)
		{
			any = false;
			someForbidden = false;
			mustRebuild = false;
			if (results != null && results.Count > 0 && results.Any((OnlineWidgetLibrarySingleWidgetResult wr) => !wr.YourVersionIsUpToDate))
			{
				foreach (OnlineWidgetLibrarySingleWidgetResult onlineWidgetLibrarySingleWidgetResult in results)
				{
					cancelable.CheckThrowCancel();
					if (onlineWidgetLibrarySingleWidgetResult.NotAllowedToSelectWidget)
					{
						if (onlineWidgetLibrarySingleWidgetResult.YourVersionIsUpToDate)
						{
							continue;
						}
						// The forbidden flag depends on the shared "__widgetExists" entry in
						// additionalInfos, not on a field of the individual result. A not-allowed
						// widget without that entry is skipped without any flag.
						if (WidgetDownloadController.getBool(additionalInfos, "__widgetExists"))
						{
							someForbidden = true;
						}
					}
					else
					{
						if (!onlineWidgetLibrarySingleWidgetResult.YourVersionIsUpToDate)
						{
							// The target folder comes from MainHost's global folder environment,
							// not from the folderEnvironment parameter used for categories.json
							// below.
							ZlpDirectoryInfo widgetsFolder = MainHost.Instance.FolderScopeSearchContext.GlobalFolderEnvironment.FolderStorageManager.WidgetsFolder;
							ZlpDirectoryInfo widgetFolder = widgetsFolder.CombineDirectory(onlineWidgetLibrarySingleWidgetResult.ContentFolderName);
							// Rejects content folder names that resolve outside the widgets folder
							// or to the widgets folder itself, such as ".." or an empty name,
							// before anything is deleted.
							if (!WidgetDownloadController.isSubFolderOf(widgetsFolder, widgetFolder))
							{
								LogCentral.Current.Info("[Widget download] Skipping widget with invalid folder name „" + onlineWidgetLibrarySingleWidgetResult.ContentFolderName + "“.", Array.Empty<object>());
								continue;
							}
							// Clears the old contents first, so files dropped from the new version
							// do not remain beside the extracted ones.
							ZlpSafeFileExtensions.SafeDeleteContents(widgetFolder);
							string message = "[Widget download] Decompressing into folder „" + widgetFolder.FullName + "“.";
							LogCentral.Current.Info(message, Array.Empty<object>());
							whatHappened.AddLine(message);
							DecompressionHelper.DecompressFiles(onlineWidgetLibrarySingleWidgetResult.ContentBytes, widgetFolder.FullName);
							any = true;
							// Like the forbidden flag, the rebuild request comes from the shared
							// additional infos. It is only taken into account once some widget was
							// actually extracted.
							mustRebuild = mustRebuild || WidgetDownloadController.getBool(additionalInfos, "__mustRebuildWebsite");
							WidgetDownloadController.markWidgetPagesDirty(widgetFolder, webProject);
						}
					}
				}
				if (mustRebuild)
				{
					LogCentral.Current.Info("[Widget download] Alle Seiten wurden Server-gesteuert als dirty markiert.", Array.Empty<object>());
				}
			}
			if (additionalInfos != null)
			{
				// This key is matched case-insensitively, unlike getBool's exact key comparison.
				InfoValue infoValue = additionalInfos.FirstOrDefault((InfoValue av) => av.Key.EqualsNoCase("_categories.json-content"));
				string categoriesJson = ((infoValue != null) ? infoValue.Value : null);
				// Null or empty content leaves the existing categories.json untouched.
				if (!string.IsNullOrEmpty(categoriesJson))
				{
					ZlpFileInfo zlpFileInfo = folderEnvironment.FolderStorageManager.WidgetsFolder.CombineFile("categories.json");
					zlpFileInfo.WriteAllText(categoriesJson, null);
					LogCentral.Current.Info(string.Format("[Widget download] 'categories.json' wurde aktualisiert („{0}“).", zlpFileInfo), Array.Empty<object>());
					any = true;
				}
			}
			if (any)
			{
				// Records the local time of the last applied content update. Nothing is recorded
				// when neither phase changed anything.
				SeoReleatedStatistics.Instance.DateLastInstalledContentUpdate = DateTime.Now;
			}
		}

		/// <summary>
		/// Finds the articles whose article style name equals the widget folder name. It then marks
		/// each distinct page holding them dirty exactly once, with all store information.
		/// </summary>
		private static void markWidgetPagesDirty(ZlpDirectoryInfo widgetFolder, WebProject webProject)
		{
			string widgetName = widgetFolder.Name;
			List<WebArticle> articlesByArticleStyleName = webProject.ArticleManager.GetArticlesByArticleStyleName(widgetName);
			IEnumerable<int> pageIds = (from a in articlesByArticleStyleName
			select a.PageID).Distinct<int>();
			MoreEnumerable.ForEach<int>(pageIds, delegate(int id)
			{
				webProject.DependencyManager.SetPageDirty(webProject.PageManager.GetPageByID(id), StoreInformation.All, "Widget „" + widgetName + "“, das auf dieser Seite verwendet wird, wurde vom Server aktualisiert.", WebDependencyManager.MenuCacheRelevance.Final);
			});
		}

		/// <summary>
		/// Normalizes both paths with GetFullPath and a single trailing separator, then requires
		/// the folder path to be strictly longer than the base and to start with it. Example: base
		/// C:\W and folder C:\W\abc become C:\W\ and C:\W\abc\, which gives true. Folder C:\W2
		/// becomes C:\W2\, which does not start with C:\W\, so the result is false. A name of
		/// "..\x" resolves to C:\x\ and also fails.
		/// </summary>
		private static bool isSubFolderOf(ZlpDirectoryInfo baseFolder, ZlpDirectoryInfo folder)
		{
			char[] separators = new char[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar };
			string basePath = System.IO.Path.GetFullPath(baseFolder.FullName).TrimEnd(separators) + System.IO.Path.DirectorySeparatorChar;
			string folderPath = System.IO.Path.GetFullPath(folder.FullName).TrimEnd(separators) + System.IO.Path.DirectorySeparatorChar;
			return folderPath.Length > basePath.Length && folderPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Returns false when the list is null, when the key is absent (compared exactly,
		/// case-sensitive) or when the value converts to false. Only the first matching entry
		/// counts.
		/// </summary>
		private static bool getBool(IEnumerable<InfoValue> additionalInfos, string key)
		{
			if (additionalInfos == null)
			{
				return false;
			}
			InfoValue infoValue = additionalInfos.FirstOrDefault((InfoValue i) => i.Key == key);
			return infoValue != null && ConvertHelper.ToBoolean(infoValue.Value);
		}

		/// <summary>
		/// Does nothing while the application is exiting or no project is loaded. Otherwise the
		/// build command is queued asynchronously on the main thread, so the caller returns before
		/// the build runs.
		/// </summary>
		internal static void NotifyNeedRebuildWebsite(string reason)
		{
			if (!MainHost.Instance.IsExiting && MainHost.Instance.Project.IsLoaded)
			{
				ThreadPoolManager.Instance.QueueWorkItem(reason, AsynchronousMode.AsynchronousOnMainThread, delegate(ThreadQueueWorkItemCallbackParameters a)
				{
					UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
				});
			}
		}

		/// <summary>
		/// Produces the same widget list as WidgetUpdateChecker.GetUpdateCheckInfoAll, but in the
		/// download request type. WidgetID is sent empty, so widgets are described only by folder
		/// name and version.
		/// </summary>
		private static OnlineWidgetLibraryDownloadWidgetInformation getDownloadInfoAll(WebProject project)
		{
			ReadArticleStyleInformation readArticleStyleInformation = new ScopedStylesReadController(project.Context.GetFolderScopeSearchContext(project)).ReadAllArticleStyles(false, true, true);
			return new OnlineWidgetLibraryDownloadWidgetInformation
			{
				EnvironmentInfo = WidgetDownloadController.GetUpdateCheckInfo(),
				WidgetInfos = (from s in readArticleStyleInformation.AllStyles
				where s.Scope == FolderScope.Local
				select new OnlineWidgetLibrarySingleWidgetInfo
				{
					HaveWidgetVersionNumber = s.Style.Version.ToString(),
					IsIncomplete = false,
					WidgetFolderName = ZlpPathHelper.GetDirectoryNameOnlyFromFilePath(s.Style.LoadedFromJsonFolderPath),
					WidgetID = string.Empty
				}).ToArray<OnlineWidgetLibrarySingleWidgetInfo>()
			};
		}

		/// <summary>
		/// Snapshot of license key, runtime, build, culture and OS data, sent with both the
		/// update-check and the download requests. UsedUILanguage3 takes the two-letter name of the
		/// current culture, not of the UI culture.
		/// </summary>
		internal static SafeApplicationEnvironmentInformation GetUpdateCheckInfo()
		{
			SafeApplicationEnvironmentInformation safeApplicationEnvironmentInformation = new SafeApplicationEnvironmentInformation();
			safeApplicationEnvironmentInformation.LicenseKey = LicenseManager.Instance.CurrentKey;
			safeApplicationEnvironmentInformation.NetVersion = Environment.Version.ToString();
			safeApplicationEnvironmentInformation.UsedUILanguage3 = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
			safeApplicationEnvironmentInformation.VersionDate = ProducerAssemblyInformation.ApplicationBuildDate;
			safeApplicationEnvironmentInformation.VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString();
			safeApplicationEnvironmentInformation.CurrentCultureLCID = CultureInfo.CurrentCulture.LCID;
			safeApplicationEnvironmentInformation.CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID;
			safeApplicationEnvironmentInformation.OS = Environment.OSVersion.VersionString;
			safeApplicationEnvironmentInformation.Is64BitOperatingSystem = Environment.Is64BitOperatingSystem;
			safeApplicationEnvironmentInformation.Is64BitProcess = Environment.Is64BitProcess;
			return safeApplicationEnvironmentInformation;
		}
	}
}
