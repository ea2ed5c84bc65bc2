/*
 * Brings an HTML page up to date before the preview server serves it. The page ID is taken from a
 * "page-id=" query value or, failing that, from the main form's URL lookup. A rebuild then runs if
 * the page's file is missing or its build state is dirty. External requests reload the page and
 * check its output state under a shared lock, while internal requests check the preview states.
 * Each build is started through the command router and waited on for at most five seconds.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using JetBrains.Annotations;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central.BackgroundImplementations;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.DeveloperMode.DirtyCalculation;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using EltaTor.Common;
using EltaTor.Logging;

namespace NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer
{
    internal static class PreviewPageOnDemandGenerator
    {
        public static void CheckGeneratePage(string filePath, [NotNull] Uri url, bool isExternalCall)
        {
            // This is an exact comparison with "text/html"; other types are ignored.
            if (PreviewWebServer.AdjustExtensions(ZlpPathHelper.GetExtension(filePath)) == "text/html")
            {
                int pageID = getPageIDForFile(url);
                if (pageID > 0)
                {
                    // Passing "file is missing" as force means a page that has no file on disk is
                    // built whatever its dirty state.
                    doCheckGeneratePage(pageID, !ZlpIOHelper.FileExists(filePath), isExternalCall);
                }

                // This is set even when pageID is zero or negative, so a request that matches no
                // page overwrites the previous value.
                MainHost.Instance.PreviewWebServer.LastPreviewPageID = pageID;
            }
        }

        /// <summary>
        /// A single lock is shared by all pages, so only one external reload-and-build runs at a
        /// time.
        /// </summary>
        private static readonly object ExternalBuildLock = new object();

        private static void doCheckGeneratePage(int pageID, bool force, bool isExternalCall)
        {
            var webProject = MainHost.Instance.WebProject;
            // Nothing is built unless a non-empty project is loaded and the ID resolves to a page.
            if (webProject != null && !webProject.IsEmpty && webProject.IsLoaded)
            {
                var page = webProject.PageManager.GetPageByID(pageID);
                if (page != null)
                {
                    coreDoCheckGeneratePage(page, force, isExternalCall);
                }
            }
        }

        private static void coreDoCheckGeneratePage(WebPage page, bool force, bool isExternalCall)
        {
            // A forced build skips the lock and the dirty checks.
            if (force)
            {
                doBuildPage(page, isExternalCall);
            }
            else if (isExternalCall)
            {
                lock (ExternalBuildLock)
                {
                    // even in developer mode, the HTML code rendered in developer mode is not good since the browser
                    // processes the scripts, resulting in messed up pages, which also makes it impossible to really
                    // inspect the HTML.
                    page.Reload();
                    // The check runs after Reload, against the output state rather than the
                    // preview states.
                    if (page.OutputBuildState == PageBuildState.Dirty)
                    {
                        doBuildPage(page, true);
                    }
                }
            }
            else
            {
                // The page is rebuilt if either the immediate or the delayed preview state is
                // dirty.
                if (page.PreviewBuildState == PageBuildState.Dirty || page.PreviewDelayedBuildState == PageBuildState.Dirty)
                {
                    doBuildPage(page, false);
                }
            }
        }

        private static void doBuildPage(WebPage page, bool isExternalCall)
        {
            var finished = new ManualResetEventSlim(false);
            finished.Reset();
            // The command gets the page, the Output flavor for external calls or Preview
            // otherwise, and a callback that signals the event.
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs()
                                                                       .SetValue("page", page)
                                                                       .SetValue("outputFlavor", isExternalCall ? OutputFlavor.Output : OutputFlavor.Preview)
                                                                       .SetValue("finishedAction",
                                                                           () => finished.Set()));
            const int maxWaitTimeMS = 5 * 1000;
            // The wait's result is not checked, so the caller carries on the same way whether the
            // build finished or the five seconds ran out.
            finished.SafeWaitOne(maxWaitTimeMS);
        }

        private static int getPageIDForFile(Uri url)
        {
            // Example: the query "?page-id=42" yields 42. A value of 0, or no digits after the
            // key, falls through to the URL lookup.
            if (url.Query.Contains("page-id="))
            {
                Match match = Regex.Match(url.Query, @"page-id=([0-9]+)", RegexOptions.None);
                if (match.Success)
                {
                    int pageIDFromUrl = ConvertHelper.ToInt32(ProducerStringHelper.GetEffectiveMatchGroups(match)[1].Value);
                    if (pageIDFromUrl > 0)
                    {
                        return pageIDFromUrl;
                    }
                }
            }
            var mainForm = (MainForm) MainHost.Instance.ApplicationContext.MainForm;
            // The lookup gets the full URL string. A result of zero or less is treated by the
            // caller as "no page".
            int pageID = mainForm.PageUrlLookup.GetPageIDForUrl(url.ToString());
            return pageID;
        }
    }
}
