/*
 * Asks the online project template library whether a single project template has a newer version,
 * and installs whatever the service sends back. CheckDownloadProjectTemplate checks connectivity,
 * builds the request through getDownloadInfoSingle and GetUpdateCheckInfo, and calls the web
 * service. It then passes the results to ProcessResults, which unpacks each permitted out-of-date
 * template into its own subfolder of the global project templates folder, replacing what was
 * there. The flags that ProcessResults returns then drive a queued website rebuild and an
 * exception for forbidden templates. ProcessResults is public and also accepts results that were
 * obtained elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZetaAsync;
using ZetaLongPaths;
using EltaTor.Common.IO.Compression;
using EltaTor.Logging;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.OnlineProjectTemplateLibrary;
using NorvoFen.Main.Updating.Cumulated;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core;
using EltaTor.Common.IO;
using EltaTor.Common;
using System.Globalization;
using NorvoFen.LicensingV16;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.Updating.ProjectTemplate
{
	internal static class ProjectTemplateDownloadController
	{
		/// <summary>
		/// Returns true only when at least one template was unpacked. progressAction runs once
		/// after the request is built and once after the service replies, and beforeDownloading
		/// runs only when some result is out of date.
		/// </summary>
		public static bool CheckDownloadProjectTemplate(Cancelable cancelable, RuntimeBusinessLogic.ProjectTemplates.Core.ProjectTemplate projectTemplate, Action progressAction = null, Action beforeDownloading = null)
		{
			if (IncompleteProjectTemplateHelper.IsProjectTemplateIncomplete(projectTemplate))
				ProxyEnsurer.EnsureProxyConnected("Für den Projektvorlagen-Download müssen Sie mit dem Internet verbunden sein.", true);

			// With no connection, the method stops with false before contacting the service.
			if (!InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected("Für den Projektvorlagen-Download müssen Sie mit dem Internet verbunden sein.", false, false)) return false;

			OnlineProjectTemplateLibraryDownloadProjectTemplateInformation info = getDownloadInfoSingle(projectTemplate);
			progressAction?.Invoke();

			OnlineProjectTemplateLibrary.OnlineProjectTemplateLibrary webService = WebServiceManager.Current.OnlineProjectTemplateLibraryWS;
			OnlineProjectTemplateLibraryDownloadProjectTemplateResult result = webService.CheckDownloadProjectTemplate(info);
			progressAction?.Invoke();

			// An empty reply means nothing to do, and nothing is logged in that case.
			if(result.ProjectTemplateResults == null || result.ProjectTemplateResults.Length == 0) return false;

			WhatHappenedUpdateInfo whatHappened = new WhatHappenedUpdateInfo();
			// If ProcessResults throws, for example on cancellation or an invalid folder name,
			// LogAll is not reached.
			ProcessResults(cancelable, result.AdditionalInfos, result.ProjectTemplateResults, beforeDownloading, out bool someForbidden, out bool any, out bool mustRebuild, whatHappened);
			whatHappened.LogAll();

			if(mustRebuild)
				notifyNeedRebuildWebsite();

			// Thrown only after the rebuild was queued, so templates unpacked in the same run stay
			// installed and still trigger the rebuild.
			if (someForbidden) throw new ZpMainException("Sie können einige Projektvorlagen nicht downloaden.");

			return any;
		}

		/// <summary>
		/// All three out flags start false, and the loop is skipped entirely when every result is
		/// up to date. The "__projectTemplateExists" and "__mustRebuildWebsite" values come from
		/// the shared additionalInfos, not from the individual result, so they have the same value
		/// for every result.
		/// </summary>
		public static void ProcessResults(Cancelable cancelable, IList<InfoValue> additionalInfos, IList<OnlineProjectTemplateLibrarySingleProjectTemplateResult> results, Action beforeDownloading, out bool someForbidden, out bool any, out bool mustRebuild, WhatHappenedUpdateInfo whatHappened)
		{
			any = false;
			someForbidden = false;
			mustRebuild = false;

			if (results != null && results.Count > 0 && results.Any(wr => !wr.YourVersionIsUpToDate))
			{
				beforeDownloading?.Invoke();

				foreach (OnlineProjectTemplateLibrarySingleProjectTemplateResult result in results)
				{
					// Checked before each result, so a cancellation leaves earlier templates
					// already unpacked.
					CancelHelper.CheckThrowCancel(cancelable);
					if (result.NotAllowedToSelectProjectTemplate)
					{
						if (!result.YourVersionIsUpToDate)
						{
							bool projectTemplateExists = getBool(additionalInfos, "__projectTemplateExists");
							if (projectTemplateExists)
								someForbidden = true;
						}
					}
					else
					{
						if (!result.YourVersionIsUpToDate)
						{
							ZlpDirectoryInfo baseProjectTemplateFolder = AppHost.MainHost.Instance.FolderScopeSearchContext.GlobalFolderEnvironment.FolderStorageManager.GlobalProjectTemplatesFolder;
							ZlpDirectoryInfo destinationFolder = baseProjectTemplateFolder.CombineDirectory(result.ContentFolderName);

							// Rejects names that resolve to the base folder itself or leave it,
							// such as an empty name or "..\x". The check runs before deletion, so
							// no folder outside the base is cleared.
							if (!isInsideFolder(baseProjectTemplateFolder, destinationFolder))
								throw new ZpMainException($"Ungültiger Ordnername der Projektvorlage „{result.ContentFolderName}“.");

							// Clearing first means that files dropped from the newer version do
							// not remain.
							destinationFolder.SafeDeleteContents();

							string decompressMessage = $"[ProjectTemplate download] Decompressing into folder „{destinationFolder.FullName}“.";
							LogCentral.Current.Info(decompressMessage);
							whatHappened.AddLine(decompressMessage);

							DecompressionHelper.DecompressFiles(result.ContentBytes, destinationFolder.FullName);
							any = true;

							// Once set, the flag stays true for the remaining results.
							mustRebuild = mustRebuild || getBool(additionalInfos, "__mustRebuildWebsite");
						}
					}
				}
			}
			if(any)
			{
				SeoReleatedStatistics.Instance.DateLastInstalledContentUpdate = DateTime.Now;
			}
		}

		private static bool isInsideFolder(ZlpDirectoryInfo baseFolder, ZlpDirectoryInfo folder)
		{
			// Trailing separators are trimmed and one backslash is appended, so a base of C:\T
			// does not match C:\TX (C:\T\ is not a prefix of C:\TX\). The strict length test
			// rejects the base folder itself, and the comparison ignores case.
			string basePath = ZlpPathHelper.GetFullPath(baseFolder.FullName).TrimEnd('\\', '/') + "\\";
			string path = ZlpPathHelper.GetFullPath(folder.FullName).TrimEnd('\\', '/') + "\\";
			return path.Length > basePath.Length && path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		private static bool getBool(IEnumerable<InfoValue> additionalInfos, string key)
		{
			if (additionalInfos == null) return false;
			// The key is matched with ordinal, case-sensitive equality, and a missing key yields
			// false.
			InfoValue infoValue = additionalInfos.FirstOrDefault(i => i.Key == key);
			return infoValue != null && ConvertHelper.ToBoolean(infoValue.Value);
		}

		private static void notifyNeedRebuildWebsite()
		{
			// The rebuild is skipped while the host is exiting or when no project is loaded. The
			// command runs on the thread pool, so the download call does not wait for the build.
			if(!MainHost.Instance.IsExiting && MainHost.Instance.Project.IsLoaded)
			{
				ThreadPoolManager.Instance.QueueWorkItem("Notifying to need rebuild website after project template download.",
					AsynchronousMode.Asynchronous,
					(ThreadQueueWorkItemCallbackParameters parameters) =>
					{
						UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
					});
			}
		}

		/// <summary>
		/// Requests only this one template and no new ones, identified by its folder name and
		/// currently configured version, and flags whether it is incomplete.
		/// </summary>
		private static OnlineProjectTemplateLibraryDownloadProjectTemplateInformation getDownloadInfoSingle(RuntimeBusinessLogic.ProjectTemplates.Core.ProjectTemplate projectTemplate)
		{
			OnlineProjectTemplateLibraryDownloadProjectTemplateInformation info = new OnlineProjectTemplateLibraryDownloadProjectTemplateInformation();
			info.EnvironmentInfo = GetUpdateCheckInfo();
			info.WantSingleElementOnly = true;
			info.DontAddNewElements = true;
			info.ProjectTemplateInfos = new OnlineProjectTemplateLibrarySingleProjectTemplateInfo[]
			{
				new OnlineProjectTemplateLibrarySingleProjectTemplateInfo()
				{
					ProjectTemplateFolderName = projectTemplate.BaseFolderPath.Name,
					HaveProjectTemplateVersionNumber = projectTemplate.Configuration.Version.ToString(),
					IsIncomplete = IncompleteProjectTemplateHelper.IsProjectTemplateIncomplete(projectTemplate),
					UseOnlyWhileCheckingForNewProjectTemplates = false
				}
			};
			return info;
		}

		public static SafeApplicationEnvironmentInformation GetUpdateCheckInfo()
		{
			SafeApplicationEnvironmentInformation ei = new SafeApplicationEnvironmentInformation();
			ei.LicenseKey = LicenseManager.Instance.CurrentKey;
			ei.NetVersion = Environment.Version.ToString();
			// Filled from the current culture, not the UI culture, as a two-letter code.
			ei.UsedUILanguage3 = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
			ei.VersionDate = ProducerAssemblyInformation.ApplicationBuildDate;
			ei.VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString();
			ei.CurrentCultureLCID = CultureInfo.CurrentCulture.LCID;
			ei.CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID;
			ei.OS = Environment.OSVersion.VersionString;
			ei.Is64BitOperatingSystem = Environment.Is64BitOperatingSystem;
			ei.Is64BitProcess = Environment.Is64BitProcess;
			return ei;
		}
	}
}
