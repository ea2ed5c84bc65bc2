/*
 * Hosts the preview web browser together with a popup menu offering refresh, properties and
 * view-source, and turns commands raised from inside the previewed page into article, page and
 * project edits. Outside design mode, the constructor creates a PreviewActionsController bound to
 * the browser, hooks the browser's AppCommand and DocumentCompleted events, registers the control
 * with the UI command routing engine and creates an animation pause controller. The routing engine
 * asks the control whether an edit command is enabled. For most of these commands the answer needs
 * an open, non-empty project and a context-menu page item ID held by the actions controller.
 * In-page commands arrive as a "Cmd" parameter and are dispatched either to the actions controller
 * or to a new per-operation controller, which gets the thread pool manager and this control.
 * ClearPreviewCache clears the browser cache for the preview server's core and output base URLs,
 * either on the thread pool or inline.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using SolsaRel.Skinning.CustomBar;
using SolsaRel.Skinning.CustomLabelEdit;
using SolsaRel.Skinning.CustomUserControl;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.Main.Main.MainWindow.Operations.EditProject;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.Main.Previewing.Helper;
using NorvoFen.Main.Main.Previewing.Operations;
using NorvoFen.Main.CommandRouting;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using EltaTor.Common;

namespace NorvoFen.Main.Main.Previewing.PreviewControl
{
    /// <summary>
    /// Acts as a command routing target, so it answers enable checks and executions for the
    /// commands below and passes all others on.
    /// </summary>
    public class PreviewInlineEditingUserControl : DevExpressXtraUserControlBase, IUICommandRoutingTarget
    {
        /// <summary>
        /// Assigned only in the non-design branch of the constructor, so it stays null in design
        /// mode. It holds the page item ID and area name of the current inline-editing context
        /// menu, which the enable checks read.
        /// </summary>
        readonly PreviewActionsController _actionsController;

        private System.ComponentModel.IContainer components;
        private PreviewWebBrowserControl webBrowser;
        private MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonRefresh;
        private DevExpress.XtraBars.BarButtonItem buttonProperties;
        private DevExpress.XtraBars.BarButtonItem buttonViewSource;
        private MyPopupMenu pagePopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonViewDomSource;
        private System.Windows.Forms.Panel firstTimeLoadingPanel;
        private MyLabelControl label4;

        public PreviewInlineEditingUserControl()
        {
            InitializeComponent();

            // Everything inside this branch touches the runtime host, the routing engine or
            // browser events, so it is skipped in design mode.
            if (!DesignMode)
            {
                _actionsController = new PreviewActionsController(this, WebBrowser);

                WebBrowser.AppCommand += webBrowser_AppCommand;
                WebBrowser.DocumentCompleted += WebBrowser_DocumentCompleted;
                // Runs after InitializeComponent, so this false overrides the true set there;
                // moving it above InitializeComponent would let the designer value win.
                WebBrowser.ScriptErrorsSuppressed = false;
                WebBrowser.WebBrowserShortcutsEnabled = false;

                // After this registration, the routing engine calls CheckCommandEnabled,
                // ExecuteCommand and ObservableControl on this control.
                UICommandRoutingEngine.Current.AddTarget(this);

                PopupMenuCloseHelper popupCloser = new PopupMenuCloseHelper(pagePopupMenu);

                AnimationPauseController = new PreviewAnimationPauseController(WebBrowser);
            }
        }

        /// <summary>
        /// Gives callers a way to remove the loading overlay without waiting for a
        /// DocumentCompleted event; the effect is the same as that handler.
        /// </summary>
        public void HideLoadingPanel()
        {
            firstTimeLoadingPanel.Visible = false;
        }

        /// <summary>
        /// Every completed document hides the overlay, including frames and repeat loads; nothing
        /// in this class makes it visible again.
        /// </summary>
        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            firstTimeLoadingPanel.Visible = false;
        }

        /// <summary>
        /// Set once in the constructor's non-design branch and null otherwise.
        /// </summary>
        internal PreviewAnimationPauseController AnimationPauseController { get; private set; }

        public PreviewWebBrowserControl WebBrowser
        {
            get
            {
                return webBrowser;
            }
        }

        /// <summary>
        /// Work is skipped while the host is exiting or when UuiController rejects the information.
        /// Otherwise, after the base update, the same information is passed to the main form, so
        /// one invalidation here also refreshes the main window.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (!DesignMode && !MainHost.Current.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Cascade UpdateUI invalidation
                if (MainHost.Current != null && MainHost.Current.ApplicationContext.MainForm != null)
                {
                    MainForm mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;
                    mainForm.DoUpdateUI(information);
                }
            }
        }

        /// <summary>
        /// Answers WasProcessed with isEnabled set for the edit commands listed below, and
        /// ContinueRouting for anything else so another target decides. A project counts as open
        /// only when loaded and not empty. Example: Paste with an open project and a page item on
        /// the clipboard is enabled even when no context-menu item is set, while Copy in the same
        /// state is disabled.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            WebProject webProject = MainHost.Current.WebProject;
            bool isWebProjectOpen = webProject.IsLoaded && !webProject.IsEmpty;
            bool hasInlineEditingContextMenuPageItemID = _actionsController.HasInlineEditingContextMenuPageItemID;

            if (command == AppCommandTypes.Copy)
            {
                isEnabled = isWebProjectOpen && hasInlineEditingContextMenuPageItemID;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Cut)
            {
                isEnabled = isWebProjectOpen && hasInlineEditingContextMenuPageItemID;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Paste)
            {
                isEnabled = isWebProjectOpen && ProducerClipboard.IsPageItemOnClipboard;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Delete)
            {
                isEnabled = isWebProjectOpen && hasInlineEditingContextMenuPageItemID;
                return UICommandResultInformation.WasProcessed;
            }

            // The item is looked up only when a context-menu ID exists and the project is open. It
            // must exist and be of type PageItem, so an ID that no longer resolves leaves the
            // command disabled.
            if (command == AppCommandTypes.EditArticleExternally)
            {
                bool isItemEditable = false;

                if (hasInlineEditingContextMenuPageItemID)
                {
                    if (isWebProjectOpen)
                    {
                        WebPageItem item = webProject.PageItemManager.GetPageItemByID(_actionsController.InlineEditingContextMenuPageItemID);
                        isItemEditable = item != null && item.Type == PageItemType.PageItem;
                    }
                }

                isEnabled = isItemEditable;
                return UICommandResultInformation.WasProcessed;
            }

            // Inserting needs only an open project, not a selected item.
            if (command == AppCommandTypes.InsertNewArticle)
            {
                isEnabled = isWebProjectOpen;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveDown)
            {
                isEnabled = isWebProjectOpen && hasInlineEditingContextMenuPageItemID;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = isWebProjectOpen && hasInlineEditingContextMenuPageItemID;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.SetActiveInactive)
            {
                isEnabled = isWebProjectOpen && hasInlineEditingContextMenuPageItemID;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Properties)
            {
                isEnabled = isWebProjectOpen && hasInlineEditingContextMenuPageItemID;
                return UICommandResultInformation.WasProcessed;
            }

            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Only ShowHtmlSource is handled. It reports WasProcessed even when the control is hidden
        /// or the browser is not ready, so no other target runs it in those cases.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
        {
            if (command == AppCommandTypes.ShowHtmlSource)
            {
                if (Visible)
                {
                    if (webBrowser != null && webBrowser.IsReady)
                    {
                        // The source is shown through a file; its path is handed to the host to be
                        // deleted later.
                        webBrowser.ExecuteViewSource(true, (filePath) => { 
                            MainHost.Current.RememberTemporaryFileToCleanup(filePath);
                        });
                    }
                }

                return UICommandResultInformation.WasProcessed;
            }

            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Exposes the browser as the control the routing engine observes.
        /// </summary>
        Control IUICommandRoutingTarget.ObservableControl
        {
            get { return webBrowser; }
        }

        /// <summary>
        /// With async true, the work is queued on the host's thread pool and the method returns at
        /// once; with false, the caller blocks until both caches are cleared. Either way the core
        /// URL is cleared before the output URL, each with a fresh IECacheClearer.
        /// </summary>
        public void ClearPreviewCache(bool async)
        {
            if (async)
            {
                MainHost.Current.ThreadPoolManager.QueueWorkItem(new ThreadQueueWorkItemCallback((args) =>
                                {
                                    // Clear Core Preview Cache
                                    string url = MainHost.Current.PreviewWebServer.CoreBaseUrl;
                                    IECacheClearer cacheClearer = new IECacheClearer();
                                    cacheClearer.ClearCache(url);

                                    // Clear Output Preview Cache
                                    url = MainHost.Current.PreviewWebServer.OutputBaseUrl;
                                    cacheClearer = new IECacheClearer();
                                    cacheClearer.ClearCache(url);
                                }));
            }
            else
            {
                // Clear Core Preview Cache
                string url = MainHost.Current.PreviewWebServer.CoreBaseUrl;
                IECacheClearer cacheClearer = new IECacheClearer();
                cacheClearer.ClearCache(url);

                // Clear Output Preview Cache
                url = MainHost.Current.PreviewWebServer.OutputBaseUrl;
                cacheClearer = new IECacheClearer();
                cacheClearer.ClearCache(url);
            }
        }

        /// <summary>
        /// Marks the event handled first, so the browser's own handling is suppressed even when the
        /// host is exiting, the protector rejects the event or the command name is unknown. Unknown
        /// names match no case and do nothing.
        /// </summary>
        void webBrowser_AppCommand(object sender, AppCommandEventArgs e)
        {
            e.Handled = true;

            if (!MainHost.Current.IsExiting && WebBrowser.Protector.CheckAllow(e))
            {
                // The "Cmd" parameter picks the action; the other parameters read below depend on
                // which command it is.
                string cmd = e.CommandParameters["Cmd"];
                switch (cmd)
                {
                    // Both names add a page item the same way; Parse reads the position details
                    // from the same parameter set.
                    case "AddPageItem":
                    case "AfterAreaAddPageItem":
                        {
                            PreviewAddArticleController controller = new PreviewAddArticleController(MainHost.Current.ThreadPoolManager, this);
                            controller.AddPageItem(PreviewAddArticleController.Parse(e.CommandParameters));
                        }
                        break;

                    case "AddInheritedPageItem":
                    case "AfterAreaAddInheritedPageItem":
                        {
                            PreviewAddArticleController controller = new PreviewAddArticleController(MainHost.Current.ThreadPoolManager, this);
                            controller.AddInheritedPageItem(PreviewAddArticleController.Parse(e.CommandParameters));
                        }
                        break;

                    // Item commands take the target's numeric ID from "ID" and hand it to a
                    // controller created only for this one call.
                    case "CutPageItem":
                        {
                            int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            PreviewCutArticleController controller = new PreviewCutArticleController(MainHost.Current.ThreadPoolManager, this);
                            controller.CutPageItem(id);
                        }
                        break;

                    case "DeletePageItem":
                        {
                            int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            PreviewDeleteArticleController controller = new PreviewDeleteArticleController(MainHost.Current.ThreadPoolManager, this);
                            controller.DeletePageItem(id);
                        }
                        break;

                    case "CopyPageItem":
                        {
                            int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            PreviewCopyArticleController controller = new PreviewCopyArticleController(MainHost.Current.ThreadPoolManager, this);
                            controller.CopyPageItem(id);
                        }
                        break;

                    case "TogglePageItemActiveState":
                        {
                            int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            PreviewActivateArticleController controller = new PreviewActivateArticleController(MainHost.Current.ThreadPoolManager, this);
                            controller.TogglePageItemActiveState(id);
                        }
                        break;

                    // Paste reuses the add controller's Parse, so its parameters describe the
                    // target position in the same way as an add.
                    case "PastePageItem":
                        {
                            PreviewPasteArticleController controller = new PreviewPasteArticleController(MainHost.Current.ThreadPoolManager, this);
                            controller.PasteArticle(PreviewAddArticleController.Parse(e.CommandParameters));
                        }
                        break;

                    // Here "ID" carries a page ID rather than a page item ID.
                    case "EditPageTitle":
                        {
                            int pageID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            _actionsController.ExecuteCommandEditPageTitle(pageID);
                        }
                        break;

                    case "EditWebProjectTitle":
                        {
                            EditProjectController controller = new EditProjectController(MainHost.Current.ThreadPoolManager, this);
                            controller.EditWebProjectTitle();
                        }
                        break;

                    case "EditWebProjectLogoImage":
                        {
                            _actionsController.ExecuteCommandEditWebProjectLogo();
                        }
                        break;

                    case "EditWebProjectLayoutLogoImage":
                        {
                            string UniqueID = e.CommandParameters["UniqueID"];
                            _actionsController.ExecuteCommandEditWebProjectLayoutLogoImage(UniqueID);
                        }
                        break;

                    // Unlike EditPageTitle, this command reads its page ID from "PageID" and also
                    // needs the attribute "Name".
                    case "EditAttribute":
                        {
                            string name = e.CommandParameters["Name"];
                            int pageID = ConvertHelper.ToInt32(e.CommandParameters["PageID"]);
                            _actionsController.ExecuteCommandEditAttribute(name, pageID);
                        }
                        break;

                    case "EditPageItem":
                        {
                            int id = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            _actionsController.ExecuteCommandEditPageItem(id);
                        }
                        break;

                    // These four commands take no parameters and each goes to a new
                    // PreviewEditVariousController.
                    case "EditSearchField":
                        {
                            PreviewEditVariousController controller = new PreviewEditVariousController(MainHost.Current.ThreadPoolManager, this);
                            controller.EditSearchField();
                        }
                        break;

                    case "EditBreadcrumb":
                        {
                            PreviewEditVariousController controller = new PreviewEditVariousController(MainHost.Current.ThreadPoolManager, this);
                            controller.EditBreadCrumb();
                        }
                        break;

                    case "EditExtraMenu":
                        {
                            PreviewEditVariousController controller = new PreviewEditVariousController(MainHost.Current.ThreadPoolManager, this);
                            controller.EditExtraMenu();
                        }
                        break;

                    case "EditFreewareLink":
                        {
                            PreviewEditVariousController controller = new PreviewEditVariousController(MainHost.Current.ThreadPoolManager, this);
                            controller.EditFreewareLink();
                        }
                        break;

                    // The page-level menu resets the stored item ID to 0 and the area name to null
                    // before opening. The menu then opens at the cursor's screen position.
                    case "ContextMenuPage":
                        _actionsController.InlineEditingContextMenuPageItemID = 0;
                        _actionsController.InlineEditingContextMenuAreaName = null;
                        {
                            System.Drawing.Point p = System.Windows.Forms.Control.MousePosition;
                            pagePopupMenu.ShowPopup(p);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The toolbar and menu handlers below delegate straight to the actions controller.
        /// </summary>
        private void buttonRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _actionsController.ExecuteCommandRefresh();
        }

        private void buttonProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _actionsController.ExecuteCommandHtmlPageProperties();
        }

        /// <summary>
        /// False and true select the plain source and the DOM source view.
        /// </summary>
        private void buttonViewSource_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _actionsController.ExecuteCommandViewSource(false);
        }

        private void buttonViewDomSource_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _actionsController.ExecuteCommandViewSource(true);
        }

        /// <summary>
        /// Exactly one of the two source items is shown each time the menu opens. Holding only Ctrl
        /// (Ctrl+Shift does not match the equality test) shows the DOM source item and hides the
        /// plain one; otherwise it is the reverse.
        /// </summary>
        private void pagePopupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            buttonViewSource.Visibility =
                (ModifierKeys == Keys.Control) ?
                DevExpress.XtraBars.BarItemVisibility.Never :
                DevExpress.XtraBars.BarItemVisibility.Always;

            buttonViewDomSource.Visibility =
                (ModifierKeys == Keys.Control) ?
                DevExpress.XtraBars.BarItemVisibility.Always :
                DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// The components container owns the bar manager and the popup menu, since both were
        /// created with it, so disposing it releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Bar items use IDs 32 to 35, and MaxItemId 36 is the next free
        /// ID. The DOM source item starts hidden until BeforePopup decides. ScriptErrorsSuppressed
        /// is set to true here and replaced at runtime by the constructor. The loading panel is
        /// added to Controls first, so it sits at the top of the z-order and covers the browser
        /// until hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewInlineEditingUserControl));
            this.webBrowser = new PreviewWebBrowserControl();
            this.barManager = new MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.buttonProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonViewSource = new DevExpress.XtraBars.BarButtonItem();
            this.buttonViewDomSource = new DevExpress.XtraBars.BarButtonItem();
            this.pagePopupMenu = new MyPopupMenu(this.components);
            this.firstTimeLoadingPanel = new System.Windows.Forms.Panel();
            this.label4 = new MyLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagePopupMenu)).BeginInit();
            this.firstTimeLoadingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            resources.ApplyResources(this.webBrowser, "webBrowser");
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.buttonRefresh,
            this.buttonProperties,
            this.buttonViewSource,
            this.buttonViewDomSource});
            this.barManager.MaxItemId = 36;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Glyph")));
            this.buttonRefresh.Id = 32;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRefresh_ItemClick);
            // 
            // buttonProperties
            // 
            resources.ApplyResources(this.buttonProperties, "buttonProperties");
            this.buttonProperties.Id = 33;
            this.buttonProperties.Name = "buttonProperties";
            this.buttonProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonProperties_ItemClick);
            // 
            // buttonViewSource
            // 
            resources.ApplyResources(this.buttonViewSource, "buttonViewSource");
            this.buttonViewSource.Id = 34;
            this.buttonViewSource.Name = "buttonViewSource";
            this.buttonViewSource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonViewSource_ItemClick);
            // 
            // buttonViewDomSource
            // 
            resources.ApplyResources(this.buttonViewDomSource, "buttonViewDomSource");
            this.buttonViewDomSource.Id = 35;
            this.buttonViewDomSource.Name = "buttonViewDomSource";
            this.buttonViewDomSource.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.buttonViewDomSource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonViewDomSource_ItemClick);
            // 
            // pagePopupMenu
            // 
            this.pagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonProperties),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonViewSource, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonViewDomSource)});
            this.pagePopupMenu.Manager = this.barManager;
            this.pagePopupMenu.Name = "pagePopupMenu";
            this.pagePopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pagePopupMenu_BeforePopup);
            // 
            // firstTimeLoadingPanel
            // 
            resources.ApplyResources(this.firstTimeLoadingPanel, "firstTimeLoadingPanel");
            this.firstTimeLoadingPanel.BackColor = System.Drawing.Color.White;
            this.firstTimeLoadingPanel.Controls.Add(this.label4);
            this.firstTimeLoadingPanel.Name = "firstTimeLoadingPanel";
            // 
            // label4
            // 
            this.label4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label4.Appearance.Font")));
            this.label4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label4.Appearance.ForeColor")));
            this.label4.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.label4.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            resources.ApplyResources(this.label4, "label4");
            this.label4.IsGrayed = false;
            this.label4.Name = "label4";
            // 
            // PreviewInlineEditingUserControl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PreviewInlineEditingUserControl.Appearance.BackColor")));
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PreviewInlineEditingUserControl.Appearance.Font")));
            this.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("PreviewInlineEditingUserControl.Appearance.ForeColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.firstTimeLoadingPanel);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PreviewInlineEditingUserControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagePopupMenu)).EndInit();
            this.firstTimeLoadingPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
