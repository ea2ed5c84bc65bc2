/*
 * Hosts the preview browser that renders the web project and turns the browser's in-page editing
 * commands into edit operations. The constructor wires the browser's AppCommand and
 * DocumentCompleted events, registers the control with the UI command routing engine, and creates
 * the actions controller and animation pause helper. When the page raises an AppCommand,
 * webBrowser_AppCommand reads its "Cmd" parameter and hands the rest of the parameters to a
 * matching operation controller or to the shared PreviewActionsController. The routing engine also
 * asks this control, through IUICommandRoutingTarget, whether the main clipboard and article
 * commands are enabled. A small popup menu of refresh, properties and view-source buttons
 * completes the control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBase.TemporaryFiles;
using EltaTor.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.Main.Main.PageSection;


namespace NorvoFen.Main.Main.Previewing.InternalPreviewControl
{

    /// <summary>
    /// A skinned user control that is also a command routing target and an element of a main window
    /// tab. Most of its behaviour is set up in the constructor and then driven by events, so no
    /// other call order is needed after construction.
    /// </summary>
    public class PreviewInlineEditingUserControl : SolsaRel.Skinning.CustomUserControl.DevExpressXtraUserControlBase, IUICommandRoutingTarget, NorvoFen.Main.Main.AreaSection.General.IElementInMainWindowTab
    {
        /// <summary>
        /// Shared controller for inline-editing actions and for the article the context menu was
        /// opened on. It is only assigned outside design mode, so in the designer it stays null and
        /// every member that reads it expects a runtime instance.
        /// </summary>
        readonly PreviewActionsController _actionsController;

        /// <summary>
        /// Created once in the constructor around the preview browser; this file never reads it
        /// back.
        /// </summary>
        NorvoFen.Main.Main.Previewing.Helper.PreviewAnimationPauseController AnimationPauseController { get; set; }


        /// <summary>
        /// Exposes the designer-created browser field, so callers and the operation controllers
        /// built here all reach the same instance.
        /// </summary>
        public PreviewWebBrowserControl WebBrowser
        {
            get
            {
                return this.webBrowser;
            }
        }


        public PreviewInlineEditingUserControl()
        {
            // Must run first, because every step below uses the browser and popup menu that it
            // creates.
            InitializeComponent();


            // Event wiring, routing registration and controller creation happen only at run time,
            // so the design surface builds a bare control.
            if (this.DesignMode == false)
            {
                this._actionsController = new PreviewActionsController(this, this.WebBrowser);

                this.WebBrowser.AppCommand += new NorvoFen.RuntimeGui.ExtendedWebBrowser.AppCommandEventHandler(webBrowser_AppCommand);
                this.WebBrowser.DocumentCompleted += this.WebBrowser_DocumentCompleted;
                // This runs after InitializeComponent, so it overrides the designer's true setting
                // and script errors are shown.
                this.WebBrowser.ScriptErrorsSuppressed = false;
                this.WebBrowser.WebBrowserShortcutsEnabled = false;

                // From here on the routing engine can query CheckCommandEnabled and call
                // ExecuteCommand on this control.
                UICommandRoutingEngine.Current.AddTarget(this);


                // Built for its effect on pagePopupMenu; the instance is not kept in a field.
                new NorvoFen.Main.Main.PageSection.PopupMenuCloseHelper(this.pagePopupMenu);
                

                this.AnimationPauseController = new NorvoFen.Main.Main.Previewing.Helper.PreviewAnimationPauseController(this.WebBrowser);



            }
        }



        #region LoadingPanel

        /// <summary>
        /// Lets callers hide the first-load overlay without waiting for a document to finish
        /// loading.
        /// </summary>
        public void HideLoadingPanel()
        {
            this.firstTimeLoadingPanel.Visible = false;
        }

        /// <summary>
        /// Hides the white first-load panel once any document has completed; later loads leave it
        /// hidden.
        /// </summary>
        void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.firstTimeLoadingPanel.Visible = false;
        }

        #endregion



        /// <summary>
        /// Skips all UI updating while designing or while the application is exiting, and also when
        /// the update controller says this update should not be processed.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (this.DesignMode == false && NorvoFen.Main.AppHost.MainHost.Instance.IsExiting == false)
            {
                if (this.UuiController.ShouldProcess(information) == true)
                {
                    // Updates this control first, then passes the same information on to the main
                    // form so both stay in step.
                    base.DoUpdateUI(information);

                    if (NorvoFen.Main.AppHost.MainHost.Instance != null
                        && NorvoFen.Main.AppHost.MainHost.Instance.ApplicationContext.MainForm != null)
                    {
                        // The main form is cast to MainForm; the check above only makes sure it is
                        // not null.
                        var main = (MainForm)NorvoFen.Main.AppHost.MainHost.Instance.ApplicationContext.MainForm;

                        main.DoUpdateUI(information);

                    }

                }

            }
        }


        #region IUICommandRoutingTarget Members

        /// <summary>
        /// Answers enablement queries from the routing engine. Every command listed below is
        /// reported as processed, which ends routing; any other command returns ContinueRouting so
        /// the next target decides.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            var project = NorvoFen.Main.AppHost.MainHost.Instance.WebProject;
            // A project counts only when it is loaded and not empty; without it every command
            // handled here is disabled.
            bool hasProject = project.IsLoaded == true && project.IsEmpty == false;

            // Read once up front; most article commands need both a project and an article chosen
            // for the context menu.
            bool hasInlineEditingContextMenuArticleID = this._actionsController.HasInlineEditingContextMenuArticleID;

            if (command == AppCommandTypes.Copy)
            {
                isEnabled = hasProject && hasInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;

            }
            else if (command == AppCommandTypes.Cut)
            {
                isEnabled = hasProject && hasInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;

            }
            else if (command == AppCommandTypes.Paste)
            {
                // Paste depends on the clipboard, not on a chosen article. For example, with a
                // loaded project and an article on the clipboard, Paste is enabled even when the
                // context menu article was reset by ContextMenuPage.
                isEnabled = hasProject && NorvoFen.Main.Clipboard.ProducerClipboard.IsArticleOnClipboard;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Delete)
            {

                isEnabled = hasProject && hasInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;

            }
            else if (command == AppCommandTypes.InsertNewArticle)
            {

                // Inserting a new article needs only a project, so it stays enabled with no
                // article chosen.
                isEnabled = hasProject;
                return UICommandResultInformation.WasProcessed;

            }
            else if (command == AppCommandTypes.MoveDown)
            {

                isEnabled = hasProject && hasInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;

            }
            else if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = hasProject && hasInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.SetActiveInactive)
            {
                isEnabled = hasProject && hasInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;
            }
            else if (command == AppCommandTypes.Properties)
            {
                isEnabled = hasProject && hasInlineEditingContextMenuArticleID;
                return UICommandResultInformation.WasProcessed;
            }
            else
            {
                return UICommandResultInformation.ContinueRouting;
            }
        }


        /// <summary>
        /// Handles only ShowHtmlSource and lets every other command continue through the routing
        /// chain.
        /// </summary>
        UICommandResultInformation IUICommandRoutingTarget.ExecuteCommand(UICommand command, UICommandArgs args)
        {
            if (command == AppCommandTypes.ShowHtmlSource)
            {
                // View source runs only when the control is visible and the browser reports it is
                // ready.
                if (this.Visible == true && this.webBrowser != null && this.webBrowser.IsReady == true)
                {
                    this.webBrowser.ExecuteViewSource(true, delegate (string f)
                    {
                        // The callback receives the path of the written source file and wraps it
                        // in a TemporaryFile.
                        var file = new TemporaryFile(f);
                    }
                    );
                }

                // Reported as processed even when the browser was not ready, so routing stops here
                // either way.
                return UICommandResultInformation.WasProcessed;
            }


            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// The control the routing engine observes for this target is the browser, not the user
        /// control itself.
        /// </summary>
        Control IUICommandRoutingTarget.ObservableControl
        {
            get
            {
                return this.webBrowser;
            }
        }

        #endregion



        /// <summary>
        /// Clears the browser cache for the preview web server's base URL, either queued on the
        /// shared thread pool or directly on the calling thread.
        /// </summary>
        public void ClearPreviewCache(bool async)
        {
            if (async == true)
            {
                // In the queued case the URL is read inside the work item, so it is the server's
                // value when the item runs, not when it was queued.
                ThreadPoolManager.Instance.QueueWorkItem("Clearing IE Cache.", delegate (ThreadQueueWorkItemCallbackParameters args)
                {
                    string url = NorvoFen.Main.AppHost.MainHost.Instance.PreviewWebServer.CoreBaseFullAbsoluteUrl;

                    var cacheClearer = new IECacheClearer();
                    cacheClearer.ClearCache(url);
                });
            }
            else
            {
                string url = NorvoFen.Main.AppHost.MainHost.Instance.PreviewWebServer.CoreBaseFullAbsoluteUrl;

                var cacheClearer = new IECacheClearer();
                cacheClearer.ClearCache(url);
            }
        }



        /// <summary>
        /// Central dispatcher for commands raised from the preview page. Each case builds the
        /// needed controller, parses parameters from e.CommandParameters and returns at once, so
        /// only one action runs per event.
        /// </summary>
        private void webBrowser_AppCommand(object sender, NorvoFen.RuntimeGui.ExtendedWebBrowser.AppCommandEventArgs e)
        {
            // Marked handled before any check, so when the application is exiting or the protector
            // refuses the event, it stays handled and nothing runs.
            e.Handled = true;

            if (NorvoFen.Main.AppHost.MainHost.Instance.IsExiting == false
                && this.WebBrowser.Protector.CheckAllow(e) == true)
            {

                // The "Cmd" parameter picks the case below; its values are compared exactly, case
                // included.
                var cmd = e.CommandParameters["Cmd"];

                switch (cmd)
                {
                    case "AddArticle":
                    // Both the normal and the after-area variant share one path; the parsed info
                    // carries any difference to AddArticle.
                    case "AfterAreaAddArticle":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Article.PreviewArticleAddController(this);

                            var info = NorvoFen.Main.Main.Previewing.Operations.Article.PreviewArticleAddController.Parse(e.CommandParameters);

                            controller.AddArticle(info);

                            return;
                        }
                    case "AddInheritedArticle":
                    case "AfterAreaAddInheritedArticle":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Article.PreviewArticleAddController(this);

                            var info = NorvoFen.Main.Main.Previewing.Operations.Article.PreviewArticleAddController.Parse(e.CommandParameters);

                            controller.AddInheritedArticle(info);
                            return;
                        }

                    case "CutParagraph":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Paragraph.PreviewParagraphCutController(this);
                            // Cut, paste and copy of paragraphs all read their parameters with the
                            // paragraph add controller's Parse, so they share one parameter
                            // layout.
                            var info = NorvoFen.Main.Main.Previewing.Operations.Paragraph.PreviewParagraphAddController.Parse(e.CommandParameters);

                            controller.CutParagraph(info);

                            return;
                        }
                    case "PasteParagraph":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Paragraph.PreviewParagraphPasteController(this);
                            var info = NorvoFen.Main.Main.Previewing.Operations.Paragraph.PreviewParagraphAddController.Parse(e.CommandParameters);

                            controller.PasteParagraph(info);

                            return;
                        }
                    case "CutContainer":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Container.PreviewContainerCutController(this);
                            // Container cut, paste and copy likewise use the container add
                            // controller's Parse.
                            var info = NorvoFen.Main.Main.Previewing.Operations.Container.PreviewContainerAddController.Parse(e.CommandParameters);

                            controller.CutContainer(info);
                            return;
                        }
                    case "PasteContainer":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Container.PreviewContainerPasteController(this);
                            var info = NorvoFen.Main.Main.Previewing.Operations.Container.PreviewContainerAddController.Parse(e.CommandParameters);

                            controller.PasteContainer(info);
                            return;
                        }
                    case "CutArticle":
                        {
                            // Commands that name a single item read its numeric ID from the "ID"
                            // parameter via ConvertHelper.
                            int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Article.PreviewArticleCutController(this);
                            controller.CutArticle(articleID);

                            return;
                        }
                    case "DeleteArticle":
                        {
                            int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Article.PreviewArticleDeleteController(this);
                            controller.DeleteArticle(articleID);

                            return;
                        }
                    case "DeleteParagraph":
                        {
                            int paragraphID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Paragraph.PreviewParagraphDeleteController(this);
                            controller.DeleteParagraph(paragraphID);

                            return;
                        }
                    case "DeleteParagraphColumn":
                        {
                            int paragraphColumnID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            var controller = new NorvoFen.Main.Main.Previewing.Operations.ParagraphColumn.PreviewParagraphColumnDeleteController(this);
                            controller.DeleteParagraphColumn(paragraphColumnID);

                            return;
                        }
                    case "DeleteContainer":
                        {
                            int containerID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Container.PreviewContainerDeleteController(this);
                            controller.DeleteContainer(containerID);

                            return;
                        }

                    case "CopyArticle":
                        {
                            int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Article.PreviewArticleCopyController(this);
                            controller.CopyArticle(articleID);

                            return;
                        }
                    case "CopyParagraph":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Paragraph.PreviewParagraphCopyController(this);
                            var info = NorvoFen.Main.Main.Previewing.Operations.Paragraph.PreviewParagraphAddController.Parse(e.CommandParameters);
                            controller.CopyParagraph(info);

                            return;
                        }
                    case "CopyContainer":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Container.PreviewContainerCopyController(this);
                            var info = NorvoFen.Main.Main.Previewing.Operations.Container.PreviewContainerAddController.Parse(e.CommandParameters);
                            controller.CopyContainer(info);

                            return;
                        }
                    case "ToggleArticleActiveState":
                        {
                            int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Article.PreviewArticleActivateController(this);
                            controller.ToggleArticleActiveState(articleID);

                            return;
                        }

                    case "EditParagraphColumn":
                        {
                            int paragraphColumnID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            // Only the "article" context is supported; any other context throws,
                            // and the event was already marked handled.
                            if (e.CommandParameters["Context"] == "article")
                            {
                                var controller = new NorvoFen.Main.Main.Previewing.Operations.ParagraphColumn.PreviewParagraphColumnEditController(this);
                                controller.EditParagraphColumnForArticle(paragraphColumnID);

                            }
                            else
                            {
                                throw new ArgumentOutOfRangeException();
                            }

                            return;
                        }

                    case "EditParagraph":
                        {
                            int paragraphID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            if (e.CommandParameters["Context"] == "article")
                            {
                                var controller = new NorvoFen.Main.Main.Previewing.Operations.Paragraph.PreviewParagraphEditController(this);
                                controller.EditParagraphForArticle(paragraphID);
                            }
                            else
                            {
                                throw new ArgumentOutOfRangeException();
                            }

                            return;
                        }


                    case "EditContainer":
                        {
                            int containerID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            if (e.CommandParameters["Context"] == "article")
                            {
                                var controller = new NorvoFen.Main.Main.Previewing.Operations.Container.PreviewContainerEditController(this);
                                controller.EditContainerForArticle(containerID);
                            }
                            else
                            {
                                throw new ArgumentOutOfRangeException();
                            }

                            return;
                        }


                    case "EditPageValues":
                        {
                            // Here "ID" means an article ID in the "article" context and a page ID
                            // in the "page" context; any other context throws.
                            if (e.CommandParameters["Context"] == "article")
                            {
                                int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                                var controller = new NorvoFen.Main.Main.Previewing.Operations.Page.PreviewPageEditController(this);
                                controller.EditPageValuesForArticle(articleID);

                                return;
                            }
                            else if (e.CommandParameters["Context"] == "page")
                            {
                                int pageID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                                var controller = new NorvoFen.Main.Main.Previewing.Operations.Page.PreviewPageEditController(this);
                                controller.EditPageValuesForPage(pageID);

                                return;
                            }
                            else
                            {
                                throw new ArgumentOutOfRangeException();
                            }
                        }

                    case "PasteArticle":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Article.PreviewArticlePasteController(this);
                            // Pasting an article reuses the add controller's Parse, so the paste
                            // target uses the same parameters as AddArticle.
                            var info = NorvoFen.Main.Main.Previewing.Operations.Article.PreviewArticleAddController.Parse(e.CommandParameters);

                            controller.PasteArticle(info);

                            return;
                        }

                    case "EditPageTitle":
                        {
                            int pageID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            // Page title editing goes through the shared actions controller
                            // instead of a separate operation controller.
                            this._actionsController.ExecuteCommandEditPageTitle(pageID);

                            return;
                        }
                    case "EditWebProjectTitle":
                        {
                            var controller = new NorvoFen.Main.Main.MainWindow.Operations.EditProject.EditProjectController(this);
                            controller.EditWebProjectTitle();

                            return;
                        }

                    case "EditWebProjectLogoImage":
                        {
                            // The plain logo command passes the fixed identifier "logo", while the
                            // layout variant below passes the page-supplied "UniqueID"; both end
                            // in the same method.
                            this._actionsController.ExecuteCommandEditWebProjectLayoutLogoImage("logo");

                            return;
                        }
                    case "EditWebProjectLayoutLogoImage":
                        {
                            var uniqueID = e.CommandParameters["UniqueID"];

                            this._actionsController.ExecuteCommandEditWebProjectLayoutLogoImage(uniqueID);

                            return;
                        }
                    case "EditAttribute":
                        {
                            var name = e.CommandParameters["Name"];

                            // Attribute edits take the attribute name and a separate "PageID"
                            // parameter instead of "ID".
                            var pageID = ConvertHelper.ToInt32(e.CommandParameters["PageID"]);
                            this._actionsController.ExecuteCommandEditAttribute(name, pageID);

                            return;
                        }
                    case "EditArticle":
                        {
                            int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);
                            // Article edits also carry an element ID, parsed as a 64-bit value
                            // while the article ID is 32-bit.
                            long elementId = ConvertHelper.ToInt64(e.CommandParameters["elementId"]);

                            this._actionsController.ExecuteCommandEditArticle(articleID, elementId);
                            return;
                        }
                    case "EditShopArticle":
                        {
                            int articleID = ConvertHelper.ToInt32(e.CommandParameters["ID"]);

                            this._actionsController.ExecuteCommandEditShopArticle(articleID);

                            return;
                        }

                    case "EditSearchField":
                        {
                            // The search field, breadcrumb, extra menu and freeware link edits
                            // each use a new PreviewPageEditVariousController and differ only in
                            // the method called.
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Page.PreviewPageEditVariousController(this);
                            controller.EditSearchField();

                            return;
                        }
                    case "EditBreadcrumb":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Page.PreviewPageEditVariousController(this);
                            controller.EditBreadCrumb();

                            return;
                        }
                    case "EditExtraMenu":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Page.PreviewPageEditVariousController(this);
                            controller.EditExtraMenu();

                            return;
                        }
                    case "EditFreewareLink":
                        {
                            var controller = new NorvoFen.Main.Main.Previewing.Operations.Page.PreviewPageEditVariousController(this);
                            controller.EditFreewareLink();

                            return;
                        }


                    case "ContextMenuPage":
                        {
                            // Opening the page menu clears the stored context menu article, so the
                            // article commands in CheckCommandEnabled, which test
                            // HasInlineEditingContextMenuArticleID on this controller, reflect a
                            // page click and not an earlier article.
                            this._actionsController.InlineEditingContextMenuArticleID = 0;

                            // The menu opens at the current screen position of the mouse, not at a
                            // point sent by the page.
                            var pos = Control.MousePosition;
                            this.pagePopupMenu.ShowPopup(pos);

                            return;
                        }

                    default:
                        {
                            // Unknown commands are handed back unhandled so the browser or other
                            // handlers can still process them.
                            e.Handled = false;
                            return;
                        }
                }
            }
        }


        /// <summary>
        /// The popup buttons below only forward to the shared actions controller.
        /// </summary>
        private void buttonRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this._actionsController.ExecuteCommandRefresh();
        }

        private void buttonProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this._actionsController.ExecuteCommandHtmlPageProperties();
        }

        private void buttonViewSource_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The normal view-source button passes false and the DOM button passes true to the
            // same method.
            this._actionsController.ExecuteCommandViewSource(false);
        }

        private void buttonViewDomSource_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this._actionsController.ExecuteCommandViewSource(true);
        }

        /// <summary>
        /// Shows exactly one of the two view-source buttons each time the menu opens. Only Ctrl
        /// alone selects the DOM source: with Ctrl+Shift held, ModifierKeys is Control|Shift, which
        /// is not equal to Control, so the normal button is shown.
        /// </summary>
        private void pagePopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            this.buttonViewSource.Visibility = Control.ModifierKeys == Keys.Control ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
            this.buttonViewDomSource.Visibility = Control.ModifierKeys == Keys.Control ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }




        #region IElementInMainWindowTab Members

        /// <summary>
        /// Switching to this tab needs no work from this control.
        /// </summary>
        void NorvoFen.Main.Main.AreaSection.General.IElementInMainWindowTab.NotifyAfterTabSwitchedToMe()
        {
            // Nothing.
        }

        #endregion



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds the bar manager and popup
            // menu, before the base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewInlineEditingUserControl));
            this.webBrowser = new NorvoFen.Main.Main.Previewing.InternalPreviewControl.PreviewWebBrowserControl();
            this.barManager = new SolsaRel.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.buttonRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.buttonProperties = new DevExpress.XtraBars.BarButtonItem();
            this.buttonViewSource = new DevExpress.XtraBars.BarButtonItem();
            this.buttonViewDomSource = new DevExpress.XtraBars.BarButtonItem();
            this.pagePopupMenu = new SolsaRel.Skinning.CustomBar.MyPopupMenu(this.components);
            this.firstTimeLoadingPanel = new System.Windows.Forms.Panel();
            this.label4 = new SolsaRel.Skinning.CustomLabelEdit.MyLabelControl();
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

            this.label4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            this.label4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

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
        #endregion




        /// <summary>
        /// Designer-created fields; InitializeComponent assigns them and the constructor relies on
        /// webBrowser and pagePopupMenu being set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PreviewWebBrowserControl webBrowser;
        private SolsaRel.Skinning.CustomBar.MyBarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem buttonRefresh;
        private DevExpress.XtraBars.BarButtonItem buttonProperties;
        private DevExpress.XtraBars.BarButtonItem buttonViewSource;
        private SolsaRel.Skinning.CustomBar.MyPopupMenu pagePopupMenu;
        private DevExpress.XtraBars.BarButtonItem buttonViewDomSource;
        private System.Windows.Forms.Panel firstTimeLoadingPanel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl label4;
    }

}
