/*
 * Routes preview actions to editing dialogs and browser operations, and requests a rebuild of the
 * current preview page plus a UI refresh when an edit reports a change. The owner control is the
 * parent for dialogs and progress windows and receives UI updates, while the embedded browser
 * handles refresh, URL lookup and source viewing. The class also stores the item ID that the
 * inline-editing context menu was opened on, and reading it before a positive value is set throws.
 * The logo command is the heaviest path: it clears caches, marks pages dirty, rebuilds under a
 * progress window and waits for the build callback.
 */
using System;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Attributes;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Helper;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.Previewing.Helper;
using NorvoFen.Main.Main.Previewing.Operations.Article;
using NorvoFen.Main.Shop;
using NorvoFen.RuntimeBase.TemporaryFiles;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Main.Previewing.InternalPreviewControl
{
    internal sealed class PreviewActionsController
    {
        private readonly SolsaRel.Skinning.CustomUserControl.DevExpressXtraUserControlBase _owner;
        private readonly PreviewWebBrowserControl _webBrowser;

        /// <summary>
        /// Zero or negative means no item is set, and the getter of
        /// InlineEditingContextMenuArticleID enforces this.
        /// </summary>
        private int _inlineEditingContextMenuPageItemID;

        public PreviewActionsController(SolsaRel.Skinning.CustomUserControl.DevExpressXtraUserControlBase owner, PreviewWebBrowserControl webBrowser)
        {
            _owner = owner;
            _webBrowser = webBrowser;
        }

        /// <summary>
        /// Reading throws ZpMainException until a positive ID has been assigned, but the setter
        /// accepts any value, so assigning 0 clears the state again.
        /// </summary>
        public int InlineEditingContextMenuArticleID
        {
            get { checkThrowInlineEditingContextMenuPageItemID(); return _inlineEditingContextMenuPageItemID; }
            set { _inlineEditingContextMenuPageItemID = value; }
        }

        public bool HasInlineEditingContextMenuArticleID
        {
            get { return _inlineEditingContextMenuPageItemID > 0; }
        }

        private void checkThrowInlineEditingContextMenuPageItemID()
        {
            if (!HasInlineEditingContextMenuArticleID)
            {
                throw new ZpMainException(Properties.Resources.PreviewInlineEditingUserControl_MissingInlineEditingID);
            }
        }

        /// <summary>
        /// Nothing happens unless the logo dialog reports a change, and wantSettings from that
        /// dialog decides whether the logo settings editor opens after the rebuild.
        /// </summary>
        public void ExecuteCommandEditWebProjectLayoutLogoImage(string uniqueLayoutItemID = "logo")
        {
            bool wantSettings;
            WebProject webProject = MainHost.Instance.WebProject;
            if (LayoutDesignerLogoEditController.EditWebProjectLogoNew(webProject, out wantSettings, uniqueLayoutItemID))
            {
                var parameters = new BackgroundWorkerLongProgressGuiParameters();
                parameters.OwnerForm = _owner;
                parameters.Text = "Logo wird kopiert…";
                parameters.CancellationMode = ProgressCancellationMode.CancellationDisabled;
                // Caches are cleared before pages are marked dirty and template assets recopied,
                // so the build that follows renders from the new logo rather than stale data.
                parameters.Worker = delegate
                {
                    // damit der Browser nichts aus dem alten Cache verwendet
                    RenderFileOperationManager.ClearCacheAll(webProject);

                    // Logo wird im preview_ oder build_ verzeichnis gebraucht
                    PublishFileOperationManager.ClearCacheAll(webProject);

                    webProject.ClearInMemoryCache();
                    // The null-conditional calls let projects without a caching environment skip
                    // both invalidations.
                    webProject.Context.CachingEnvironment?.MemCacheManager.InvalidateData(null);
                    webProject.Context.CachingEnvironment?.SqlCacheManager.InvalidateData();

                    webProject.DependencyManager.SetAllPagesDirty("Logo wurde geändert.", PageSetDirtyMode.All);
                    LayoutController.HighLevelForceAllTemplateAssetsCopied(webProject, true, false, "Logo wurde geändert.");

                    // The build command reports completion through finishedAction, and this event
                    // keeps the worker, and with it the progress window, open until that callback
                    // has run.
                    var wait = new System.Threading.ManualResetEventSlim(false);
                    UICommandRoutingEngine.Current.ExecuteCommand(
                        AppCommandTypes.BuildWebsiteCurrentPage,
                        new UICommandArgs()
                            .SetValue("outputFlavor", OutputFlavor.Preview)
                            .SetValue("withResources", true)
                            .SetValue("finishedAction", new System.Action(delegate
                    {
                        // The callback is marshalled synchronously to the owner's UI thread
                        // because it updates controls and may open a dialog.
                        FormHelper.SyncOrAsyncInvoke(_owner, AsyncMode.Sync, new System.Action(delegate
                        {
                            // The event is set first, so the waiting worker is released before the
                            // UI update or the settings dialog runs.
                            wait.Set();

                            _owner.PerformUpdateUI(null);

                            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
                            mainForm.AreaTabControl.CheckDoUpdatePreview(null, BuildPublishCentralHelper.DetectPageIntelligent(null, null).WantPhp());

                            if (wantSettings)
                            {
                                LayoutEditingQuickHelper.EditLogoSettings();
                            }
                        }));
                    })));
                    // Waits at most 5000 ms, so a slower build lets the progress window close
                    // while the finished callback still runs later.
                    ThreadingHelper.SafeWaitOne(wait, 5000);
                };
                // The worker is handed to the progress window through its parameters, and the
                // empty block only guarantees disposal afterwards.
                using (new BackgroundWorkerLongProgressGui(parameters))
                {
                }
            }
        }

        public void ExecuteCommandEditArticle(int articleID, long formFieldID)
        {
            new PreviewArticleEditController(_owner).EditArticle(articleID, formFieldID);
        }

        public void ExecuteCommandEditShopArticle(int shopArticleID)
        {
            // A confirmed shop edit only refreshes the UI, while the attribute and title commands
            // also request a page rebuild.
            if (EditShopController.ShowShopArticle(shopArticleID))
            {
                _owner.PerformUpdateUI(null);
            }
        }

        public void ExecuteCommandEditAttribute(string attributeName, int contextPageID)
        {
            if (AttributeEditHelper.EditAttribute(attributeName, contextPageID))
            {
                // The rebuild of the current page is requested before the UI refresh so that the
                // preview reflects the edited attribute.
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI(null);
            }
        }

        public void ExecuteCommandEditPageTitle(int pageID)
        {
            var webProject = MainHost.Instance.WebProject;
            var page = webProject.PageManager.GetPageByID(pageID);

            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
            // The page title editor is tied to the main form's page tree control.
            var editPageController = new Main.PageSection.Operations.Edit.EditPageController(mainForm.PageTreeControl);
            if (editPageController.EditPageTitle(page, false))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI(null);
            }
        }

        public void ExecuteCommandRefresh()
        {
            _webBrowser.Refresh();
        }

        public void ExecuteCommandHtmlPageProperties()
        {
            using (var form = new HtmlPagePropertiesForm())
            {
                // The dialog receives the browser's current URL in its original string form.
                form.Initialize(_webBrowser.Url.OriginalString);
                form.ShowDialog(_owner);
            }
        }

        public void ExecuteCommandViewSource(bool viewDomSource)
        {
            // Each source file path the browser produces is wrapped in a TemporaryFile, and the
            // instance is not stored here.
            _webBrowser.ExecuteViewSource(viewDomSource, delegate(string f)
            {
                new TemporaryFile(f);
            });
        }
    }
}
