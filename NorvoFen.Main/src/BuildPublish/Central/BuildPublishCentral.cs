using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central.BackgroundImplementations;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.BuildPublish.UserInformation;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.BuildPublish.Preview;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.Assets;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.MiscTools;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using NorvoFen.Main.Properties;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.Shop;
using NorvoFen.RuntimeBusinessLogic.Shop;

namespace NorvoFen.Main.BuildPublish.Central
{
    /// <summary>
    /// Central command-routing target for build and publish of the website.
    /// </summary>
    /// <listing file="_specification/Doku_CommandRouting.txt" title="Description of command routing" />
    public class BuildPublishCentral : IUICommandRoutingTarget
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildPublishCentral"/> class.
        /// </summary>
        public BuildPublishCentral()
        {
            UICommandRoutingEngine.Current.AddTarget(this);
        }

        #endregion

        #region IUICommandRoutingTarget implementation

        /// <summary>
        /// Calculates if a <see cref="UICommand" /> is enabled or not.
        /// The result must be set back in the reference parameter <paramref name="isEnabled" />.<br />
        /// It returns <see cref="UICommandResultInformation.ContinueRouting" /> when the routing should be continued at
        /// the other routing target or <see cref="UICommandResultInformation.WasProcessed" /> when no further routing is
        /// needed.
        /// </summary>
        /// <param name="isEnabled">
        /// Is set back with the result if the given <see cref="UICommand" /> must be enabled or not
        /// </param>
        /// <param name="command">The currently checked command</param>
        /// <param name="args">The arguments of the command check</param>
        /// <returns>Returns <see cref="UICommandResultInformation.ContinueRouting" /> or <see cref="UICommandResultInformation.WasProcessed" />;
        /// If<see cref="UICommandResultInformation.WasProcessed" /> is returned, then no further routing is necessary and stopped.
        /// </returns>
        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(
            ref bool isEnabled,
            UICommand command,
            UICommandArgs args)
        {
            // Every command handled here answers WasProcessed, even when it is disabled. Only
            // commands not listed fall through to the other routing targets.
            var appState = MainHost.Instance.CommonUIStateContext;
            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
            var sel = mainForm.PageTreeControl.TreeView.SelectionInfo;
            bool bgPublishingIdle = mainForm.IsBackgroundRenderingPublishingIdle;

            if (command == AppCommandTypes.ShowPageInPreview)
            {
                isEnabled = appState.IsWebProjectLoaded && sel.SelectionMode == TreeSelectionMode.Page;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildWebsiteCurrentPage)
            {
                // Building a single page also requires the background render/publish queue to be
                // idle. Previewing alone does not.
                isEnabled = appState.IsWebProjectLoaded && bgPublishingIdle && sel.SelectionMode == TreeSelectionMode.Page;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.ShowWebsiteLocalPreview)
            {
                isEnabled = appState.IsWebProjectLoaded;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.ShowWebsiteServerPreview)
            {
                // A server preview only makes sense once the project has been published at least
                // once.
                isEnabled = appState.IsWebProjectLoaded && MainHost.Instance.Project.WasEverPublished;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildWebsiteSimple)
            {
                isEnabled = bgPublishingIdle && appState.IsWebProjectLoaded;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildWebsiteComplete)
            {
                isEnabled = bgPublishingIdle && appState.IsWebProjectLoaded;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildWebsiteConfigurable)
            {
                // The configurable build and all publish commands are limited to the web master
                // role. The simple and complete builds are open to any user with a loaded project.
                isEnabled = bgPublishingIdle && appState.IsWebProjectLoaded && appState.IsWebMaster;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildAndPublishWebsiteSimple)
            {
                isEnabled = bgPublishingIdle && appState.IsWebProjectLoaded && appState.IsWebMaster;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildAndPublishWebsiteComplete)
            {
                isEnabled = bgPublishingIdle && appState.IsWebProjectLoaded && appState.IsWebMaster;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildAndPublishWebsiteConfigurable)
            {
                isEnabled = bgPublishingIdle && appState.IsWebProjectLoaded && appState.IsWebMaster;
                return UICommandResultInformation.WasProcessed;
            }
            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Executes a <see cref="UICommand" />.
        /// It returns <see cref="UICommandResultInformation.ContinueRouting" /> when the routing should be continued at the other
        /// routing target or <see cref="UICommandResultInformation.WasProcessed" /> when no further routing is needed.
        /// </summary>
        /// <param name="command">The command to execute</param>
        /// <param name="args">The arguments for the command</param>
        /// <returns>Returns <see cref="UICommandResultInformation.ContinueRouting" /> or <see cref="UICommandResultInformation.WasProcessed" />;
        /// If<see cref="UICommandResultInformation.WasProcessed" /> is returned, then no further routing is necessary and stopped.
        /// </returns>
        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
        {
            if (command == AppCommandTypes.ShowPageInPreview)
            {
                showPageInPreview(args.Values["page"] as WebPage);
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildWebsiteCurrentPage)
            {
                generatePage(args);
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.ShowWebsiteLocalPreview)
            {
                showWebsiteLocalPreview();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.ShowWebsiteServerPreview)
            {
                showWebsiteServerPreview();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildWebsiteSimple)
            {
                buildWebsiteSimple();
                return UICommandResultInformation.WasProcessed;
            }
            // BuildDirtyShopItems is executed here but has no branch in CheckCommandEnabled. Its
            // enabled state is therefore decided by a later routing target.
            if (command == AppCommandTypes.BuildDirtyShopItems)
            {
                buildDirtyShopItems();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildWebsiteComplete)
            {
                buildWebsiteComplete();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildWebsiteConfigurable)
            {
                buildWebsiteConfigurable();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildAndPublishWebsiteSimple)
            {
                // "did-notify" is true when the caller already showed the hosting notice, so the
                // publish method does not ask the user a second time.
                buildAndPublishWebsiteSimple(args.Values["did-notify"].ToBoolean());
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildAndPublishWebsiteComplete)
            {
                buildAndPublishWebsiteComplete(args.Values["did-notify"].ToBoolean());
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.BuildAndPublishWebsiteConfigurable)
            {
                buildAndPublishWebsiteConfigurable(args.Values["did-notify"].ToBoolean());
                return UICommandResultInformation.WasProcessed;
            }
            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Performs a real update of the UI-Status. It already must check the current selections itself and decide what to 
        /// update and what not. Also it can buffer the UI updating and do the real updating delayed. The information struct
        /// <paramref name="information" /> contains all UI status flags with the new values for them and decides which
        /// control must update or not. The updating logic target can then only use this information for real updating then.<br />
        /// If the status updating logic need more information, then it can enqueue a new asynchronous call to itself,
        /// in that case it should return immediately from the synchronous updating call, to prevent the main thread does have
        /// to wait longer as necessary.<br />
        /// The method is not necessarily called at the main UI thread.
        /// </summary>
        /// <param name="information">
        /// Contains all UiStatus flags with the new current values and which control must update or not
        /// </param>
        /// <listing file="_Specification/Doku_UIStatusFlags.txt" />
        public void DoUpdateUI(UpdateUIInformation information)
        {
        }

        /// <summary>
        /// Performs the final and real asynchronous updating of the UI, everything WITHOUT set "<paramref name="userState" /> = 'NoIndicativeValue'" was
        /// not executed at <see cref="DoUpdateUI" /> but after this method comes through the messaging queue. The user state
        /// could have been set before also to 'NoIndicativeValue', so you should gain on safe side and also run the code
        /// at when the <paramref name="userState" /> is NULL. Throws an exception when called when another UI updating call,
        /// to <see cref="DoUpdateUI" />) is still pending.
        /// </summary>
        /// <param name="userState">
        /// The user state NULL or <see cref="UpdateUIInformation" /> from call <see cref="DoUpdateUI" />
        /// </param>
        void IUICommandRoutingTarget.PerformUpdateUI(object userState)
        {
        }

        /// <summary>
        /// Holds the visual <see cref="Control" /> with is will get all UI Updating and if it is null,
        /// there no control holder. The UI Updating will directly taken place synchronous, have to be
        /// called at the main thread without any disturbing - this will only happen if the
        /// <see cref="IUICommandRoutingTarget.ObservableControl" /> is null, tough, otherwise all is synchronous.
        /// </summary>
        Control IUICommandRoutingTarget.ObservableControl => null;
        #endregion

        #region Section: Public HTML-Generation Helper

        /// <summary>
        /// Creates the external browser preview URL for the specified page and determines the redirect    URL and local file (if URL not possible).
        /// </summary>
        /// <param name="previewFileOrHttpUrl">The out preview file or HTTP URL.</param>
        /// <param name="realUrl">The out URL.</param>
        /// <param name="page">The page.</param>
        public static void MakePageExternalBrowserPreviewUrl(out string previewFileOrHttpUrl, out string realUrl, WebPage page)
        {
            var webProject = page.WebProject;
            // realUrl is the page's local output address, and the external preview root gets it
            // appended as its "url" parameter. So the browser opens the preview root and is
            // pointed at the real page from there.
            realUrl = webProject.CompletePaths(GeneralPreviewHelper.DefaultLocalOutputUrlUnexpanded, page, new StoreInformation(OutputFlavor.Output));
            var externalPreviewUrl = webProject.CompletePaths(GeneralPreviewHelper.ExternalPreviewingRootUrlUnexpanded, page, new StoreInformation(OutputFlavor.Output));

            var fileOrHttpUrl = ProducerUrlHelper.AppendParameter(externalPreviewUrl, "url", realUrl);

            previewFileOrHttpUrl = fileOrHttpUrl;
        }

        /// <summary>
        /// Creates the preview URL for the specified page.
        /// </summary>
        /// <param name="previewFilePath">The out preview file path.</param>
        /// <param name="previewHttpUrl">The out preview HTTP URL.</param>
        /// <param name="page">The page.</param>
        public static void MakePagePreviewUrl(out string previewFilePath, out string previewHttpUrl, WebPage page)
        {
            // This reads the project from MainHost and not from page.WebProject, as
            // MakePageExternalBrowserPreviewUrl does. The page is assumed to belong to the loaded
            // project.
            var webProject = MainHost.Instance.Project;
            previewHttpUrl = webProject.CompletePaths(GeneralPreviewHelper.DefaultLocalPreviewUrlUnexpanded, page, new StoreInformation(OutputFlavor.Preview));

            previewFilePath = webProject.CompletePaths(WebProjectSettingsOutput.LocalPreviewFilePath, page, new StoreInformation(OutputFlavor.Preview));

            // The page ID is set after path expansion, so placeholders in the template can't
            // change it. SetParameter replaces an existing "page-id" rather than adding a
            // duplicate.
            previewHttpUrl = appendPageID(page, previewHttpUrl);

            // Force updating of preview file (Chrome buffers the iframe apparently - so we are doing this by randomizing)
            previewHttpUrl = ProducerUrlHelper.AppendRandom(previewHttpUrl);
        }

        /// <summary>
        /// Appends the page identifier as an URL parameter.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="url">The URL to append.</param>
        /// <returns>Returns the URL.</returns>
        static string appendPageID(IWebPage page, string url)
        {
            return new QueryString(url).SetParameter("page-id", page.ID).AllUrl;
        }

        /// <summary>
        /// Appends the anchor to the specified URL.
        /// </summary>
        /// <param name="url">The URL</param>
        /// <param name="anchorName">The name of the anchor.</param>
        /// <returns>Thr URL with the optional anchor.</returns>
        public static string AppendAnchor(string url, string anchorName)
        {
            appendAnchor(ref url, anchorName);
            return url;
        }

        /// <summary>
        /// Appends the anchor.
        /// </summary>
        /// <param name="previewFileOrHttpUrl">The URL to append it to.</param>
        /// <param name="anchorName">Name of the anchor.</param>
        static void appendAnchor(ref string previewFileOrHttpUrl, string anchorName)
        {
            // The random parameter must come before the fragment, because anything after '#' is
            // not sent as part of the query. Stray '#' marks are trimmed on both sides, so a call
            // like ("a.html#", "#top") yields "a.html?<random>#top" and not a double '#'.
            previewFileOrHttpUrl = String.IsNullOrEmpty(anchorName)
                                       ? ProducerUrlHelper.AppendRandom(previewFileOrHttpUrl)
                                       : (ProducerUrlHelper.AppendRandom(previewFileOrHttpUrl.TrimEnd('#')) + "#" + anchorName.TrimStart('#'));
        }
        #endregion

        #region Section: Private Methods

        /// <summary>
        /// Shows the page in preview.
        /// </summary>
        /// <param name="page">The page to show in preview.</param>
        static void showPageInPreview(WebPage page)
        {
            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
            // When the preview tab is hidden, nothing is built or shown. The preview is then
            // created on demand the next time it becomes visible.
            if (!mainForm.AreaTabControl.IsPreviewVisible)
            {
                return;
            }
            coreUpdateIntegratedPreview(page, null);
        }


        /// <summary>
        /// Updates the integrated preview.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="anchorName">Name of the anchor.</param>
        static void coreUpdateIntegratedPreview(WebPage page, string anchorName)
        {
            string previewFilePath, previewHttpUrl;
            MakePagePreviewUrl(out previewFilePath, out previewHttpUrl, page);

            LogCentral.Current.Info($"[coreUpdateIntegratedPreview] Beginne Seite '{page.Name}' (ID {page.ID}) mit URL '{previewHttpUrl}' anzuzeigen.");

            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;

            bool didShowBefore = false;
            // Two passes: when a preview file already exists but a rebuild is pending, that stale
            // file is shown at once and the rebuild still runs in the next block. The rebuild's
            // callback then replaces the stale view with the fresh output.
            if (ZlpIOHelper.FileExists(previewFilePath) && (page.PreviewBuildState == PageBuildState.BuildPending || page.PreviewDelayedBuildState == PageBuildState.BuildPending))
            {
                // Es gibt bereits eine Datei! Stellt sie aber bereits auch erst bald neu bereit => vorher schon in Vorschau anzeigen
                LogCentral.Current.Info($"[coreUpdateIntegratedPreview] Seite '{page.Name}' (ID {page.ID}) mit URL '{previewHttpUrl}' muss zwar erstellt werden, Datei ist aber vorhanden, zeige also diese Version vorab schon an.");
                page.Reload();
                mainForm.AreaTabControl.PreviewControl.ShowFile(previewFilePath, previewHttpUrl, false, anchorName, page.WantPhp());
                didShowBefore = true;
            }

            // This condition is the complement of "file present and nothing pending". So the else
            // branch only runs for an up-to-date file, and didShowBefore only keeps the stale-file
            // case from showing the same file twice.
            if (!ZlpIOHelper.FileExists(previewFilePath) || page.PreviewBuildState == PageBuildState.BuildPending || page.PreviewDelayedBuildState == PageBuildState.BuildPending)
            {
                // Datei ist gar nicht da => Seite muss eh erstellt werden
                LogCentral.Current.Info($"[coreUpdateIntegratedPreview] Seite '{page.Name}' (ID {page.ID}) mit URL '{previewHttpUrl}' muss erstellt werden.");

                var workLayout = page.WebProject.GetLayout(false);

                // Pages are bundled only when the layout has at least one asset with a synchronous
                // bundle dependency. With no layout, the null-coalescing makes this false, so the
                // page is built unbundled.
                bool bundleThis = workLayout?.Configuration.Assets.Any(a => a.Dependencies.HasFlag(BundleDependencies.Synchronous)) ?? false;

                BuildPublishCentralImplementation.GeneratePage(
                    page,
                    new StoreInformation(OutputFlavor.Preview),
                    bundleThis,
                    () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeGeneratePreview),
                    (info) => {
                        if (info?.Error == null)
                        {
                            new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.AfterSuccessGeneratePreview);

                            // A missing info or a null IsLast counts as the last item, so a single
                            // build with no queue data still shows its result. When several builds
                            // are queued, only the last one refreshes the preview, so earlier ones
                            // don't make the view flicker through intermediate versions.
                            if (info == null || info.IsLast == null || info.IsLast == true)
                            {
                                LogCentral.Current.Info($"[coreUpdateIntegratedPreview] Erstellen der Seite '{page.Name}' (ID {page.ID}) mit URL '{previewHttpUrl}' beendet, zeige jetzt an.");
                                // Anzeigen, wenn kein Fehler ist
                                page.Reload();
                                mainForm.AreaTabControl.PreviewControl.ShowFile(previewFilePath, previewHttpUrl, false, anchorName, page.WantPhp());
                            }
                            else
                            {
                                LogCentral.Current.Info($"[coreUpdateIntegratedPreview] Erstellen der Seite '{page.Name}' (ID {page.ID}) mit URL '{previewHttpUrl}' beendet, zeige NICHT an, nicht letzter in Queue ist.");
                            }
                        }
                        else
                        {
                            // info is non-null here, because a null info takes the success branch
                            // above. The rendering error is shown in the preview pane in place of
                            // the page.
                            mainForm.AreaTabControl.PreviewControl.ShowRenderingError(page, info.Error);
                        }
                    });
            }
            else if(!didShowBefore)
            {
                // Datei-Vorhanden
                LogCentral.Current.Info($"[coreUpdateIntegratedPreview] Seite '{page.Name}' (ID {page.ID}) mit URL '{previewHttpUrl}' muss NICHT erstellt werden. Zeige jetzt an.");
                // Fertig : Einfach anzeigen
                page.Reload();
                mainForm.AreaTabControl.PreviewControl.ShowFile(previewFilePath, previewHttpUrl, false, anchorName, page.WantPhp());
            }
        }

        /// <summary>
        /// Generates the specified page.
        /// </summary>
        /// <param name="args">The arguments with parameters of the PublishCommand.</param>
        static void generatePage(UICommandArgs args)
        {
            var withResources = args.Values["withResources"].ToBoolean();
            var outputFlavor = args.Values["outputFlavor"].ToEnum<OutputFlavor>(OutputFlavor.Preview);
            var finishedAction = args.Values["finishedAction"] as Action;

            // A page argument takes precedence over an article. With neither one, the article
            // overload runs with null, and DetectPageIntelligent picks the page.
            var page = args.Values["page"] as WebPage;
            if (page != null)
            {
                doGeneratePage(page, withResources, outputFlavor, finishedAction);
                return;
            }

            var article = args.Values["article"] as WebArticle;
            doGeneratePage(article, withResources, outputFlavor, finishedAction);
        }

        /// <summary>
        /// Does generate the specified article.
        /// </summary>
        /// <param name="article">The article.</param>
        /// <param name="withResources">if set to <c>true</c> the resources must be referenced and recreated if changed.</param>
        /// <param name="outputFlavor">The flavor of the output.</param>
        /// <param name="finishedAction">The finished action to call after generating is done.</param>
        static void doGeneratePage(WebArticle article, bool withResources, OutputFlavor outputFlavor, Action finishedAction = null)
        {
            doGeneratePage(
                BuildPublishCentralHelper.DetectPageIntelligent(null, article),
                withResources,
                outputFlavor,
                finishedAction,
                RenderingHelper.MakeAnchor(article)
            );
        }

        /// <summary>
        /// Does generate the specified page.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="withResources">if set to <c>true</c> the resources must be referenced and recreated if changed.</param>
        /// <param name="outputFlavor">The output flavor.</param>
        /// <param name="finishedAction">The finished action to call after generating is done.</param>
        /// <param name="anchorName">Name of the anchor.</param>
        static void doGeneratePage(WebPage page, bool withResources, OutputFlavor outputFlavor, Action finishedAction = null, string anchorName = null)
        {
            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;

            // The build is started through the main form's invoke, so the build service and its
            // callbacks begin from the UI thread context.
            mainForm.SyncOrAsyncInvoke(default(AsyncMode), () =>
             {
                 BuildPublishCentralImplementation.GeneratePage(page,
                     new StoreInformation(outputFlavor), withResources, () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeGeneratePage), (info) => {
                         if (info?.Error == null)
                         {
                             new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.AfterSuccessGeneratePage);
                         }
                         // finishedAction runs whether the build succeeded or not. Callers get the
                         // signal that generation has ended, not that it succeeded.
                         if (finishedAction != null)
                         {
                             mainForm.SyncOrAsyncInvoke(default(AsyncMode), finishedAction);
                         }
                         page.Reload();
                         // A null anchor becomes an empty string here. The whole-site build
                         // callbacks pass null directly.
                         mainForm.AreaTabControl.CheckDoUpdatePreview(anchorName ?? string.Empty, page.WantPhp());
                     });
             });
        }

        /// <summary>
        /// Opens the current page in browser.
        /// </summary>
        static void openCurrentPageInBrowser()
        {
            MainHost.Instance.ApplicationContext.MainForm.SyncOrAsyncInvoke(default(AsyncMode), () => {
                var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
                var page = BuildPublishCentralHelper.DetectPageIntelligent(null, null);

                // When the output has never been built, the external preview is opened right away
                // and no build is started first. For any other state, the page is rebuilt as
                // Output with resources, and the browser opens only in the callback, after the
                // build.
                if (page.OutputBuildState == PageBuildState.NotBuiltAtAll)
                {
                    string fileOrHttpUrl; string realUrl;
                    MakePageExternalBrowserPreviewUrl(out fileOrHttpUrl, out realUrl, page);

                    MainHost.Instance.ShellExecute(fileOrHttpUrl);
                }
                else
                {
                    // Generate (simple) and then open in browser:
                    BuildPublishCentralImplementation.GeneratePage(
                        page,
                        new StoreInformation(OutputFlavor.Output),
                        true, 
                        () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeGeneratePage),
                        (info) =>
                    {
                        if (info?.Error == null)
                        {
                            new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.AfterSuccessGeneratePage);
                        }
                        // The page is reloaded before the preview update and the URL is built, so
                        // both use the build state that was just written.
                        page.Reload();
                        mainForm.AreaTabControl.CheckDoUpdatePreview(string.Empty, page.WantPhp());

                        string fileOrHttpUrl; string realUrl;
                        MakePageExternalBrowserPreviewUrl(out fileOrHttpUrl, out realUrl, page);
                        
                        MainHost.Instance.ShellExecute(fileOrHttpUrl);
                    });
                }
            });
        }

        /// <summary>
        /// Shows the website local preview.
        /// </summary>
        static void showWebsiteLocalPreview()
        {
            openCurrentPageInBrowser();
        }

        /// <summary>
        /// Makes the page browser website server preview URL.
        /// </summary>
        /// <param name="previewFileOrHttpUrl">The preview file or HTTP URL.</param>
        /// <param name="page">The page.</param>
        static void makePageBrowserWebsiteServerPreviewUrl(out string previewFileOrHttpUrl, WebPage page)
        {
            var pageController = new WebPageController(page.WebProject);

            // This is the absolute address on the web server, unlike the local output URL used for
            // the external browser preview.
            previewFileOrHttpUrl = pageController.GetAbsolutePageUrlOnWebServer(page, page.WebProject.GetLayout(false), new StoreInformation(OutputFlavor.Output));
        }

        /// <summary>
        /// Opens the current page in website server preview.
        /// </summary>
        static void openCurrentPageInWebsiteServerPreview()
        {
            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;

            string url;
            // This uses the tree's selected page directly, not DetectPageIntelligent. The command
            // is enabled without requiring a page selection, so this can be null.
            var page = mainForm.PageTreeControl.TreeView.SelectedPage;
            if (page == null) return;
            makePageBrowserWebsiteServerPreviewUrl(out url, page);
            MainHost.Instance.ShellExecute(url);
        }

        /// <summary>
        /// Shows the website server preview.
        /// </summary>
        /// <exception cref="MessageBoxException">Der WWW-Address zum Hochladen wurde noch nicht eingestellt.</exception>
        static void showWebsiteServerPreview()
        {
            // Zuerst das Hosting öffnen (testen ob das http://Url gesetzt ist!)
            if (WebProjectSettingsGeneral.IsValidWwwAddress(MainHost.Instance.Project.SettingsGeneral.WwwAddress))
            {
                openCurrentPageInWebsiteServerPreview();
            }
            else
            {
                // MessageBoxException presents the notice as an informational message box to the
                // user, rather than treating it as a failure.
                throw new MessageBoxException(Resources.NoWwwAddress, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region Build-Central, Simple, Just JumpIn (from Build-Central-Settings from the WebProject.InstanceSetting)

        /// <summary>
        /// Builds the website in mode simple.
        /// </summary>
        static void buildWebsiteSimple()
        {
            BuildPublishCentralImplementation.BuildWebsiteSimple(
                () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeBuildWebsiteSimple),
                (error) => {
                    if (error?.Error == null)
                    {
                        new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.AfterSuccessBuildWebsiteSimple);
                    }
                    // Bei Bedarf Vorschau neu erstellen
                    var page = BuildPublishCentralHelper.DetectPageIntelligent(null, null);
                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null, page.WantPhp());
                }
            );
        }

        static void buildDirtyShopItems()
        {
            BuildPublishCentralImplementation.BuildDirtyShopItems(
                null,
                (_) => {
                    // Bei Bedarf Vorschau neu erstellen
                    var page = BuildPublishCentralHelper.DetectPageIntelligent(null, null);
                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null, page.WantPhp());
                }
            );
        }

        #region Build Website Simple in background developer mode

        internal static void buildWebsiteSimpleDeveloperMode(BuildWebsiteSimpleDeveloperModeOperationItem.BuildParams buildParams)
        {
            BuildPublishCentralImplementation.BuildWebsiteSimpleDeveloperMode(
                () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeBuildWebsiteSimple),
                (info) => {
                    if (info?.Error == null)
                    {
                        new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.AfterSuccessBuildWebsiteSimple);
                    }
                    // Bei Bedarf Vorschau neu erstellen
                    var page = BuildPublishCentralHelper.DetectPageIntelligent(null, null);
                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null, page.WantPhp());
                    // The caller's follow-up receives only the error, which is null on success. It
                    // runs after the preview refresh.
                    buildParams.AdditionalActionAfterFinished?.Invoke(info?.Error);
                },
                buildParams
                );
        }

        #endregion

        /// <summary>
        /// Builds the website in mode complete.
        /// </summary>
        static void buildWebsiteComplete()
        {
            BuildPublishCentralImplementation.BuildWebsiteComplete(
                () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeBuildWebsiteComplete),
                (info) => {
                    if (info?.Error == null)
                    {
                        new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.AfterSuccessBuildWebsiteComplete);
                    }
                    // Bei Bedarf Vorschau neu erstellen
                    var page = BuildPublishCentralHelper.DetectPageIntelligent(null, null);
                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null, page.WantPhp());
                }
            );
        }

        /// <summary>
        /// Builds the website in mode configurable.
        /// </summary>
        static void buildWebsiteConfigurable()
        {
            BuildPublishCentralImplementation.BuildWebsiteConfigurable(
                () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeBuildWebsiteConfigurable),
                (info) => {
                    if (info?.Error == null)
                    {
                        new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.AfterSuccessBuildWebsiteConfigurable);
                    }
                    // Bei Bedarf Vorschau neu erstellen
                    var page = BuildPublishCentralHelper.DetectPageIntelligent(null, null);
                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null, page.WantPhp());
                }
            );
        }

        #endregion

        #region Build-Central, Simple, Just JumpIn (from Publish-Central-Settings from the WebProject.InstanceSetting)
        
        static void buildAndPublishWebsiteSimple(bool didNotifyBefore)
        {
            var pController = new PublishForbiddenController(MainHost.Instance.Project);

            // CheckThrowForbidden aborts the publish by throwing before any settings check or user
            // prompt. The lambda is handed to the controller, which raises the "projectPublishing"
            // web notification.
            pController.CheckThrowForbidden(() => WebNotificationsController.Instance.AsyncNotifyEvent("projectPublishing", MainHost.Instance.Project));
            // The steps run in a fixed order: permission first, then the publish settings, then
            // the optional hosting notice. The user is never asked about hosting for a publish
            // that can't proceed.
            BuildPublishCentralHelper.EnsurePublishSettingsPresent();

            if (!didNotifyBefore)
            {
                // If the user declines the hosting notice, the method returns quietly and starts
                // no build.
                if (!PublishNotifyBeforeController.CheckNotifyProducerHosting("simple")) return;
            }

            BuildPublishCentralImplementation.BuildAndPublishWebsiteSimple(
                () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeBuildAndPublishWebsiteSimple),
                (info) => {
                    if (info?.Error == null)
                    {
                        new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.AfterSuccessBuildAndPublishWebsiteSimple);
                    }
                    // Bei Bedarf Vorschau neu erstellen
                    var page = BuildPublishCentralHelper.DetectPageIntelligent(null, null);
                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null, page.WantPhp());
                }
            );
        }

        static void buildAndPublishWebsiteComplete(bool didNotifyBefore)
        {
            var pController = new PublishForbiddenController(MainHost.Instance.Project);
            pController.CheckThrowForbidden(() => WebNotificationsController.Instance.AsyncNotifyEvent("projectPublishing", MainHost.Instance.Project));
            
            BuildPublishCentralHelper.EnsurePublishSettingsPresent();

            if (!didNotifyBefore)
            {
                // "complete" tells the hosting notice which publish mode is about to run.
                if (!PublishNotifyBeforeController.CheckNotifyProducerHosting("complete")) return;
            }

            BuildPublishCentralImplementation.BuildAndPublishWebsiteComplete(
                () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeBuildAndPublishWebsiteComplete),
                (info) => {
                    if (info?.Error == null)
                    {
                        new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.AfterSuccessBuildAndPublishWebsiteComplete);
                    }
                    // Bei Bedarf Vorschau neu erstellen
                    var page = BuildPublishCentralHelper.DetectPageIntelligent(null, null);
                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null, page.WantPhp());
                }
            );
        }

        static void buildAndPublishWebsiteConfigurable(bool didNotifyBefore)
        {
            var pController = new PublishForbiddenController(MainHost.Instance.Project);
            pController.CheckThrowForbidden(
                () => WebNotificationsController.Instance.AsyncNotifyEvent("projectPublishing", MainHost.Instance.Project)
                );

            BuildPublishCentralHelper.EnsurePublishSettingsPresent();

            if (!didNotifyBefore)
            {
                // "configurable" tells the hosting notice which publish mode is about to run.
                if (!PublishNotifyBeforeController.CheckNotifyProducerHosting("configurable")) return;
            }

            BuildPublishCentralImplementation.BuildAndPublishWebsiteConfigurable(
                () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BeforeBuildAndPublishWebsiteConfigurable),
                (info) => {
                    if (info?.Error == null)
                    {
                        new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.AfterSuccessBuildAndPublishWebsiteConfigurable);
                    }
                    // Bei Bedarf Vorschau neu erstellen
                    var page = BuildPublishCentralHelper.DetectPageIntelligent(null, null);
                    ((MainForm)MainHost.Instance.ApplicationContext.MainForm).AreaTabControl.CheckDoUpdatePreview(null, page.WantPhp());
                }
            );
        }
        #endregion

        #endregion
    }
}
