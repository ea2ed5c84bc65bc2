/*
 * Checks the project's own widgets against the online widget library and installs whatever the
 * server reports as newer. A version list is built from the project-scoped styles and sent in one
 * web-service call. Each outdated result is then unpacked into its own subfolder of the widgets
 * folder. After each unpack, the pages that use that widget are marked dirty, unless the reply
 * asks for a full rebuild. The reply's additional key/value infos drive the rebuild flag and the
 * forbidden check. They can also carry a new categories.json, which ProcessResults writes even
 * when no widget changed.
 */
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Linq;
using NorvoFen.Scheduler.App;
using NorvoFen.Scheduler.AppHost;
using NorvoFen.Scheduler.Logic;
using NorvoFen.Scheduler.OnlineWidgetLibrary;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesReading;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Common.IO.Compression;
using EltaTor.Logging;
using ZetaLongPaths;

namespace NorvoFen.Scheduler.Updating
{
    internal sealed class WidgetDownloadController : IWidgetDownloadProcessImplementer
    {
        /// <summary>
        /// Turns the cancelable into the progress callback, so cancellation is checked at each
        /// point where CheckDownloadWidgets invokes it.
        /// </summary>
        bool IWidgetDownloadProcessImplementer.CheckDownloadWidgets(WebProject webProject, Cancelable cancelable)
        {
            return CheckDownloadWidgets(webProject, () => CancelHelper.CheckThrowCancel(cancelable));
        }

        public static bool CheckDownloadWidgets(WebProject webProject, Action progressAction = null)
        {
            if (webProject == null)
                throw new ArgumentNullException(nameof(webProject));

            // The request lists every project-scoped widget by folder name and version, together
            // with environment and license data.
            OnlineWidgetLibraryDownloadWidgetInformation downloadInfo = getDownloadInfoAll(webProject);

            // First checkpoint, before the web call is made.
            progressAction?.Invoke(); // checkThrowCancel(cancelable)

            OnlineWidgetLibrary.OnlineWidgetLibrary wl = WebServiceManager.Current.OnlineWidgetLibraryWS;
            OnlineWidgetLibraryDownloadWidgetResult result = wl.CheckDownloadWidgets(downloadInfo);

            // Second checkpoint, after the reply arrives but before any widget folder is emptied
            // or written. Stopping here leaves the disk unchanged.
            progressAction?.Invoke(); // checkThrowCancel(cancelable)

            // With no widget results there is nothing to install. Returning here also skips the
            // categories.json update that ProcessResults would otherwise perform.
            if(result.WidgetResults == null || result.WidgetResults.Length <= 0)
            {
                return false;
            }

            bool someForbidden, any;
            ProcessResults(webProject.Context.GlobalFolderEnvironment, result.AdditionalInfos, result.WidgetResults, out someForbidden, out any, out bool mustRebuild);
            if (mustRebuild)
            {
                NotifyNeedRebuildWebsite();
            }

            // This check runs after processing, so permitted widgets are already unpacked and
            // their pages marked by the time the exception is thrown.
            if (someForbidden)
                throw new ZpSchedulerException("Sie können einige Widgets nicht downloaden.");

            // True when at least one widget was unpacked or categories.json was rewritten.
            return any;
        }

        /// <summary>
        /// someForbidden is set when an outdated widget is not allowed and the __widgetExists info
        /// is true. any is set when a widget folder or categories.json was written. mustRebuild is
        /// set when a widget was unpacked and the __mustRebuildWebsite info is true.
        /// </summary>
        public static void ProcessResults(IGlobalFolderEnvironment folderEnvironment, IList<InfoValue> additionalInfos, IList<OnlineWidgetLibrarySingleWidgetResult> results, out bool someForbidden, out bool any, out bool mustRebuild)
        {
            any = false;
            someForbidden = false;
            mustRebuild = false;

            // The widget loop runs only if at least one result is outdated. A list whose entries
            // are all up to date leaves all three flags false at this point.
            if (results != null && results.Count > 0 && results.Any(wr => !wr.YourVersionIsUpToDate)) // sometimes there are reults, each one is up to date. 
            {
                foreach (OnlineWidgetLibrarySingleWidgetResult result in results)
                {
                    if (result.NotAllowedToSelectWidget)
                    {
                        // A forbidden widget that is already current is ignored. Only an outdated
                        // one can set someForbidden, and only when __widgetExists is true.
                        if (!result.YourVersionIsUpToDate)
                        {
                            bool widgetDoesExist = getBool(additionalInfos, "__widgetExists");
                            if(widgetDoesExist)
                                someForbidden = true;
                        }
                    }
                    else if (!result.YourVersionIsUpToDate)
                    {
                        // ContentFolderName comes from the server reply, so the combined path is
                        // checked to lie strictly inside the widgets folder before anything is
                        // deleted.
                        ZlpDirectoryInfo widgetsFolder = SchedulerHost.Current.FolderScopeSearchContext.GlobalFolderEnvironment.FolderStorageManager.WidgetsFolder;
                        ZlpDirectoryInfo widgetFolder = widgetsFolder.CombineDirectory(result.ContentFolderName);
                        if (!isSubFolderOf(widgetsFolder, widgetFolder))
                        {
                            LogCentral.Current.Info("[Widget download] Skipping folder name „" + result.ContentFolderName + "“, it does not lie inside the widgets folder.");
                            continue;
                        }
                        // The old contents are removed first, so files dropped from the new
                        // version don't remain beside the unpacked ones.
                        widgetFolder.SafeDeleteContents();
                        LogCentral.Current.Info("[Widget download] Decompressing into folder „" + widgetFolder.FullName + "“.");
                        DecompressionHelper.DecompressFiles(result.ContentBytes, widgetFolder.FullName);
                        any = true;

                        const string mrwKey = "__mustRebuildWebsite";
                        bool mrw = getBool(additionalInfos, mrwKey);
                        // With |= the flag stays true once set. After one widget triggers a
                        // rebuild, later widgets in the loop skip per-page dirty marking.
                        mustRebuild |= mrw;

                        if (!mustRebuild)
                        {
                            // Without a full rebuild, only the pages that use this widget are
                            // marked for regeneration.
                            markWidgetPagesDirty(widgetFolder);
                        }
                    }
                }

                if (mustRebuild)
                {
                    LogCentral.Current.Info("[Widget download] Alle Seiten wurden Server-gesteuert als dirty markiert.");
                }

                if (any)
                {
                    // At this point any can only come from a replaced widget folder, because
                    // categories.json is handled below.
                    SeoReleatedStatistics.Instance.DateLastInstalledContentUpdate = DateTime.Now;
                }
            }

            if (additionalInfos != null)
            {
                // categories.json ist eigentlich kein Widget (und manche der unteren Fragen kräftig überflüssig
                InfoValue infoKeyValue = additionalInfos.FirstOrDefault(av => av.Key.EqualsNoCase("_categories.json-content"));
                string jsonContent = infoKeyValue?.Value;
                // The category list arrives as text under the key _categories.json-content,
                // matched case-insensitively. A missing or empty value leaves the existing
                // categories.json untouched.
                if (!string.IsNullOrEmpty(jsonContent))
                {
                    ZlpFileInfo jsonFile = folderEnvironment.FolderStorageManager.WidgetsFolder.CombineFile("categories.json");
                    // Replaces the whole file in the widgets folder of the passed folder
                    // environment.
                    jsonFile.WriteAllText(jsonContent);

                    LogCentral.Current.Info($"[Widget download] 'categories.json' wurde aktualisiert („{jsonFile}“).");
                    any = true;
                }
            }
        }

        /// <summary>
        /// Uses the widget folder name as the article style name, collects the distinct page IDs of
        /// the articles with that style, and sets each page dirty with a reason text. Example: two
        /// articles of the style on page 7 and one on page 9 mark pages 7 and 9 once each.
        /// </summary>
        private static void markWidgetPagesDirty(ZlpDirectoryInfo widgetFolder)
        {
            string widgetName = widgetFolder.Name;
            WebProject webProject = SchedulerHost.Current.Project;
            IEnumerable<int> pids = webProject.ArticleManager.GetArticlesByArticleStyleName(widgetName).Select(a => a.PageID).Distinct();
            pids.ForEach(id =>
                webProject.DependencyManager.SetPageDirty(
                    webProject.PageManager.GetPageByID(id), 
                    StoreInformation.All, 
                    "Widget „" + widgetName + "“, das auf dieser Seite verwendet wird, wurde vom Server aktualisiert.", 
                    WebDependencyManager.MenuCacheRelevance.Dependent)
            );
        }

        private static bool isSubFolderOf(ZlpDirectoryInfo baseFolder, ZlpDirectoryInfo folder)
        {
            // Both paths are normalized and end in exactly one backslash. This keeps a sibling
            // such as C:\W2 from matching base C:\W, and the length test rejects the base itself.
            // Example: base C:\W becomes C:\W\. A name of ..\x resolves to C:\x\ and fails, while
            // sub gives C:\W\sub\ and passes.
            string basePath = ZlpPathHelper.GetFullPath(baseFolder.FullName).TrimEnd('\\', '/') + "\\";
            string path = ZlpPathHelper.GetFullPath(folder.FullName).TrimEnd('\\', '/') + "\\";
            return path.Length > basePath.Length && path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private static bool getBool(IEnumerable<InfoValue> additionalInfos, string key)
        {
            if (additionalInfos == null) return false;
            // Keys are compared with ==, which is ordinal and case-sensitive, unlike the
            // categories lookup. A null list or a missing key yields false.
            InfoValue kv = additionalInfos.FirstOrDefault(i => i.Key == key);
            return kv != null && kv.Value.ToBoolean();
        }

        /// <summary>
        /// Only styles with project scope are reported. Each one is identified to the server by its
        /// folder name, and WidgetID is sent empty.
        /// </summary>
        private static OnlineWidgetLibraryDownloadWidgetInformation getDownloadInfoAll(WebProject project)
        {
            // 2009.08.06: Yes, we really only want widgets („kein theme.css“) where scope==Project
            ReadArticleStyleInformation ai = new ScopedStylesReadController(project.Context.GetFolderScopeSearchContext(project)).ReadAllArticleStyles(false, true, true);
            OnlineWidgetLibraryDownloadWidgetInformation downloadInfo = new OnlineWidgetLibraryDownloadWidgetInformation
            {
                EnvironmentInfo = GetUpdateCheckInfo(),
                WidgetInfos = (from style in ai.AllStyles
                               where style.Scope == FolderScope.Project
                               select new OnlineWidgetLibrarySingleWidgetInfo
                               {
                                   HaveWidgetVersionNumber = style.Style.Version.ToString(),
                                   IsIncomplete = false,
                                   WidgetFolderName = ZlpPathHelper.GetDirectoryNameOnlyFromFilePath(style.Style.LoadedFromJsonFolderPath), // use not-official name
                                   WidgetID = String.Empty // schecken wir jetzt nicht aus Performance-Gründen, sondern Ordnernamen 
                               }).ToArray()
            };
            return downloadInfo;
        }

        internal static void NotifyNeedRebuildWebsite()
        {
        }

        /// <summary>
        /// Collects a snapshot of the license key, runtime version, cultures, build version and
        /// date, and OS bitness for the update-check request.
        /// </summary>
        internal static SafeApplicationEnvironmentInformation GetUpdateCheckInfo()
        {
            SafeApplicationEnvironmentInformation info = new SafeApplicationEnvironmentInformation
            {
                LicenseKey = LicensingV16.LicenseManager.Instance.CurrentKey,
                NetVersion = Environment.Version.ToString(),
                UsedUILanguage3 = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName,
                VersionDate = ProducerAssemblyInformation.ApplicationBuildDate,
                VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
                CurrentCultureLCID = System.Globalization.CultureInfo.CurrentCulture.LCID,
                CurrentUICultureLCID = System.Globalization.CultureInfo.CurrentUICulture.LCID,
                OS = Environment.OSVersion.VersionString,
                Is64BitOperatingSystem = Environment.Is64BitOperatingSystem,
                Is64BitProcess = Environment.Is64BitProcess,
            };
            return info;
        }
    }
}
