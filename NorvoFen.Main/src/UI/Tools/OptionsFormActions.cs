/*
 * Builds the list of maintenance actions shown in an options form and runs the one the user picks.
 * Fill wraps each WebProjectSimpleActionToPerform and appends it to the list box. It decides which
 * actions to offer from the current web project's state, its primary publishing server and whether
 * this is a manufacturer installation. PerformAction takes a selected item back and asks for
 * confirmation where the action requires it. It then runs the foreground step on the calling
 * thread and any background step under a cancellable progress window, and finally asks the form to
 * refresh its UI.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Actions;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using SolsaRel.General.Base;
using SolsaRel.Skinning.CustomListBox;
using NorvoFen.Main.Code.App;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Preparing;
using Utils.MessageBoxExLib;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.HeaderInformation;
using Zeta.EnterpriseLibrary.Windows.Dialogs;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
using ZetaLongPaths;
using NorvoFen.Main.UI.BuildPublish.StatusIndicator;
using NorvoFen.Main.UI.Project.PublishingSettings.WebSettingsPublishingWizardUCs;

namespace NorvoFen.Main.UI.Tools
{
    internal sealed class OptionsFormActions
    {
        /// <summary>
        /// Owner window for the dialogs the actions show, and the form that PerformAction refreshes
        /// after each action.
        /// </summary>
        private readonly DevExpressXtraFormBase _form;
        /// <summary>
        /// Holds only wrapper objects; the order of its items is the order of the addActionToList
        /// calls in Fill.
        /// </summary>
        private readonly MyImageListBoxControl _listBox;

        #region WebProjectSimpleActionToPerformWrapper

        /// <summary>
        /// Pairs an action with a ToString that returns its Name, for the item's text in the list,
        /// while PerformAction gets the action back through Action.
        /// </summary>
        private class WebProjectSimpleActionToPerformWrapper
        {
            internal WebProjectSimpleActionToPerform Action { get; private set; }

            public WebProjectSimpleActionToPerformWrapper(WebProjectSimpleActionToPerform action)
            {
                Action = action;
            }

            public override string ToString()
            {
                return Action.Name;
            }
        }

        #endregion


        public OptionsFormActions(DevExpressXtraFormBase form, MyImageListBoxControl listBox)
        {
            _form = form;
            _listBox = listBox;
        }

        /// <summary>
        /// Reads the current web project once, and every handler is a closure over that object, so
        /// each action works on the project that was current when Fill ran. Fill appends without
        /// clearing, so a second call adds every entry again. With no project, or one that is not
        /// loaded, only the first entry is added, because each later block checks webProject !=
        /// null &amp;&amp; IsLoaded.
        /// </summary>
        public void Fill()
        {
            {
                WebProject webProject = Code.AppHost.MainHost.Current.WebProject;

                // Offered even without a project, since its handler touches no project state. It
                // resets saved message box answers, deletes persisted build/publish alert
                // dismissals and resets the preview tooltip hint count. After name and description
                // come the foreground handler (none here), the background handler and a trailing
                // boolean.
                addActionToList(new WebProjectSimpleActionToPerform(webProject,
                    Properties.Resources.OptionsForm_initializeTab_Action01_Name,
                    Properties.Resources.OptionsForm_initializeTab_Action01_Description, null,
                    new BackgroundThreadActionHandler((a, b) 
                        =>
                        {
                            MessageBoxExManager.ResetAllSavedResponses();
                            BuildPublishAlertController controller = new BuildPublishAlertController();
                            controller.DeleteAllPersistedDismisses();
                            UI.Main.AreaSection.Preview.PreviewTooltipHintController.ResetCount();
                        }), false));

                if (webProject != null && webProject.IsLoaded)
                {
                    BackgroundThreadActionHandler removeAction = null;
                    {
                        // The server read here is the one the closure below captures, so the
                        // remove action targets this object even if the project's primary server
                        // changes before the action runs.
                        WebPublishingServer publishingServer =
                        webProject.SettingsPublishing.PrimaryPublishingServer;
                        // These three checks match RemoveAllFromServer's own requirements, which
                        // throw otherwise. A project that was never published gets no remove entry
                        // at all.
                        if (publishingServer != null && 
                            publishingServer.WebPublishingProtocol ==
                            RuntimeBusinessLogic.Webbing.PublishingSettings.
                            WebPublishingProtocolType.NorvoFenHttpPublishingProtocol &&
                          webProject.WasEverPublished)
                        {
                            if (removeAction == null)
                            {
                                removeAction =
                                    new BackgroundThreadActionHandler((a, b)
                                        =>
                                    {
                                        // Called from the background handler, so opening the
                                        // engine, the RemoveAll command and MarkAsNeverPublished
                                        // all happen on the background path that PerformAction
                                        // runs under its progress window.
                                        PublishingHelper.RemoveAllFromServer(
                                            publishingServer);

                                    });
                            }
                            addActionToList(new WebProjectSimpleActionToPerform(webProject,
                                Properties.Resources.SR_AdvancedWebSettingsForm_Action15,
                                string.Empty, null,
                                removeAction,
                                true));
                        }
                    }
                }
                // Needs both the manufacturer flag and a loaded project, because the handler reads
                // the project's local layouts folder.
                if (Code.AppHost.
                    MainHost.Current.IsManufacturerInstallation && 
                    webProject != null && webProject.IsLoaded)
                {
                    BackgroundThreadActionHandler fixBatchLayouts = null;
                    if (fixBatchLayouts == null)
                    {
                        fixBatchLayouts =
                            new BackgroundThreadActionHandler((a,b)
                                =>
                                    {
                                        LayoutHeaderInformationController controller =
                                            new LayoutHeaderInformationController(Code.AppHost.MainHost.Current);
                                        // If GetAllLayoutHeaders returns null, neither the layouts
                                        // nor the two stationary folders below are processed. An
                                        // empty collection skips the loop but still upgrades both
                                        // folders.
                                        LayoutHeaderInformationCollection layouts =
                                            controller.GetAllLayoutHeaders(webProject.SettingsGeneral.LocalLayoutsFolder.FullName);
                                        if (layouts != null)
                                        {
                                            foreach(LayoutHeaderInformation l in layouts)
                                            {
                                                // Converts each layout's XML file in turn against
                                                // the project and its TemplateProjectsManager. An
                                                // exception from one layout ends the handler,
                                                // leaving the later layouts and both stationary
                                                // folders unprocessed.
                                                RuntimeBusinessLogic.Template.
                                                    Layouts.
                                                    LayoutController.
                                                    ConvertTemplateProject(
                                                    Code.AppHost.MainHost.Current,
                                                    webProject,
                                                    webProject.TemplateProjectsManager,
                                                    new ZlpFileInfo(l.XmlFilePath),false);
                                            }
                                            // A new WebProjectCreationController is built for each
                                            // of the two stationary folders; the first is not
                                            // reused for the second.
                                            WebProjectCreationController createController =
                                            new WebProjectCreationController(
                                                Code.AppHost.MainHost.Current,
                                                null);
                                            createController.UpgradeAndConvertWebProject(
                                            Code.AppHost.MainHost.Current.StationaryNewFolder);
                                            createController =
                                            new WebProjectCreationController(
                                                Code.AppHost.MainHost.Current,
                                                null);
                                            createController.UpgradeAndConvertWebProject(
                                                Code.AppHost.MainHost.Current.
                                                    StationaryReceiveProjectFolder);
                                        }
                                    });
                    }
                    addActionToList(new WebProjectSimpleActionToPerform(webProject,
                        Properties.Resources.OptionsForm_initializeTab_Action03_Name,
                        Properties.Resources.OptionsForm_initializeTab_Action03_Description, null,
                        fixBatchLayouts, false));
                }
                if (webProject != null && webProject.IsLoaded)
                {
                    // The next two entries set every page built and set every page dirty through
                    // the DependencyManager. Both run on the background path.
                    addActionToList(new WebProjectSimpleActionToPerform(webProject,
                        Properties.Resources.SR_AdvancedWebSettingsForm_Action01Name,
                        Properties.Resources.SR_AdvancedWebSettingsForm_Action01Description, null,
                        new BackgroundThreadActionHandler((a, b)
                        =>
                        {
                            webProject.SetAllPagesBuilt();
                        }), true));

                    addActionToList(new WebProjectSimpleActionToPerform(webProject,
                        Properties.Resources.SR_AdvancedWebSettingsForm_Action02Name,
                        Properties.Resources.SR_AdvancedWebSettingsForm_Action02Description, null,
                        new BackgroundThreadActionHandler((a, b)
                        =>
                        {
                            webProject.DependencyManager.SetAllPagesDirty(null);
                        }), true));

                    if (Code.AppHost.MainHost.Current.IsManufacturerInstallation)
                    {
                        addActionToList(new WebProjectSimpleActionToPerform(webProject,
                            Properties.Resources.SR_AdvancedWebSettingsForm_Action06Name,
                            Properties.Resources.SR_AdvancedWebSettingsForm_Action06Description, null,
                            new BackgroundThreadActionHandler((a, b) =>
                                                                  {
                                                                      // Queues a work item on the application's thread
                                                                      // pool whose only effect is to throw an exception
                                                                      // with a message from resources. The exception is
                                                                      // raised on a pool thread, not inside this
                                                                      // background step itself.
                                                                      Code.AppHost.MainHost.Current.ThreadPoolManager.QueueWorkItem((c) =>
                                                                          {
                                                                              throw new Exception(Resources.SR_AdvancedWebSettingsForm_buttonRaiseErrorClick_ExceptionHasBeenRaisedByUser);
                                                                          });
                                                                  }), false));
                        BackgroundThreadActionHandler IsLayoutMissingAction = null;
                        {
                            if (IsLayoutMissingAction == null)
                            {
                                IsLayoutMissingAction =
                                    new BackgroundThreadActionHandler((a,b)
                                        =>
                                        {
                                            // Both layout settings are cleared before the single
                                            // Store call persists them.
                                            webProject.SettingsLayout.LayoutFolderName = null;
                                            webProject.SettingsLayout.VariantFileName = null;
                                            webProject.SettingsLayout.Store();
                                        });
                            }
                            addActionToList(new WebProjectSimpleActionToPerform(webProject,
                                Properties.Resources.SR_AdvancedWebSettingsForm_Action10Name,
                                Properties.Resources.SR_AdvancedWebSettingsForm_Action10Description, null,
                                IsLayoutMissingAction, false));
                        }
                    }
                    addActionToList(new WebProjectSimpleActionToPerform(webProject,
                        Properties.Resources.SR_AdvancedWebSettingsForm_Action13Name,
                        Properties.Resources.SR_AdvancedWebSettingsForm_Action13Description, null,
                        new BackgroundThreadActionHandler((a,b)
                        =>
                        {
                            // A controller bound to the project replaces non-breaking spaces in
                            // all of its articles.
                            HtmlCleanupController controller =
                                new HtmlCleanupController(webProject);
                            controller.ReplaceNbspInAllArticles();
                        }), true));

                    // This entry has only a foreground step: the proxy dialog runs on the calling
                    // thread, and null is passed in the background handler's position.
                    addActionToList(new WebProjectSimpleActionToPerform(webProject,
                        Properties.Resources.SR_AdvancedWebSettingsForm_Action130Name,
                            string.Empty,
                        new ForegroundThreadActionHandler((a) =>
                    {
                        using (ConfigureWebServiceProxyServerForm f =
                            new ConfigureWebServiceProxyServerForm())
                        {
                            // The dialog is preloaded with the WebServiceManager's current usage
                            // mode, proxy and authentication type. Settings are written back only
                            // on OK, so any other result leaves the proxy as it was.
                            f.SetProxySettings(
                                WebServiceManager.
                                Current.WebProxyUsage,
                                WebServiceManager.
                                Current.WebProxy,
                                WebServiceManager.
                                Current.WebProxyAuthType);
                            if (f.ShowDialog(_form) == DialogResult.OK)
                            {
                                WebServiceManager.Current.
                                    SetProxySettings(f.WebProxyUsage,
                                    f.WebProxy,
                                    f.AuthType);
                            }
                        }
                        return new ForegroundThreadActionResult() { Continue = false };
                    }), null, false));


                    if (Code.AppHost.MainHost.Current.IsManufacturerInstallation)
                    {
                        // Splits the work between threads. The foreground handler asks for a
                        // folder on the UI thread and stores it in the result. The background
                        // handler receives that result and passes the path on to the preparation
                        // controller.
                        addActionToList(new WebProjectSimpleActionToPerform(webProject,
                            Properties.Resources.SR_AdvancedWebSettingsForm_Action09Name,
                            Properties.Resources.SR_AdvancedWebSettingsForm_Action09Description,
                            new ForegroundThreadActionHandler((a) =>
                            {
                                ForegroundThreadActionResult result =
                                    new ForegroundThreadActionResult();
                                using (ExtendedFolderBrowserDialog f =
                                    new ExtendedFolderBrowserDialog())
                                {
                                    f.ShowNewFolderButton = false;
                                    f.ShowEditBox = true;
                                    // The browser starts at the user's documents folder and hides
                                    // the New Folder button, while the edit box lets a path be
                                    // typed.
                                    string myDocuments =
                                        Environment.
                                            GetFolderPath(
                                                Environment.
                                                    SpecialFolder.Personal);
                                    f.SelectedPath = myDocuments;
            
                                    f.Description =
                                        Resources.
                                            Str_UIHelper_PleaseSelectAFolder;
                                    // Tag is assigned only on OK; on any other answer it is not
                                    // set here.
                                    if (f.ShowDialog(_form) == DialogResult.OK)
                                    {
                                        result.Tag = f.SelectedPath;
                                    }
                                }
                                return result;
                            }),
                            new BackgroundThreadActionHandler((result, webProject1)
                                                              =>
                            {
                                // An unset Tag means no preparation is done. Tag is read with as,
                                // so a Tag that is not a string would reach the controller as
                                // null.
                                if (result.Tag != null)
                                {
                                    WebProjectPreparationController controller =
                                        new WebProjectPreparationController(
                                            Code.
                                                AppHost.
                                                MainHost.
                                                Current);
                                    controller.
                                        PrepareProjectsForPackagingByManufacturerToCustomer(
                                            result.Tag as string);
                                }
                            }),
                            false));
                    }

                }
            }
        }

        /// <summary>
        /// Perform action.
        /// </summary>
        public void PerformAction(object rawAction)
        {
            {
                // rawAction must be one of the wrappers added by addActionToList; any other object
                // throws InvalidCastException here. A null rawAction passes the cast and fails
                // with NullReferenceException on the next line.
                WebProjectSimpleActionToPerformWrapper action = (WebProjectSimpleActionToPerformWrapper)rawAction;
                // Confirmation is asked only for actions whose NeedConfirm is set. The Yes/No box
                // defaults to No (Button2), and any answer other than Yes returns before anything
                // runs, including the UI refresh.
                if (action.Action.NeedConfirm &&
                        Code.AppHost.MainHost.Current.MessageBoxShow(
                        _form,
                        Resources.SR_AdvancedWebSettingsForm_buttonPerformSelectedActionClick_Action,
                        RuntimeBaseConfiguration.ApplicationTitle,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) !=
                    DialogResult.Yes)
                {
                    return;
                }

                // The foreground step always runs first, so a dialog it shows is closed before any
                // background work starts.
                action.Action.ExecuteForegroundAction();
                if (action.Action.HasBackgroundAction)
                {
                    // The using body is empty, so all work and waiting happen through the progress
                    // GUI's constructor and its Dispose. The GUI is given the background step as
                    // its work delegate and allows cancellation.
                    using (
                        new BackgroundWorkerLongProgressGui(
                            Code.AppHost.MainHost.Current,
                            (a, b) => action.Action.ExecuteBackgroundAction(),
                            ProgressCancellationMode.CanCancel))
                    {
                    }
                }
                // The refresh runs after both steps, so the form shows the state the action left
                // behind.
                _form.PerformUpdateUI(null);
            }
        }


        #region Methods

        /// <summary>
        /// Every action is wrapped before it is added, so every list item is a
        /// WebProjectSimpleActionToPerformWrapper, the type PerformAction casts to.
        /// </summary>
        private void addActionToList(WebProjectSimpleActionToPerform actionToPerform)
        {
            WebProjectSimpleActionToPerformWrapper action =
                new WebProjectSimpleActionToPerformWrapper(actionToPerform);
            _listBox.Items.Add(action);
        }

        #endregion

    }
}
