/*
 * Checks the online layout library for newer versions of globally installed layouts and installs
 * them. CheckDownloadLayout first confirms the internet and the web server can be reached. It then
 * sends one request that describes every global-scope layout and the user's environment, and hands
 * the per-layout answers to ProcessResults. ProcessResults empties each outdated layout's folder
 * and unpacks the returned zip bytes into it. Afterwards the caller logs what happened, queues a
 * website rebuild if the server asked for one, and throws if some layouts could not be updated.
 * CheckDownloadSharedLayout runs the same path for the "_shared" layout folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZetaAsync;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.LicensingV16;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.OnlineLayoutLibrary;
using NorvoFen.Main.Updating.Cumulated;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Common.IO.Compression;
using EltaTor.Logging;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.Updating.Layout
{
	/// <summary>
	/// Works only through static members, so the interface methods just forward to them.
	/// </summary>
	internal sealed class LayoutDownloadController : ILayoutDownloadProcessImplementer
	{
		#region ILayoutDownloadProcessImplementer Member

		/// <summary>
		/// Passes a cancellation check as the progress callback, with no before-download callback
		/// and force left false.
		/// </summary>
		bool ILayoutDownloadProcessImplementer.CheckDownloadLayout(WebProject webProject, NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout, Cancelable cancelable)
		{
			return CheckDownloadLayout(cancelable, webProject, layout, () => CancelHelper.CheckThrowCancel(cancelable));
		}

		bool ILayoutDownloadProcessImplementer.CheckDownloadSharedLayout(WebProject webProject, Cancelable cancelable)
		{
			return CheckDownloadSharedLayout(cancelable, webProject, () => CancelHelper.CheckThrowCancel(cancelable));
		}

		#endregion

		#region public static methods

		/// <summary>
		/// Returns true only if at least one layout was unpacked, and false when offline, when the
		/// server is unreachable or when the server reports nothing to update. The layout argument
		/// is used only to decide the stricter connection checks. The request itself covers all
		/// global layouts.
		/// </summary>
		public static bool CheckDownloadLayout(Cancelable cancelable, WebProject webProject, NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout, Action progressAction = null, Action beforeDownloading = null, bool force = false)
		{
			if (webProject == null)
				throw new ArgumentNullException("webProject");

			// For an incomplete layout the connection checks are called with true; per the
			// comments here they throw instead of letting the method return false quietly.
			if (IncompleteLayoutHelper.IsLayoutIncomplete(layout))
			{
				// If the layout is incomplete it must be downloaded:

				// Connects to the proxy:
				ProxyEnsurer.EnsureProxyConnected(
					"Für den Layout-Download müssen Sie mit dem Internet verbunden sein.",
					true);

				// Makes sure the Website-Entwickler-Server is available (Exception wird geworfen):
				InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable(
					"Für den Layout-Download müssen Sie mit dem Internet verbunden sein.",
					true, false);
			}

			// Prüft ob wir onlinesind
			if (!InternetConnectionCheckerHelper.CheckOrThrowIfNotConnected(
					"Für den Layout-Download müssen Sie mit dem Internet verbunden sein.", false, false))
			{
				// Offline without an incomplete layout is not an error here; the caller simply
				// sees that nothing was downloaded.
				return false;
			}

			// Same quiet early exit when the web server is unavailable.
			if (!InternetConnectionCheckerHelper.CheckOrThrowRalvenorWebServerNotAvailable(
					"Für den Layout-Download müssen Sie mit dem Internet verbunden sein.", false, false))
			{
				return false;
			}

			// Hier wird download etc. gemacht:

			OnlineLayoutLibraryDownloadLayoutInformation info;

			// Built before the progress callback so the slow service call is bracketed by two
			// progress calls, which per the existing comment keeps the caller from timing out.
			info = getDownloadInfoAll(); // Ermittelt die Informationen.

			if (progressAction != null)
				progressAction();  // Verhindert einen Timeout element 00675f3
			OnlineLayoutLibrary.OnlineLayoutLibrary ws = WebServiceManager.Current.OnlineLayoutLibraryWS;
			// Sends the installed versions and incomplete flags; the answer holds one result per
			// layout plus key/value infos that apply to the whole response.
			OnlineLayoutLibraryDownloadLayoutResult downloadResult = ws.CheckDownloadLayout(info);

			if (progressAction != null)
				progressAction(); // Verhindert einen Timeout element 00675f3

			WhatHappenedUpdateInfo whatHappened;
			bool someForbidden;
			bool any;
			bool mustRebuild;
			// Überprüfen

			if (downloadResult.LayoutResults == null || downloadResult.LayoutResults.Length <= 0)
			{
				// Alles gut, nichts zu tun.
				return false;
			}
			else
			{
				whatHappened = new WhatHappenedUpdateInfo();

				// Unpacks all allowed updates first; the forbidden case is only reported below, so
				// layouts that could be updated stay installed even when the method throws.
				ProcessResults(cancelable, downloadResult.AdditionalInfos, downloadResult.LayoutResults, beforeDownloading, out someForbidden,
					out any, out mustRebuild, whatHappened);
				whatHappened.LogAll();

				if (mustRebuild)
					notifyNeedRebuildWebsite();

				// Thrown after the log and the rebuild request so both still happen when some
				// layouts were refused.
				if (someForbidden)
					throw new ZpMainException(
						"Sie können einige Layouts nicht downloaden.");

				// Returns true wenn was download wurde:
				return any;
			}
		}

		/// <summary>
		/// Looks for the "_shared" folder under the project context's global layouts folder and, if
		/// present, runs the normal download check with it. It returns false when the folder is
		/// absent.
		/// </summary>
		public static bool CheckDownloadSharedLayout(Cancelable cancelable, WebProject webProject, Action progressAction = null, Action beforeDownloading = null, bool force = false)
		{
			if (webProject == null)
				throw new ArgumentNullException("webProject");

			bool updated = false;
			//Zum schluss noch das Shared layout dazudownloaden: (Bitte keinen Versionscheck, sondern einfach so machen auch wenn es immer wiederholt wird.):
			ZlpDirectoryInfo globalLayoutsFolder = webProject.Context.GlobalFolderEnvironment.FolderStorageManager.GlobalLayoutsFolder;
			ZlpDirectoryInfo di = globalLayoutsFolder.CombineDirectory("_shared");
			if (di.Exists)
			{
				NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout layout = new NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout(di);
				bool lUpdate = CheckDownloadLayout(cancelable, webProject, layout, progressAction, beforeDownloading, force);
				if (lUpdate)
					updated = true;
			}

			return updated;
		}

		#region Internal processing for both server runs

		/// <summary>
		/// Sets the three out flags from the server results, emptying and re-extracting each
		/// allowed outdated layout in order. Cancellation is checked before each result, so a
		/// cancel can leave earlier layouts already replaced.
		/// </summary>
		public static void ProcessResults(Cancelable cancelable, IList<InfoValue> additionalInfos, IList<OnlineLayoutLibrarySingleLayoutResult> results, Action beforeDownloading, out bool someForbidden, out bool any, out bool mustRebuild, WhatHappenedUpdateInfo whatHappened)
		{
			any = false;
			someForbidden = false;
			mustRebuild = false;

			// Does nothing, not even the before-download callback, when every result reports its
			// version as up to date.
			if (results != null && results.Count > 0 && results.Any(wr => wr.YourVersionIsUpToDate == false))
			{
				CancelHelper.CheckThrowCancel(cancelable);

				// Called once for the whole batch, not per layout.
				if (beforeDownloading != null)
					beforeDownloading();

				foreach (OnlineLayoutLibrarySingleLayoutResult result in results)
				{
					CancelHelper.CheckThrowCancel(cancelable);

					if (result.NotAllowedToSelectLayout == true)
					{
						if (result.YourVersionIsUpToDate == false)
						{
							// ACHTUNG: Hier ist so getan als hätten Sie es heruntergeladen, aber update nicht mehr möglich
							bool layoutExists = getBool(additionalInfos, "__layoutExists");
							// The "__layoutExists" flag comes from the response-wide infos, so it
							// gives the same answer for every forbidden result in the batch.
							if (layoutExists)
								someForbidden = true; // Anzeigen, dass es das gibt aber nicht updatebar ist
						}
					}
					else
					{
						if (result.YourVersionIsUpToDate == false)
						{
							// Uses the main host's global layouts folder, not the folder of the
							// project passed to the caller.
							ZlpDirectoryInfo globalLayoutsFolder = AppHost.MainHost.Instance.FolderScopeSearchContext.GlobalFolderEnvironment.FolderStorageManager.GlobalLayoutsFolder;
							// ein Update für ein Layout:
							// Den Ordner löschen:
							ZlpDirectoryInfo globalLayoutDi = globalLayoutsFolder.CombineDirectory(result.ContentFolderName);
							// The folder name comes from the server response; this rejects names
							// that resolve outside the global layouts folder, or to that folder
							// itself, before anything is deleted.
							if (!isInsideFolder(globalLayoutsFolder, globalLayoutDi))
								throw new ZpMainException(
									"Ungültiger Layout-Ordnername „" + result.ContentFolderName + "“.");
							// Emptied first so files dropped from the new layout version do not
							// stay behind next to the unpacked ones.
							globalLayoutDi.SafeDeleteContents();

							// Nun das Zip-File entpacken:

							// Hier passiert der schritt den man früher in einer seperaten ANwendung gemacht hat:

							string text = "[Layout download] Decompressing into folder „" + globalLayoutDi.FullName + "“.";
							LogCentral.Current.Info(text);
							whatHappened.AddLine(text);

							DecompressionHelper.DecompressFiles(result.ContentBytes, globalLayoutDi.FullName);

							any = true;
							// Once any layout has asked for a rebuild, later layouts cannot clear
							// the flag.
							mustRebuild = mustRebuild || getBool(additionalInfos, "__mustRebuildWebsite");
						}
					}
				}
			}

			// The install date is recorded only when at least one layout was actually unpacked.
			if (any)
			{
				// Datum notieren:
				SeoReleatedStatistics.Instance.DateLastInstalledContentUpdate = DateTime.Now;
			}
		}

		#endregion Internal processing for both server runs

		#endregion public static methods

		#region private methods

		/// <summary>
		/// Normalizes both paths to full form with exactly one trailing backslash, then requires a
		/// strict, case-insensitive prefix. Example: base "C:\L" becomes "C:\L\" and "C:\L\abc"
		/// becomes "C:\L\abc\", which is longer and starts with the base, so the result is true. A
		/// folder resolving to "C:\" or back to "C:\L" fails the prefix or length test.
		/// </summary>
		private static bool isInsideFolder(ZlpDirectoryInfo baseFolder, ZlpDirectoryInfo folder)
		{
			string basePath = ZlpPathHelper.GetFullPath(baseFolder.FullName).TrimEnd('\\', '/') + "\\";
			string path = ZlpPathHelper.GetFullPath(folder.FullName).TrimEnd('\\', '/') + "\\";
			return path.Length > basePath.Length && path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Returns false for a null list or a missing key. Otherwise the first entry with an
		/// exactly matching key is converted.
		/// </summary>
		private static bool getBool(IEnumerable<InfoValue> additionalInfos, string key)
		{
			if (additionalInfos == null)
				return false;

			InfoValue infoValue = additionalInfos.FirstOrDefault(i => i.Key == key);
			return infoValue != null ? ConvertHelper.ToBoolean(infoValue.Value) : false;
		}

		private static void notifyNeedRebuildWebsite()
		{
			// Skipped while the app is exiting or no project is loaded. Otherwise the rebuild
			// command is queued on the thread pool, so the download path does not wait for it.
			if (!MainHost.Instance.IsExiting && MainHost.Instance.Project.IsLoaded == true)
			{
				// 00500: Diesen Aufruf auf den BackgroundWorker stellen, damit es seriell ausgeführt wird:
				// 00494: ThreadPool statt neuem Thread verwenden:
				ThreadPoolManager.Instance.QueueWorkItem("Notifying to need rebuild website after layout download.",
					AsynchronousMode.Parallel, delegate (ThreadQueueWorkItemCallbackParameters a)
				 {
					 UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
				 });
			}
		}

		/// <summary>
		/// Collects layouts from both work and global folders, but sends only the global-scope
		/// ones, each with its folder name, version and incomplete flag.
		/// </summary>
		private static OnlineLayoutLibraryDownloadLayoutInformation getDownloadInfoAll()
		{
			// alle <- mit Einschränkungsgründen
			IEnumerable<NorvoFen.RuntimeBusinessLogic.Layouts.Core.Layout> layouts = LayoutSelectionController.GetAllLayouts(
				MainHost.Instance.FolderScopeSearchHelper.GetFolders(FolderKind.WorkAndGlobal, FolderSortOrder.GlobalThanWorkFolders),
				true);

			return new OnlineLayoutLibraryDownloadLayoutInformation()
			{
				EnvironmentInfo = GetUpdateCheckInfo(),
				LayoutInfos = layouts.Where(l => l.Scope == FolderScope.Global).Select(
					layout => new OnlineLayoutLibrarySingleLayoutInfo()
					{
						LayoutFolderName = layout.BaseFolderPath.Name,
						HaveLayoutVersionNumber = layout.Configuration.Version.ToString(),
						IsIncomplete = IncompleteLayoutHelper.IsLayoutIncomplete(layout), // Damit es erneut heruntergeladen wird obwohl es die selbe versionsnummer hat
						UseOnlyWhileCheckingForNewLayouts = false,
					}).ToArray()
			};
		}

		/// <summary>
		/// Gibt die informationen über die installierte Software des Benutzers
		/// </summary>
		internal static SafeApplicationEnvironmentInformation GetUpdateCheckInfo()
		{
			// Describes the license key, runtime, languages, build, cultures, OS and bitness, so
			// the server can choose layout versions for this installation.
			var ret = new SafeApplicationEnvironmentInformation
			{
				// Schlüssel + Version:
				LicenseKey = LicenseManager.Instance.CurrentKey,
				NetVersion = Environment.Version.ToString(),

				// Sprachen:
				UsedUILanguage3 = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName,

				// Nur für Welcome-Page-Updates UND versionsabhängige Layoutinstallation
				VersionDate =ProducerAssemblyInformation.ApplicationBuildDate,
				VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
				// Aktuelle Kultur (beeinflusst natürlich auch die Allerlei-Seiten)
				CurrentCultureLCID = CultureInfo.CurrentCulture.LCID,
				CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID,
				// Betriebsystem
				OS = Environment.OSVersion.VersionString,
				// 64 Bit
				Is64BitOperatingSystem = Environment.Is64BitOperatingSystem,
				Is64BitProcess = Environment.Is64BitProcess
			};

			return ret;
		}

		#endregion private methods
	}
}
