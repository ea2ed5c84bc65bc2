/*
 * Opens, reloads and clears the main window's web project, starts a cumulated background update
 * after each load, and wires ribbon and menu clicks to routed commands and dialogs. Every load
 * goes through doOpenWebProject, which closes the current project, runs the upgrade check, loads,
 * checks version features and then runs the post-load steps in a fixed order. The background
 * update is gated by the shared fields _isRunningUpdateCheck and _programUpdateCheckDidFinish, and
 * the running flag is cleared in the update's finish callback. At startup, handleLoadingShow opens
 * the last project or the first valid project folder, or clears the controls when nothing was
 * shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CefSharp.WinForms;
using DevExpress.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMisc;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Specialized.General;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Files.Main;
using NorvoFen.Main.Assets.Images.Main;
using NorvoFen.Main.Attributes;
using NorvoFen.Main.Backup;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Operations.EditProject;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.Main.PageContent.Articles.Styles.Overview;
using NorvoFen.Main.Project;
using NorvoFen.Main.Project.Import;
using NorvoFen.Main.Tools.HyperLinkChecking;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.Main.Tools.Options;
using NorvoFen.Main.Tools.SearchAndReplace;
using NorvoFen.Main.Updating.Cumulated;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Program;
using NorvoFen.Main.Updating.Widget;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Upgrading.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Settings;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.Tools.Text;
using EltaTor.WinForms;
using EltaTor.WinForms.Common;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.ProjectUpgrading;
using NorvoFen.Main.ProjectUpgrading.Core;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;

namespace NorvoFen.Main.Main.MainWindow.Core
{
    public partial class MainForm : DevExpressXtraFormBase, IUICommandRoutingTarget, IIdleQueueProcessor
    {
        /// <summary>
        /// Starts the update only when the persisted setting allows it, with true passed as the
        /// default for that setting. The work item runs at the lowest pool priority. Culture is
        /// applied first on the pool thread before the update runs. The Cancelable reports
        /// CancelForQuit once the host is exiting, so the work can stop when the application quits.
        /// The FinishedCumulatedUpdateInfo returned by the invoked function is discarded here.
        /// </summary>
        private void startCumulatedBackgroundUpdate(ZlpFileOrDirectoryInfo webProjectFileOrFolderPath)
        {
            if (ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("PerformCumulatedBackgroundUpdate"), true))
            {
                coreStartCumulatedBackgroundUpdate(() =>
                {
                    ThreadPoolManager.Instance.QueueWorkItem("Cumulated update checking and applying.", (a) =>
                    {
                        MainHost.Instance.ApplyCulture();
                        getManuallyCumulatedUpdateAction(webProjectFileOrFolderPath, false, new Cancelable((o) => MainHost.Instance.IsExiting ? CancelMode.CancelForQuit : CancelMode.None)).Invoke();
                    }, ThreadQueueWorkItemPriority.Lowest);
                });
            }
        }

        /// <summary>
        /// Runs innerWorker only when no check is running and the program update check has
        /// finished. Otherwise the call is silently skipped, for example when a second project is
        /// loaded while a check is still running. The flag is set before innerWorker runs so that
        /// overlapping calls see it at once. It is cleared only in the finish callback built by
        /// getManuallyCumulatedUpdateAction.
        /// </summary>
        private void coreStartCumulatedBackgroundUpdate(Action innerWorker)
        {
            if (!_isRunningUpdateCheck && _programUpdateCheckDidFinish)
            {
                _isRunningUpdateCheck = true;

                innerWorker();
            }
        }

        /// <summary>
        /// Returns a deferred function, so nothing is checked until the caller invokes it. The
        /// result is whatever ActionAfterFinished stored in the captured finishInfo by the time
        /// CheckPerformUpdate returns. If the callback has not run by then, the function returns
        /// null.
        /// </summary>
        private Func<FinishedCumulatedUpdateInfo> getManuallyCumulatedUpdateAction(ZlpFileOrDirectoryInfo webProjectFileOrFolderPath, bool force, Cancelable cancelable)
        {
            return () =>
            {
                FinishedCumulatedUpdateInfo finishInfo = null;

                CumulatedDownloadController.CheckPerformUpdate(new CumulatedUpdateInputInfo
                {
                    Cancelable = cancelable,
                    ForceUpdateCheck = force,
                    WebProjectFileOrFolderPath = webProjectFileOrFolderPath,
                    ActionAfterFinished = (info =>
                    {
                        // Clears the gate first, so a later coreStartCumulatedBackgroundUpdate
                        // call may start a new check even if a step below throws.
                        _isRunningUpdateCheck = false;
                        finishInfo = info;

                        if (info.DidUpdateSomething)
                        {
                            // The callback may run on a pool thread, so the alert is marshalled
                            // asynchronously onto the form's thread.
                            this.SyncOrAsyncInvoke(AsyncMode.Asynchronous, () => new BuildPublishAlertController().CheckShowAlert(BuildPublishAlertKind.BackgroundUpdates));
                        }

                        if (info.NeedApplyLayout)
                        {
                            WebProject webProject = MainHost.Instance.Project;

                            // Template modifications are only applied to a project that is
                            // currently loaded; otherwise the layout flag is ignored.
                            if (webProject.IsLoaded)
                            {
                                LayoutEditingUIController.HighLevelApplyTemplateModificationsToWebProject(webProject, false, "Dateien wurde vom NorvoFen-Backend-Server aktualisiert.");
                            }
                        }

                        if (info.MustRebuild)
                        {
                            // This only flags that a rebuild is needed; no build is started here.
                            WidgetDownloadController.NotifyNeedRebuildWebsite("Notifying to need rebuild website after cumulated update downloading.");
                        }
                    })
                });

                return finishInfo;
            };
        }

        /// <summary>
        /// Resets the window to its no-project state. Notify bars are hidden, the page tree and
        /// area tabs are emptied, and the header text is cleared. The title falls back to the
        /// application title plus edition, and the logging notify bar is re-evaluated.
        /// </summary>
        private void clearMainControls()
        {
            NotifyBarController.HideAll(GetNotifyBarLocationInfo());
            pageTreeControl.TreeView.Clear();
            areaTabControl.Clear();
            myWebsiteHeaderBoxPanel.Text = string.Empty;
            Text = appendEdition(RuntimeBaseConfiguration.ApplicationTitle);
            MainFormLoggingHelper.CheckShowHideNotifyBar();
        }

        /// <summary>
        /// With a null or empty path, a selection dialog rooted at the projects folder is shown.
        /// That path returns false on cancel, or opens the chosen folder, refreshes the UI and
        /// returns true. With a path, the project opens directly and the method returns true
        /// without the extra UI refresh. Exceptions from doOpenWebProject reach the caller in both
        /// cases.
        /// </summary>
        public bool LoadProject(IWin32Window owner, ZlpFileOrDirectoryInfo fileOrFolderPath, MyOverlayFormHolder overlayFormHolder = null)
        {
            if (string.IsNullOrEmpty(fileOrFolderPath?.FullName))
            {
                var rootFolder = ((IGlobalFolderEnvironment) MainHost.Instance).FolderStorageManager.ProjectsFolder.FullName;
                var selectDlg = new SelectWebProjectHelper((Form) owner, rootFolder);

                if (selectDlg.ShowDialog() == DialogResult.OK)
                {
                    doOpenWebProject(owner, new ZlpFileOrDirectoryInfo(selectDlg.FolderPath), false, false, overlayFormHolder);
                    PerformUpdateUI(null);
                    return true;
                }
                else
                    return false;
            }
            else
            {
                doOpenWebProject(owner, new ZlpFileOrDirectoryInfo(fileOrFolderPath), false, false, overlayFormHolder);
                return true;
            }
        }

        /// <summary>
        /// Only stores the path and the import flag for later use; no project is loaded here.
        /// </summary>
        public void Initialize(ZlpFileOrDirectoryInfo fileOrFolderPathToLoad, bool wasImport)
        {
            _fileOrFolderPathToLoadWebProjectFrom = fileOrFolderPathToLoad;
            WantNotifyImport = wasImport;
        }

        /// <summary>
        /// Records the opened path in the host's most-recently-used list.
        /// </summary>
        private void notifyWebProjectOpened(ZlpFileOrDirectoryInfo fullPath)
        {
            MainHost.Instance.MruController.addMruProjectFile(fullPath);
        }

        /// <summary>
        /// The UICommandRoutingIdlePauser is held for the whole load and disposed on exit,
        /// including when an exception propagates. The current project is closed before the upgrade
        /// check, so a failed open leaves no project loaded.
        /// </summary>
        private void doOpenWebProject(IWin32Window ownerForm, ZlpFileOrDirectoryInfo fileOrFolderPath, bool handleCommandLine, bool isFirstShow, MyOverlayFormHolder overlayFormHolder)
        {
            using (new UICommandRoutingIdlePauser())
            {
                CloseWebProject(false, true);

                bool mustRebuild = false;

                try
                {
                    // The callback hides the loading panel and closes the overlay; it is passed to
                    // MustUpgrade along with the download controllers.
                    MustUgradeResult mustProjectUpgradeInstead = HighLevelUpgradeController.MustUpgrade(ownerForm as Form, fileOrFolderPath, false, () =>
                    {
                        hideLoadingPanel();
                        overlayFormHolder?.Close();
                    }, new LayoutDownloadController(), new WidgetDownloadController());

                    if (mustProjectUpgradeInstead.MustUpgrade)
                    {
                        hideLoadingPanel();

                        // fileOrFolderPath is passed by ref, so the upgrade can change which path
                        // is loaded and recorded below. mustRebuild stays false when the result is
                        // null.
                        HighLevelUpgradeResult upgradeResult = HighLevelUpgradeController.CheckUpgradeProjectAndDependencies(ownerForm, ref fileOrFolderPath, false, true,
                            beforeAskAction: hideLoadingPanel, new LayoutDownloadController(), new WidgetDownloadController(), projectUpgradeInfo: mustProjectUpgradeInstead,
                            forceRealWebProjectBaseFolder: false, overlayFormHolder: overlayFormHolder);

                        mustRebuild = upgradeResult != null && upgradeResult.MustRebuild;
                        // This is set only when an upgrade ran, for a one-time skip of a backup.
                        _ignoreBackupOneTime = true;
                    }
                }
                catch (Exception)
                {
                    // On failure, the overlay and the partly opened project are closed before the
                    // exception is rethrown. The second CloseWebProject argument is the negation
                    // of isFirstShow.
                    overlayFormHolder?.Close();
                    CloseWebProject(false, !isFirstShow);
                    throw;
                }

                MainHost.Instance.Project.Load(fileOrFolderPath);

                try
                {
                    // The feature check needs the loaded project. If it throws, the same cleanup
                    // runs as for a failed upgrade check.
                    new WrongVersionFeaturesChecker(MainHost.Instance.Project).Check();
                }
                catch (Exception)
                {
                    overlayFormHolder?.Close();
                    CloseWebProject(false, !isFirstShow);
                    throw;
                }

                ManualNotifyAfterWebProjectLoad(handleCommandLine);

                // The path is stored and added to the MRU list only after load and checks
                // succeeded, so a failed open is not remembered.
                MainHost.Instance.LastWebProjectFileOrFolderPath = fileOrFolderPath;

                notifyWebProjectOpened(fileOrFolderPath);

                checkNotifyImported();

                // A rebuild requested by the upgrade runs through command routing only after the
                // project is loaded.
                if (mustRebuild)
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);

                updatePreviewButtonState();

                // This may be skipped by the gate in coreStartCumulatedBackgroundUpdate; the load
                // itself does not wait for it.
                startCumulatedBackgroundUpdate(fileOrFolderPath);

                WebNotificationsController.Instance.AsyncNotifyEvent("projectLoaded", MainHost.Instance.Project, null, new InfoValue[] { });

                // Runs last, after all notifications. It passes unloadProject to the forbidden
                // check and may throw out of this method with the project already loaded.
                new ProjectLoadForbiddenController(MainHost.Instance.Project).CheckThrowForbidden(unloadProject);
            }
        }

        /// <summary>
        /// Does nothing when the panel is already hidden, so it can be passed as a callback in
        /// several places and called more than once.
        /// </summary>
        private void hideLoadingPanel()
        {
            if (loadingPanel.Visible)
            {
                Cursor = Cursors.Default;
                loadingPanel.Visible = false;
            }
        }

        /// <summary>
        /// Centers the panel over the area tab control in screen coordinates, then converts the
        /// point to form client coordinates. For example, a tab rectangle at left 100 with width
        /// 800 and a panel 200 wide gives a left of 100 + (800 - 200) / 2 = 400.
        /// </summary>
        private void initialPositionLoadingPanel()
        {
            var rectParentTabControl = areaTabControl.Parent.RectangleToScreen(areaTabControl.DisplayRectangle);
            var rect = loadingPanel.Parent.RectangleToScreen(loadingPanel.DisplayRectangle);

            Point locationScreen = new Point(rectParentTabControl.Left + (rectParentTabControl.Width - rect.Width) / 2,
                rectParentTabControl.Top + (rectParentTabControl.Height - rect.Height) / 2);

            var locationClient = PointToClient(locationScreen);
            loadingPanel.Location = locationClient;
            loadingPanel.Visible = true;
            Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// When the command line asked to quit, ForcedApplicationExit is set before Close so the
        /// host sees the exit as forced. Application.Exit then ends the message loop.
        /// </summary>
        private void commandLineProcessor_CommandLineProcessed(Object sender, EventArgs e)
        {
            if (ProducerCommandLineInfo.Current.QuitAfterCommands)
            {
                LogCentral.Current.Info("Exiting application after processing command line commands.");
                MainHost.Instance.ForcedApplicationExit = true;
                Close();
                Application.Exit();
            }
        }

        /// <summary>
        /// The work runs once after GuiTimer.ShortDelay, with hideLoadingPanel passed as the
        /// timer's second argument. Automatic loading is attempted only when no URI scheme action
        /// is pending and showAndHandleStartup showed nothing.
        /// </summary>
        private void handleLoadingShow(bool hasUriSchemeToDo)
        {
            new GuiTimer(GuiTimer.ShortDelay, () =>
            {
                bool showSomething = showAndHandleStartup();
                bool didShowAnything = showSomething;

                var startupBehaviour = MainHost.Instance.RuntimeBaseConfiguration.StartupBehaviour;

                if (!hasUriSchemeToDo && !showSomething)
                {
                    if (startupBehaviour == StartupBehaviour.LoadLastWebProject)
                    {
                        // The stored last path is normalized before the existence and validity
                        // checks.
                        var lastLoadedWebProjectPath = new ZlpFileOrDirectoryInfo(WebProjectHelper.NormalizeWebProjectPath(MainHost.Instance.LastWebProjectFileOrFolderPath));

                        if (lastLoadedWebProjectPath.Exists && new WebProjectHelper().IsValidWebPath(lastLoadedWebProjectPath))
                        {
                            try
                            {
                                doOpenWebProject(this, new ZlpFileOrDirectoryInfo(lastLoadedWebProjectPath), false, true, null);
                                didShowAnything = true;
                            }
                            catch (UpdateProgramRequiredException ex)
                            {
                                LogCentral.Current.Warn(ex);
                                MainHost.Instance.Project.Close(WaitFinishedInfo.All, false);
                            }
                        }
                        else
                        {
                            // The fallback runs only when the last path is missing or invalid and
                            // no project was ever loaded. It opens the first valid subfolder of
                            // the projects folder in enumeration order, then stops.
                            if (!hasEverLoadedAProject)
                            {
                                foreach (ZlpDirectoryInfo directoryInfo in ((IGlobalFolderEnvironment) MainHost.Instance).FolderStorageManager.ProjectsFolder.GetDirectories())
                                {
                                    if (new WebProjectHelper().IsValidWebPath(new ZlpFileOrDirectoryInfo(directoryInfo)))
                                    {
                                        doOpenWebProject(this, new ZlpFileOrDirectoryInfo(directoryInfo), false, true, null);
                                        hasEverLoadedAProject = true;
                                        didShowAnything = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The UI ends in a consistent state either way: with a project, only the notify
                // bar is re-checked, and without one, every control is reset.
                if (didShowAnything)
                    MainFormLoggingHelper.CheckShowHideNotifyBar();
                else
                    clearMainControls();

                _wantHideSplash = true;

                PerformUpdateUI(null);
            }, hideLoadingPanel);
        }

        private void buttonPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.PrintWebsite);
        }

        private void buttonExportBranch_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportContentController.Export(this);

            PerformUpdateUI(null);
        }

        private void buttonSupport_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainHost.Instance.ExecuteOnlineCommand("Support");
        }

        private void buttonRestoreBackup_ItemClick(object sender, ItemClickEventArgs e)
        {
            BackupUIController.RestoreBackup(this, (filePath, wantRebuild) =>
            {
                // The single & evaluates both operands, but wantRebuild has no side effects. The
                // rebuild runs only when LoadProject returned true and the backup asked for it.
                if ((LoadProject(this, filePath, null)) & wantRebuild)
                {
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
                }
            });
        }

        private void editlayoutToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutEditingUIController.ConfigureLayout(MainHost.Instance.Project, null);
        }

        private void buttonConfigureProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditProjectController.ConfigureWebProject(false);
        }

        private void buttonEditAttributes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The UI refresh and the dirty-state notification run after the modal dialog closes,
            // whatever its result.
            using (var form = new GlobalAttributesEditForm())
            {
                form.ShowDialog(this);

                PerformUpdateUI(null);
                UICommandRoutingEngine.Current.NotifyStateDirty();

                // A positive WantGotoPageID means the form asked to navigate to a page; zero or
                // less means no navigation.
                if (form.WantGotoPageID > 0)
                {
                    TreeGotoController.Goto(new SelectInfo { PageID = form.WantGotoPageID });
                }
            }
        }

        private void buttonConfigurePublishing_ItemClick(object sender, ItemClickEventArgs e)
        {
            new EditProjectController(this).ConfigurePublishing();
        }

        private void buttonCreateBackup_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.CreateBackup);
        }

        private void remoteSupportToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainHost.Instance.ExecuteOnlineCommand("RemoteSupport");
        }

        private void checkAndApplyTemplateModificationsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursor(this))
            {
                LayoutEditingUIController.HighLevelApplyTemplateModificationsToWebProject(MainHost.Instance.Project, false, "Benutzer hat die THURN-TASTE über Hauptfenster-Ribbon ausgeführt.");
            }
        }

        private void generatePageToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
        }

        private void showLiveWebsiteToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteServerPreview);
        }

        private void checkForUpdatesToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ManuallyRunCumulatedBackgroundUpdate is passed as the callback for the program
            // update check.
            ProgramUpdateChecker.CoreCheckForUpdates(false, ManuallyRunCumulatedBackgroundUpdate);

            PerformUpdateUI(null);
        }

        private void helpTopicsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainHost.Instance.ShowPdfManual();
        }

        private void settingsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            new EditProjectController(this).EditWebSettings();
        }

        private void refreshViewToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The memory, SQL and article-style caches are invalidated before the tree is
            // refilled, so the tree reads fresh data. The layout reapply runs last, on the
            // refreshed state.
            using (new WaitCursor(this, WaitCursorOption.AlwaysWaitNoException))
            {
                ((ICachingEnvironment) MainHost.Instance).MemCacheManager.InvalidateData(null);
                ((ICachingEnvironment) MainHost.Instance).SqlCacheManager.InvalidateData();
                ArticleStylesForm.ClearCaches(true);

                pageTreeControl.SetHeader(myWebsiteHeaderBoxPanel);
                pageTreeControl.TreeView.Fill(myWebsiteHeaderBoxPanel);

                LayoutEditingUIController.HighLevelApplyTemplateModificationsToWebProject(MainHost.Instance.Project, false, "Benutzer hat REFRESH_VIEW über Hauptfenster-Ribbon aufgerufen.");
            }
        }

        private void configureBackupToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BackupUIController.ConfigureBackups(this);
        }

        private void validateHyperlinksToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            CheckHyperLinkShower.Show(this);
        }

        private void openWebsitePreviewInBrowserToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteLocalPreview);
        }

        private void findToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new SearchForm())
            {
                // The search is scoped to a selected project folder first, then to a selected
                // page, and otherwise left unscoped.
                if (PageTreeControl.TreeView.IsProjectFolderSelected)
                {
                    form.InitializeWithProjectFolder(PageTreeControl.TreeView.SelectedProjectFolder);
                }
                else if (PageTreeControl.TreeView.IsPageSelected)
                {
                    form.InitializeWithPage(PageTreeControl.TreeView.SelectedPage);
                }

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // A confirmed result navigates to the chosen article on the chosen page.
                    TreeGotoController.Goto(new SelectInfo { PageID = form.SelectedPageID, ID = form.SelectedArticleID, Type = AreaNodeType.Article });
                }
            }
        }

        private void generateAndPublishWebsiteToolStripButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteSimple);
        }

        private void generateAndPublishWebsiteCompleteToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteComplete);
        }

        private void generateWebsiteConfigurableToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteConfigurable);
        }

        private void generateWebsiteSimpleToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteSimple);
        }

        private void generateWebsiteCompleteToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
        }

        private void generateAndPublishWebsiteConfigurableToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteConfigurable);
        }

        private void managefilesToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new AssetManagementFilesForm())
            {
                form.ShowDialog(this);
            }
        }

        private void manageImagesToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new AssetManagementImagesForm())
            {
                form.ShowDialog(this);
            }
        }

        private void showProjectFolderToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var projectRootFolder = MainHost.Instance.Project.SettingsGeneral.TryGetProjectRoot();
            MainHost.Instance.ShellExecute(projectRootFolder.FullName);
        }

        private void editArticleStylesToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Keeps one article styles window. An open instance found in Application.OpenForms is
            // brought forward and restored if minimized; only when none exists is a new, non-modal
            // one shown.
            bool bringedForward = false;

            foreach (Form openForm in System.Windows.Forms.Application.OpenForms)
            {
                if (openForm is ArticleStylesForm form)
                {
                    form.BringToFront();
                    form.Select();

                    if (form.WindowState == FormWindowState.Minimized)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }

                    bringedForward = true;
                    break;
                }
            }

            if (!bringedForward)
            {
                var newForm = new ArticleStylesForm();
                newForm.Show();
            }
        }

        private void optionsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The Ctrl state is read before the dialog opens and passed to Initialize, so it
            // reflects the key state at the moment of the click.
            bool gotCtrlKey = ModifierKeys.HasFlag(Keys.Control);

            using (var form = new OptionsForm())
            {
                form.Initialize(gotCtrlKey);

                form.ShowDialog(this);

                // The form's close action runs synchronously on the form's thread after the dialog
                // closes, inside the using block and so before the form is disposed.
                var dialogCloseAction = form.DialogCloseAction;

                if (dialogCloseAction != null)
                {
                    this.SyncOrAsyncInvoke(AsyncMode.Synchronous, () =>
                    {
                        dialogCloseAction(this);
                    });
                }
            }
        }

        private void goToTheSupportForumToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainHost.Instance.ExecuteOnlineCommand("SupportForum");
        }

        private void infoToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new Tools.About.AboutForm())
            {
                form.ShowDialog(this);
            }
        }
    }
}
