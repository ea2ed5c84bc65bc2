/*
 * Regenerates a preview page on demand when the preview web server serves an HTML file. A page ID
 * is found first from a "page-id=" query parameter, then from the main form's URL lookup. Only a
 * positive ID leads to loading the page from the current project and routing a GenerateCurrentPage
 * command through the command routing engine. The build is forced when the file is missing on
 * disk; otherwise it runs only when the page's preview state is Dirty.
 */
using System;

using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

using NorvoFen.Main.UI.Main.MainWindow;

using ZetaLongPaths;

using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Code.CommandRouting;
using Zeta.EnterpriseLibrary.Common;

using System.Text.RegularExpressions;
using NorvoFen.RuntimeBase.Sys;


namespace NorvoFen.Main.Code.WebServer {
    internal sealed class PreviewPageOnDemandGenerator {
        #region Call
        /// <summary>
        /// filePath is the local file behind the request, and url is the URL that was requested.
        /// </summary>
        public static void CheckGeneratePage(string filePath, Uri url) { 
            // to keep it fast and save, only check 'html'-pages
            string extension = ZlpPathHelper.GetExtension(filePath);
            // Any extension whose result is not "text/html" returns without a lookup.
            if(PreviewWebServer.AdjustExtensions(extension) == "text/html") {
                int pageID = getPageIDForFile(url);
                // IDs of zero or below mean the URL matched no page, so nothing is built.
                if (pageID > 0) {
                    // A missing file, such as a page that was never generated, forces a build
                    // regardless of its state.
                    doCheckGeneratePage(pageID, force:!ZlpIOHelper.FileExists(filePath));
                }
            }
        }
        #endregion

        #region CheckGeneratePage
        static void doCheckGeneratePage(int pageID, bool force) {
            WebProject webProject = MainHost.Current.WebProject;
            // Does nothing when no project is open, or when it is empty or not yet loaded.
            if(webProject != null && !webProject.IsEmpty && webProject.IsLoaded) {
                WebPage page = webProject.PageManager.GetPageByID(pageID, Zeta.EnterpriseLibrary.Data.Caching.DataCacheUsage.None);
                if (page != null) {
                    coreDoCheckGeneratePage(page, force);
                }
            }
        }
        static void coreDoCheckGeneratePage(RuntimeBusinessLogic.Webbing.Pages.WebPage page, bool force) {
            if(force || page.PreviewBuildState == PageBuildState.Dirty) {
                doBuildPage(page);
            }
        }
        static void doBuildPage(RuntimeBusinessLogic.Webbing.Pages.WebPage page) {
            UICommandArgs args = new UICommandArgs();
            args.Values["page"] = page;
            // The page travels to the command handler in the args under the "page" key.
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage, args);
        }
        #endregion

        #region Match for pageid
        static int getPageIDForFile(Uri url) {
            // For example, "?page-id=42" yields 42. Zero, or no digits after the key, falls
            // through to the URL lookup.
            if(url.Query.Contains("page-id=")) {
                Match match = Regex.Match(url.Query, @"page-id=([0-9]+)", RegexOptions.None);
                if (match.Success) {
                    // Group 1 holds the digit run captured by the pattern.
                    int pageId = ConvertHelper.ToInt32(ProducerStringHelper.GetEffectiveMatchGroups(match)[1].Value);
                    if (pageId > 0) {
                        return pageId;
                    }
                }
            }

            // warning: aka not thread-safe;
            MainForm mainForm = (MainForm)(MainHost.Current.ApplicationContext.MainForm);
            int id = mainForm.PageUrlLookup.GetPageIDForUrl(url.ToString());
            return id;
        }
        #endregion
    }
}
