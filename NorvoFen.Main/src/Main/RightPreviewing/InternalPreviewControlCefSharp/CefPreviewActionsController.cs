/*
 * Carries out the preview's commands for the owning control. Requests to the page's script go out
 * through the owner's NotifyInlineEditingScript as a command name plus a JSON argument. Edit
 * commands open a desktop dialog and, when it reports a change, rebuild the current page or
 * refresh the owner. A content URL can be held back: SetContentUrlToOpen stores it, a later call
 * that asks to wait replaces it while the owner has not loaded, and NotifyDidLoad or
 * NotifyDomReady sends whichever URL is pending.
 */
using System;
using System.Linq;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using Newtonsoft.Json;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Attributes;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Helper;
using NorvoFen.Main.Main.LeftPageSection.Operations.Edit;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightPreviewing.Helper;
using NorvoFen.Main.Main.RightPreviewing.Operations.Article;
using NorvoFen.Main.Shop;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp
{
    /// <summary>
    /// The commands of the preview (the Chromium variant of the older preview's actions): editing
    /// what the user clicked on the page, and which page the content frame shows. A page to open
    /// before the content frame has loaded is opened once it has.
    /// </summary>
    internal sealed class CefPreviewActionsController
    {
        private readonly PreviewInlineEditingCefUserControl _owner;

        /// <summary>
        /// Zero or less counts as no ID, and the getter of InlineEditingContextMenuArticleID throws
        /// then, so callers must set a value above zero before reading it.
        /// </summary>
        private int _inlineEditingContextMenuPageItemID;
        /// <summary>
        /// Pending URL for the content frame; null means nothing waits, and sending a URL always
        /// clears it.
        /// </summary>
        private string _contentUrlToOpen;

        public CefPreviewActionsController(PreviewInlineEditingCefUserControl owner)
        {
            _owner = owner;
        }

        public int InlineEditingContextMenuArticleID
        {
            get { checkThrowInlineEditingContextMenuPageItemID(); return _inlineEditingContextMenuPageItemID; }
            set { _inlineEditingContextMenuPageItemID = value; }
        }

        public bool HasInlineEditingContextMenuArticleID => _inlineEditingContextMenuPageItemID > 0;

        private void checkThrowInlineEditingContextMenuPageItemID()
        {
            if (!HasInlineEditingContextMenuArticleID)
            {
                throw new ZpMainException(Properties.Resources.PreviewInlineEditingUserControl_MissingInlineEditingID);
            }
        }

        /// <summary>Remembers the page the content frame opens once it has loaded.</summary>
        public void SetContentUrlToOpen(string url)
        {
            _contentUrlToOpen = url;
        }

        /// <summary>
        /// Opens the page in the content frame; with <paramref name="onlyWhenLoaded"/> a page that
        /// waits for the content frame to load (<see cref="SetContentUrlToOpen"/>) is opened then.
        /// </summary>
        public void ExecuteCommandOpenContentUrl(string url, bool onlyWhenLoaded)
        {
            // Deferral needs all three: the caller asks to wait, a URL is already pending, and the
            // owner has not loaded. With nothing pending the URL goes out at once even before
            // loading, e.g. a first call with onlyWhenLoaded true and no earlier
            // SetContentUrlToOpen sends immediately. A deferred call replaces the pending URL, so
            // only the latest one is opened.
            if (onlyWhenLoaded && _contentUrlToOpen != null && !_owner.DidLoad)
            {
                LogCentral.Current.Info($"[DOM&CO] Content frame not loaded yet, opening '{url}' afterwards.");
                _contentUrlToOpen = url;
                return;
            }

            // Cleared before sending, so a later NotifyDidLoad or NotifyDomReady does not open the
            // same URL again.
            _contentUrlToOpen = null;
            _owner.NotifyInlineEditingScript("openContentUrl", JsonConvert.SerializeObject(new { url }));
        }

        /// <summary>The content frame has loaded: opens the page that waited for it.</summary>
        public void NotifyDidLoad()
        {
            if (_contentUrlToOpen != null)
            {
                // Passing false skips the deferral check, so the pending URL is sent and cleared
                // even if DidLoad is still false.
                ExecuteCommandOpenContentUrl(_contentUrlToOpen, false);
            }
        }

        /// <summary>The page's script is ready: opens the page that waited for it.</summary>
        public void NotifyDomReady()
        {
            NotifyDidLoad();
        }

        public void ExecuteCommandSelectElement(SelectInfo selectInfo, bool waitForDomReadyNotify)
        {
            // The script receives both values in one JSON object, e.g.
            // {"selectInfo":…,"waitForDomReadyNotify":true}.
            _owner.NotifyInlineEditingScript("selectElement", JsonConvert.SerializeObject(new { selectInfo, waitForDomReadyNotify }));
        }

        public void ExecuteCommandEditWebProjectLayoutLogoImage(string uniqueLayoutItemID = "logo")
        {
            var webProject = MainHost.Instance.WebProject;
            // Nothing else runs unless the logo dialog returns true; wantSettings decides whether
            // the logo settings dialog opens after the rebuild.
            if (LayoutDesignerLogoEditController.EditWebProjectLogoNew(webProject, out var wantSettings, uniqueLayoutItemID))
            {
                var parameters = new BackgroundWorkerLongProgressGuiParameters
                {
                    OwnerForm = _owner,
                    Text = "Logo wird kopiert…",
                    CancellationMode = ProgressCancellationMode.Deny,
                    Worker = delegate
                    {
                        // So that the browser takes nothing from its old cache.
                        RenderFileOperationManager.ClearCacheAll(webProject);
                        PublishFileOperationManager.ClearCacheAll(webProject);
                        webProject.ClearInMemoryCache();

                        // Every page is marked dirty, because the logo can appear on any of them.
                        webProject.DependencyManager.SetAllPagesDirty("Logo wurde geändert.", PageSetDirtyMode.All);
                        // The layout's files are copied again with the next build.
                        using (var manager = new RenderFileOperationManager(MainHost.Instance, webProject, StoreInformation.All))
                        {
                            manager.GenerateTodoJobCopyAll().ForEach(j => j.Store());
                        }

                        // Lets the worker block until the build's finished action runs, so the
                        // progress window stays up during the build.
                        var wait = new System.Threading.ManualResetEventSlim(false);
                        UICommandRoutingEngine.Current.ExecuteCommand(
                            AppCommandTypes.BuildWebsiteCurrentPage,
                            new UICommandArgs()
                                .SetValue("outputFlavor", OutputFlavor.Preview)
                                .SetValue("withResources", true)
                                .SetValue("finishedAction", new Action(delegate
                                {
                                    // The UI work runs synchronously on the owner's thread; wait
                                    // is set first, so the worker can end while the preview
                                    // refresh and the optional settings dialog still run.
                                    FormHelper.SyncOrAsyncInvoke(_owner, AsyncMode.Sync, new Action(delegate
                                    {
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
                        // Waits at most 5000 ms; a build that takes longer lets the worker finish
                        // before the finished action has run.
                        ThreadingHelper.SafeWaitOne(wait, 5000);
                    }
                };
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
            // The owner is refreshed only when the shop dialog returns true.
            if (EditShopController.ShowShopArticle(shopArticleID))
            {
                _owner.PerformUpdateUI(null);
            }
        }

        public void ExecuteCommandEditAttribute(string attributeName, int contextPageID)
        {
            // Only when the attribute dialog returns true is the current page rebuilt and the
            // owner refreshed, in that order.
            if (AttributeEditHelper.EditAttribute(attributeName, contextPageID))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI(null);
            }
        }

        public void ExecuteCommandEditPageTitle(int pageID)
        {
            var page = MainHost.Instance.WebProject.PageManager.GetPageByID(pageID);

            var mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
            // A confirmed title edit rebuilds the current page and refreshes the owner, as for
            // attributes; false is passed as the controller's second argument.
            if (new MainTreeEditPageController(mainForm.PageTreeControl).EditPageTitle(page, false))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                _owner.PerformUpdateUI(null);
            }
        }

        public void ExecuteCommandHtmlPageProperties(string url)
        {
            // Shown modally with the owner as parent; the using block disposes the form once the
            // dialog closes.
            using (var form = new HtmlPagePropertiesForm())
            {
                form.Initialize(url);
                form.ShowDialog(_owner);
            }
        }
    }
}
