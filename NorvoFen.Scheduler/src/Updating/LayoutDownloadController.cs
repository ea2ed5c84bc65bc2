/*
 * Checks the project's layouts against the online layout library and installs whatever the server
 * reports as newer, as WidgetDownloadController does for widgets: the global layouts are listed
 * with their versions in one web-service call, and each outdated result is unpacked into its own
 * folder of the global layouts folder. The shared layout ("_shared") is checked on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Scheduler.App;
using NorvoFen.Scheduler.AppHost;
using NorvoFen.Scheduler.Logic;
using NorvoFen.Scheduler.OnlineLayoutLibrary;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Common.IO.Compression;
using EltaTor.Logging;
using ZetaLongPaths;

namespace NorvoFen.Scheduler.Updating
{
    internal sealed class LayoutDownloadController : ILayoutDownloadProcessImplementer
    {
        bool ILayoutDownloadProcessImplementer.CheckDownloadLayout(WebProject webProject, Layout layout, Cancelable cancelable)
        {
            // Adapts the interface call by turning the cancelable into the progress callback, so
            // cancellation is checked at both checkpoints in CheckDownloadLayout;
            // beforeDownloading and force keep their defaults.
            return CheckDownloadLayout(webProject, layout, () => CancelHelper.CheckThrowCancel(cancelable));
        }

        /// <summary>
        /// Uses the same adaptation as the layout check, applied to the shared layout.
        /// </summary>
        bool ILayoutDownloadProcessImplementer.CheckDownloadSharedLayout(WebProject webProject, Cancelable cancelable)
        {
            return CheckDownloadSharedLayout(webProject, () => CancelHelper.CheckThrowCancel(cancelable));
        }

        /// <summary>
        /// True when at least one layout was unpacked. Throws ZpSchedulerException when some
        /// layouts exist but may not be updated.
        /// </summary>
        public static bool CheckDownloadLayout(WebProject webProject, Layout layout, Action progressAction = null, Action beforeDownloading = null, bool force = false)
        {
            if (webProject == null)
                throw new ArgumentNullException(nameof(webProject));

            // A null layout produces a request with an empty layout list, while the environment
            // data is still sent.
            OnlineLayoutLibraryDownloadLayoutInformation info = getDownloadInfoAll(webProject, layout, force);

            // This first checkpoint runs before the web call is made.
            progressAction?.Invoke();
            OnlineLayoutLibrary.OnlineLayoutLibrary ws = WebServiceManager.Current.OnlineLayoutLibraryWS;
            OnlineLayoutLibraryDownloadLayoutResult result = ws.CheckDownloadLayout(info);
            // This second checkpoint runs after the reply arrives but before any layout folder is
            // emptied, so stopping here leaves the disk unchanged.
            progressAction?.Invoke();

            // With no layout results, ProcessResults is never reached, so beforeDownloading is not
            // invoked either.
            if (result.LayoutResults == null || result.LayoutResults.Length <= 0)
            {
                return false;
            }

            ProcessResults(webProject, result.AdditionalInfos, result.LayoutResults, beforeDownloading, out bool someForbidden, out bool any, out bool mustRebuild);
            if (mustRebuild)
            {
                WidgetDownloadController.NotifyNeedRebuildWebsite();
            }

            // This check runs after ProcessResults, so permitted layouts are already unpacked by
            // the time the exception is thrown.
            if (someForbidden)
                throw new ZpSchedulerException("Sie können einige Layouts nicht downloaden.");

            return any;
        }

        /// <summary>The parts all layouts share ("_shared" in the global layouts folder), checked each time.</summary>
        public static bool CheckDownloadSharedLayout(WebProject webProject, Action progressAction = null, Action beforeDownloading = null, bool force = false)
        {
            if (webProject == null)
                throw new ArgumentNullException(nameof(webProject));

            // The shared parts live in the "_shared" subfolder of the global layouts folder and
            // are wrapped in a Layout built from that folder.
            ZlpDirectoryInfo di = webProject.Context.GlobalFolderEnvironment.FolderStorageManager.GlobalLayoutsFolder.CombineDirectory("_shared");
            // Thanks to the short-circuit, a missing "_shared" folder returns false without any
            // web call.
            return di.Exists && CheckDownloadLayout(webProject, new Layout(di), progressAction, beforeDownloading, force);
        }

        /// <summary>
        /// Sets someForbidden when an outdated layout is not allowed and the reply's __layoutExists
        /// info is true. Sets any when a layout folder was replaced, and mustRebuild when a layout
        /// was unpacked and __mustRebuildWebsite is true.
        /// </summary>
        public static void ProcessResults(WebProject webProject, IList<InfoValue> additionalInfos, IList<OnlineLayoutLibrarySingleLayoutResult> results, Action beforeDownloading, out bool someForbidden, out bool any, out bool mustRebuild)
        {
            any = false;
            someForbidden = false;
            mustRebuild = false;

            // All three flags stay false, and beforeDownloading is skipped, when no result is
            // outdated; one outdated result is enough to proceed, even a forbidden one.
            if (results == null || results.Count <= 0 || results.All(r => r.YourVersionIsUpToDate))
            {
                return;
            }

            beforeDownloading?.Invoke();

            ZlpDirectoryInfo globalLayoutsFolder = webProject.Context.GlobalFolderEnvironment.FolderStorageManager.GlobalLayoutsFolder;
            foreach (OnlineLayoutLibrarySingleLayoutResult result in results)
            {
                // A forbidden layout that is already current is ignored. The existence flag is
                // read from the reply-wide infos, not from the single result.
                if (result.NotAllowedToSelectLayout)
                {
                    if (!result.YourVersionIsUpToDate && getBool(additionalInfos, "__layoutExists"))
                        someForbidden = true;
                }
                else if (!result.YourVersionIsUpToDate)
                {
                    // ContentFolderName comes from the server reply, so the combined path must lie
                    // strictly inside the global layouts folder before anything is deleted.
                    ZlpDirectoryInfo layoutFolder = globalLayoutsFolder.CombineDirectory(result.ContentFolderName);
                    // A bad name aborts the whole call with an exception; folders unpacked earlier
                    // in the loop stay written, and the statistics date is not set.
                    if (!isSubFolderOf(globalLayoutsFolder, layoutFolder))
                        throw new ZpSchedulerException("Ungültiger Layout-Ordnername „" + result.ContentFolderName + "“.");

                    // The old contents are removed first, so files dropped from the new version
                    // don't remain beside the unpacked ones.
                    layoutFolder.SafeDeleteContents();
                    LogCentral.Current.Info("[Layout download] Decompressing into folder „" + layoutFolder.FullName + "“.");
                    DecompressionHelper.DecompressFiles(result.ContentBytes, layoutFolder.FullName);
                    any = true;
                    // With |= the flag stays true once any unpacked layout has seen the rebuild
                    // info.
                    mustRebuild |= getBool(additionalInfos, "__mustRebuildWebsite");
                }
            }

            // The statistics date is updated only when at least one layout folder was actually
            // replaced.
            if (any)
            {
                SeoReleatedStatistics.Instance.DateLastInstalledContentUpdate = DateTime.Now;
            }
        }

        /// <summary>
        /// Both paths are normalized to end in one backslash. Example: base C:\L becomes C:\L\;
        /// ..\x resolves to C:\x\ and fails; sibling C:\L2\ fails the prefix test; an empty name
        /// gives C:\L\ itself and fails the length test.
        /// </summary>
        private static bool isSubFolderOf(ZlpDirectoryInfo baseFolder, ZlpDirectoryInfo folder)
        {
            string basePath = ZlpPathHelper.GetFullPath(baseFolder.FullName).TrimEnd('\\', '/') + "\\";
            string path = ZlpPathHelper.GetFullPath(folder.FullName).TrimEnd('\\', '/') + "\\";
            return path.Length > basePath.Length && path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Keys are compared with ==, which is ordinal and case-sensitive. A null list or a missing
        /// key yields false.
        /// </summary>
        private static bool getBool(IEnumerable<InfoValue> additionalInfos, string key)
        {
            if (additionalInfos == null) return false;
            InfoValue kv = additionalInfos.FirstOrDefault(i => i.Key == key);
            return kv != null && kv.Value.ToBoolean();
        }

        /// <summary>The layout asked about (its folder name and version); an incomplete or forced one is asked for anew.</summary>
        private static OnlineLayoutLibraryDownloadLayoutInformation getDownloadInfoAll(WebProject webProject, Layout layout, bool force)
        {
            // The request carries the environment snapshot, converted into this service's type,
            // plus at most one layout entry.
            return new OnlineLayoutLibraryDownloadLayoutInformation
            {
                EnvironmentInfo = toLayoutLibrary(WidgetDownloadController.GetUpdateCheckInfo()),
                LayoutInfos = layout == null ? new OnlineLayoutLibrarySingleLayoutInfo[0] : new[]
                {
                    new OnlineLayoutLibrarySingleLayoutInfo
                    {
                        // The server identifies the layout by its folder name. The version is null
                        // when the layout has no configuration.
                        LayoutFolderName = layout.BaseFolderPath.Name,
                        HaveLayoutVersionNumber = layout.Configuration?.Version.ToString(),
                        IsIncomplete = force || IncompleteLayoutHelper.IsLayoutIncomplete(layout),
                        UseOnlyWhileCheckingForNewLayouts = false
                    }
                }
            };
        }

        /// <summary>
        /// Copies each field from the widget library's environment type into this service's type of
        /// the same shape. The two proxies declare separate classes, so the snapshot from
        /// GetUpdateCheckInfo can't be passed directly.
        /// </summary>
        private static SafeApplicationEnvironmentInformation toLayoutLibrary(OnlineWidgetLibrary.SafeApplicationEnvironmentInformation info)
        {
            return new SafeApplicationEnvironmentInformation
            {
                LicenseKey = info.LicenseKey,
                NetVersion = info.NetVersion,
                UsedUILanguage3 = info.UsedUILanguage3,
                VersionDate = info.VersionDate,
                VersionNo = info.VersionNo,
                CurrentCultureLCID = info.CurrentCultureLCID,
                CurrentUICultureLCID = info.CurrentUICultureLCID,
                OS = info.OS,
                Is64BitOperatingSystem = info.Is64BitOperatingSystem,
                Is64BitProcess = info.Is64BitProcess
            };
        }
    }
}
