/*
 * Main-window handlers for ribbon and menu items, browser events, drag-and-drop, timers and idle
 * processing, plus the sequence that opens a web project. Most handlers either show a modal dialog
 * and then refresh the UI, or pass an AppCommandTypes value to UICommandRoutingEngine.
 * DoOpenWebProject closes the current project, runs repair and upgrade checks, loads the new path,
 * records it in the MRU menu and may queue an import notice. A layout-update check is deferred
 * through _shouldCheckLayoutForUpdates and _programUpdateCheckDidFinish, and starts only once both
 * are set. application_Idle runs at most one queued action per idle event, so work queued here
 * runs later on the UI thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.Main.Attributes;
using NorvoFen.Main.Backup;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.ExternalEditing;
using NorvoFen.Main.LayoutDesigner.Main;
using NorvoFen.Main.LayoutDesigner.Main.Export;
using NorvoFen.Main.Project;
using NorvoFen.Main.Project.Export;
using NorvoFen.Main.Project.Import;
using NorvoFen.Main.Project.Maintenance;
using NorvoFen.Main.Project.Moving;
using NorvoFen.Main.Project.WebsiteGeneration;
using NorvoFen.Main.Publishing;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.LinkMigration;
using NorvoFen.Main.Upgrading;
using NorvoFen.Main.UpgradingFull;
using NorvoFen.Main.Updating.Layout;
using NorvoFen.Main.Updating.Program;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.WebBrowserControl;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.Licensing;
using NorvoFen.RuntimeBusinessLogic.ProducerJobs;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Webbing.ContentImportExport;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageTreeHelpers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Template;
using NorvoFen.RuntimeGui;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeGui.Tools;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Specialized.General;
using SolsaRel.Specialized.MessageBox;
using SolsaRel.Specialized.NotifyBar;
using SolsaRel.Specialized.NotifyPanel;
using NorvoFen.Main.AppHost;


namespace NorvoFen.Main.Main.MainWindow
{
    public partial class MainForm :
        DevExpressXtraFormBase,
        IExternEditNotify,
        IMainForm,
        ILicenseCheckInformer,
        IUICommandRoutingTarget,
        IMainWebEnvironmentUser,
        IIdleQueueProcessor
    {
        void validateHyperlinksToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new CheckHyperlinksSkinnedWizardForm())
            {
                // Only an Abort result leads to navigation, and it jumps to the page and item the
                // wizard selected; any other result does nothing. The form's PageID and PageItemID
                // are read inside the using block, before the form is disposed.
                if (form.ShowDialog(this) == DialogResult.Abort)
                {
                    PageSection.TreeGotoController.Goto(form.PageID, form.PageItemID, true, false, true);
                }
            }
        }

        void configureBackupToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BackupUIController.ConfigureBackups(this);
        }

        void manageFormsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new NorvoFen.Main.Assets.Forms.Main.AssetManagementFormsForm())
            {
                form.ShowDialog(this);
            }
        }

        void manageFoldersToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new NorvoFen.Main.Assets.DynamicFolders.AssetManagementDynamicFoldersForm())
            {
                form.ShowDialog(this);
            }
        }

        void refreshViewToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursor(this, WaitCursorOption.ShortSleep))
            {
                // The project cache is cleared before the tree header is set and the tree is
                // refilled, and template modifications are applied last, after the tree has been
                // rebuilt.
                MainHost.Current.WebProject.ClearCache();

                pageTreeControl.SetHeader(myWebsiteHeaderBoxPanel);
                pageTreeControl.TreeView.Fill(myWebsiteHeaderBoxPanel);

                LayoutEditingUIController.HighLevelApplyTemplateModificationsToWebProject();
            }
        }

        void helpTopicsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainHost.Current.ShowPdfManual();
        }

        void checkForUpdatesToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProgramUpdateChecker.Current.CoreCheckForUpdates(false);
        }

        void showLiveWebsiteToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowWebsiteServerPreview);
        }

        void settingsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditWebSettings();
        }

        void generatePageToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
        }

        void checkAndApplyTemplateModificationsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (new WaitCursor(this))
            {
                LayoutEditingUIController.HighLevelApplyTemplateModificationsToWebProject();
            }
        }

        void remoteSupportToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            MainHost.Current.ExecuteOnlineCommand("RemoteSupport", null);
        }

        static void loggingControl_GlobalLinkClickedEx(object sender, RuntimeGui.MiscControls.LinkClickedExEventArgs args)
        {
            // LinkUrl is preferred and LinkText is the fallback when LinkUrl is null or empty; if
            // both are empty the click is ignored.
            var url = string.IsNullOrEmpty(args.LinkUrl) ? args.LinkText : args.LinkUrl;
            if (!string.IsNullOrEmpty(url))
            {
                // Links with the "app:" prefix are handled inside the program and never go to the
                // shell; only ShowExceptionContextMenu is recognised, and any other "app:" link is
                // dropped silently.
                if (url.StartsWith("app:"))
                {
                    if (url.StartsWith(@"app:ShowExceptionContextMenu("))
                    {
                        // For example, "app:ShowExceptionContextMenu(42)" leaves "42)" after the
                        // prefix is removed, Trim strips the parenthesis and the id becomes 42.
                        // The sender is cast to Control so the menu can be placed at the mouse
                        // location.
                        int id = ConvertHelper.ToInt32(url.Substring(@"app:ShowExceptionContextMenu(".Length).Trim('(', ')'));
                        ExceptionContextMenuHelper.ShowMenu(id, (Control)sender, args.MouseLocation);
                        return;
                    }
                }
                else
                {
                    // Any link without the "app:" prefix is handed to the host's ShellExecute as
                    // it stands.
                    var host = MainHost.Current;
                    host.ShellExecute(url);
                }
            }
        }

        void extendedWebBrowserControl_StaticShowMessage(object sender, ShowMessageEventArgs e)
        {
            if (!e.Handled)
            {
                // Only a message containing this exact text is logged and marked handled; every
                // other message, and any message another handler already handled, passes through
                // unchanged.
                if (e.Text.Contains(@"Ausführung des Skripts abbrechen?"))
                {
                    LogCentral.Current.LogInfo(string.Format(@"Ignoring IE message '{0}', caption '{1}'.", e.Text, e.Caption));
                    e.Handled = true;
                }
            }
        }

        void extendedWebBrowserControl_StaticAppCommand(object sender, AppCommandEventArgs e)
        {
            // Commands raised from pages in the embedded browser are matched by exact,
            // case-sensitive name.
            switch (e.CommandName)
            {
                case @"ProjectFolderLocalPreview":
                    UICommandRoutingEngine.Current.ExecuteCommand(NorvoFen.Main.CommandRouting.AppCommandTypes.ShowWebsiteLocalPreview);
                    e.Handled = true;
                    break;

                case @"OnlineDocumentation":
                    // PerformClick reuses the help item's handler, so this command shows the same
                    // PDF manual as the menu.
                    this.helpTopicsToolStripMenuItem.PerformClick();
                    e.Handled = true;
                    break;

                default:
                    // An unrecognised command name throws instead of being ignored, so a page that
                    // sends an unknown command fails loudly.
                    throw new Exception(string.Format(@"Unknown application command from browser: '{0}'.", e.CommandName));
            }
        }

        void application_Idle(object sender, EventArgs e)
        {
            // The splash is hidden on every idle event while _wantHideSplash is set, before the
            // pause check, so it is hidden even while idle processing is paused.
            if (_wantHideSplash)
            {
                MainHost.Current.HideSplash();
            }

            // While paused, the status label is not updated and the idle queue is not drained, so
            // queued actions wait until processing resumes.
            if (UICommandRoutingEngine.Current.PauseAllIdleProcessing)
            {
                return;
            }

            if (MainHost.Current.RuntimeBaseConfiguration.AdvancedGuiMode)
            {
                // In advanced GUI mode the background label is shown only while the thread pool is
                // busy; outside that mode it is always hidden.
                backgroundStateToolStripLabel.Visibility = (MainHost.Current.ThreadPoolManager.IsIdle) ? (BarItemVisibility.Never) : (BarItemVisibility.Always);
            }
            else
            {
                backgroundStateToolStripLabel.Visibility = BarItemVisibility.Never;
            }

            // The queue is drained first-in, first-out, one action per idle event. The action is
            // removed before it is invoked, so an action that throws is not run again, and null
            // entries are discarded.
            if (_idleQueue != null)
            {
                if (_idleQueue.Count > 0)
                {
                    var action = _idleQueue[0];
                    _idleQueue.RemoveAt(0);
                    if (action != null)
                    {
                        action.Invoke();
                    }
                }
            }
        }

        void mainForm_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file that is either a valid web path or has a .zpweb
            // extension is opened; any later files are ignored.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files != null && files.Length > 0)
                {
                    foreach (var file in files)
                    {
                        // The extension check ignores case, so "Site.ZPWEB" matches as well as
                        // "site.zpweb".
                        if (new WebProjectHelper().IsValidWebPath(MainHost.Current, new ZlpFileOrDirectoryInfo(file)) || string.Compare(@".zpweb", ZlpPathHelper.GetExtension(file), StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            DoOpenWebProject(new ZlpFileOrDirectoryInfo(file), false);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same test as mainForm_DragDrop, so the Copy cursor appears only when a drop
        /// would actually open something.
        /// </summary>
        void mainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files != null && files.Length > 0)
                {
                    if (files.Any(file => new WebProjectHelper().IsValidWebPath(MainHost.Current, new ZlpFileOrDirectoryInfo(file)) || string.Compare(@".zpweb", ZlpPathHelper.GetExtension(file), StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        e.Effect = DragDropEffects.Copy;
                        return;
                    }
                }
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        void keepAliveTimer_Tick(object sender, EventArgs e)
        {
            // The keep-alive and cloud-lock processing run only when idle processing is not paused
            // and a project exists, and keep-alive always runs before the cloud lock.
            var webProject = MainHost.Current.WebProject;
            if (!UICommandRoutingEngine.Current.PauseAllIdleProcessing)
            {
                if (webProject != null)
                {
                    webProject.KeepAliveManager.ProcessKeepAlive();
                    webProject.CloudManager.ProcessCloudLock();
                }
            }
        }

        private void buttonCreateBackup_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(NorvoFen.Main.CommandRouting.AppCommandTypes.CreateBackup);
        }

        void buttonConfigurePublishing_ItemClick(object sender, ItemClickEventArgs e)
        {
            configurePublishing();
        }

        void buttonEditAttributes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The UI refresh and the dirty notification run whatever the dialog result was,
            // because attributes may have changed before the dialog closed.
            using (var form = new GlobalAttributesEditForm())
            {
                form.ShowDialog(this);
                PerformUpdateUI(null);
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }

        void buttonMoveDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new MoveProjectFromToSqlServerSkinnedWizardForm())
            {
                form.ShowDialog(this);
                PerformUpdateUI(null);
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }

        void buttonConfigureProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            ConfigureWebProject();
        }

        void editlayoutToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayoutEditingUIController.ConfigureLayout(null);
        }

        void buttonRestoreBackup_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The callback lets the restore flow open the restored project through LoadProject,
            // which uses the same open sequence as a normal load.
            BackupUIController.RestoreBackup(this, filePath => LoadProject(this, filePath));
        }

        void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            var host = MainHost.Current;
            host.ExecuteOnlineCommand("Support", null);
        }

        void buttonExportBranch_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new ExportContentForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    var info = form.GetExportInformation();

                    // The export runs in the worker delegate with asynchronous cancellation, and
                    // the host and this form are supplied as the progress owner.
                    var backgroundTaskParameters = new BackgroundWorkerLongProgressGuiParameters
                    {
                        Worker = (o, args) =>
                        {
                            // The culture is applied inside the worker delegate, so the export
                            // code running there uses the application's culture.
                            MainHost.Current.ApplyCulture();
                            new ContentExportController(MainHost.Current.WebProject).Export(info);
                        },
                        CancellationMode = ProgressCancellationMode.CanCancelAsynchronously,
                        Host = MainHost.Current,
                        OwnerForm = this
                    };
                    // The progress GUI is created and disposed with an empty body; the destination
                    // folder is opened and the UI refreshed only after that disposal.
                    using (var progressGui = new BackgroundWorkerLongProgressGui(backgroundTaskParameters))
                    {
                    }

                    var host = MainHost.Current;
                    host.ShellExecute(info.DestinationFolderPath);

                    PerformUpdateUI(null);
                }
            }
        }

        void buttonBrowseOpenWebProject_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadProject(this, null);
        }

        /// <summary>
        /// Every project that opens without error reaches this call, so the MRU list reflects
        /// opened projects and not just selected ones.
        /// </summary>
        void notifyWebProjectOpened(ZlpFileOrDirectoryInfo fullPath)
        {
            _mruMenu.AddFile(fullPath);
        }

        /// <summary>
        /// Only stores the path and the import flag; no project is loaded here.
        /// </summary>
        public void Initialize(ZlpFileOrDirectoryInfo fileOrFolderPathToLoad, bool wasImport)
        {
            _fileOrFolderPathToLoad = fileOrFolderPathToLoad;
            WantNotifyImport = wasImport;
        }

        /// <summary>
        /// With a null path or an empty FullName, a picker opens starting in the projects folder
        /// and the method returns false if it is cancelled. Given a path, the project opens
        /// directly and the method returns true without refreshing the UI. Exceptions from
        /// DoOpenWebProject propagate to the caller in both cases.
        /// </summary>
        public bool LoadProject(IWin32Window owner, ZlpFileOrDirectoryInfo fileOrFolderPath)
        {
            if (fileOrFolderPath == null || string.IsNullOrEmpty(fileOrFolderPath.FullName))
            {
                var sourcePath = MainHost.Current.ProjectsFolder.FullName;
                var helper = new SelectWebProjectHelper((Form)owner, sourcePath);
                if (helper.ShowDialog() == DialogResult.OK)
                {
                    DoOpenWebProject(new ZlpFileOrDirectoryInfo(helper.FolderPath), false);
                    PerformUpdateUI(null);
                    return true;
                }
                return false;
            }
            DoOpenWebProject(new ZlpFileOrDirectoryInfo(fileOrFolderPath), false);
            return true;
        }

        internal void DoOpenWebProject(ZlpFileOrDirectoryInfo fileOrFolderPath, bool handleCommandLine)
        {
            // The pauser's using scope covers the whole sequence, including the start of the
            // layout-update check at the end.
            using (var idlePauser = new UICommandRoutingIdlePauser())
            {
                // The current project is closed and cleared before the new path is repaired or
                // upgraded, so nothing keeps the old project open during those checks.
                MainHost.Current.WebProject.Close(false, true);
                MainHost.Current.ClearWebProject();

                HighLevelUpgradeResult highLevelUpgradeResult = null;
                bool shouldCheckLayoutForUpdates;
                try
                {
                    new MdbErrorRepairController().SynchronHighLevelCheckRepairMdb(fileOrFolderPath);

                    // When an upgrade is required, the loading panel is hidden, the upgrade runs,
                    // the next backup is skipped once and the layout-update check is turned off
                    // for this load.
                    if (HighLevelUpgradeController.MustUpgrade(MainHost.Current, this, fileOrFolderPath, false, hideLoadingPanel, new LayoutDownloadController()))
                    {
                        hideLoadingPanel();

                        // fileOrFolderPath is passed by ref, so Load, the MRU entry and
                        // LastWebProjectFileOrFolderPath below all use whatever path the upgrade
                        // leaves in it.
                        highLevelUpgradeResult = HighLevelUpgradeController.CheckUpgradeProjectAndDependencies(MainHost.Current, this, ref fileOrFolderPath, false, true, hideLoadingPanel, new LayoutDownloadController());

                        _ignoreBackupOneTime = true;
                        shouldCheckLayoutForUpdates = false;
                    }
                    else
                    {
                        shouldCheckLayoutForUpdates = true;
                    }
                }
                catch (Exception)
                {
                    // On a failed repair or upgrade, the project state is cleared, the UI state is
                    // recalculated and the loading panel is hidden before the exception is
                    // rethrown to the caller.
                    MainHost.Current.WebProject.Close(false, true);
                    MainHost.Current.ClearWebProject();
                    MainHost.Current.CommonUIStateContext.Recalc();
                    AreaTabControl.PreviewControl.HideLoadingPanel();
                    throw;
                }

                MainHost.Current.WebProject.Load(fileOrFolderPath);

                // An incomplete layout starts a download check whose callback sets the local flag
                // to false. If that callback runs before the check further down, the deferred
                // layout-update check is skipped for this load.
                if (shouldCheckLayoutForUpdates && IncompleteLayoutHelper.IsLayoutIncomplete(MainHost.Current.WebProject))
                {
                    LayoutDownloadUIController.EnsureProxyConnected();
                    LayoutDownloadUIController.CheckDownloadLayout(MainHost.Current.WebProject, () => shouldCheckLayoutForUpdates = false, true);
                }

                // Post-load notification runs before the path is remembered, added to the MRU list
                // and the import notice is queued.
                ManualNotifyAfterWebProjectLoad(handleCommandLine);

                MainHost.Current.LastWebProjectFileOrFolderPath = fileOrFolderPath;

                notifyWebProjectOpened(fileOrFolderPath);
                checkNotifyImported();

                if (highLevelUpgradeResult != null)
                {
                    // A full website build runs only when an upgrade actually took place and its
                    // result asks for a rebuild.
                    if (highLevelUpgradeResult.MustRebuild)
                    {
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
                    }
                }

                updatePreviewButtonState();

                if (shouldCheckLayoutForUpdates)
                {
                    // The flag and path are kept in fields so the check can start later. It starts
                    // immediately only if the program update check has already finished; otherwise
                    // it waits for a later call to checkStartCheckForLayoutUpdates.
                    _shouldCheckLayoutForUpdates = true;
                    _layoutCheckFolderPath = fileOrFolderPath;
                    checkStartCheckForLayoutUpdates();
                }
            }
        }

        void checkStartCheckForLayoutUpdates()
        {
            // Both flags must be true. Both are reset before the check starts, so one load paired
            // with one finished program check starts exactly one layout check. For example, a load
            // with the program check still pending leaves _shouldCheckLayoutForUpdates true until
            // that check finishes.
            if (_shouldCheckLayoutForUpdates && _programUpdateCheckDidFinish)
            {
                _shouldCheckLayoutForUpdates = false;
                _programUpdateCheckDidFinish = false;

                // The update check runs asynchronously, and its callback applies the template
                // modifications to the current project.
                new LayoutUpdateChecker().CheckPerformAsyncUpdateCheck(_layoutCheckFolderPath, () => LayoutEditingUIController.HighLevelApplyTemplateModificationsToWebProject(MainHost.Current, MainHost.Current.WebProject));
            }
        }

        void checkNotifyImported()
        {
            // The flag is cleared before anything is queued, so the notice is queued at most once
            // per import.
            if (WantNotifyImport)
            {
                WantNotifyImport = false;
                ((IIdleQueueProcessor)this).Enqueue(() =>
                    new GuiTimer(GuiTimer.ZeroDelay, null, () =>
                    {
                        // This runs only after the idle queue picks up the action and the
                        // zero-delay timer fires, so the bar appears after loading has returned to
                        // the message loop.
                        var notifyBarLocationInfo = GetNotifyBarLocationInfo();
                        NotifyBarController.ShowNotificationBar(notifyBarLocationInfo, new NotifyBarContentInformation
                        {
                            Icon = NotifyBarIcon.Information,
                            Text = Properties.Resources.SR_WasImportedCorrectly,
                            ShowCloseButton = true,
                            Button1Title = Properties.Resources.Str_Yes,
                            Button1Click = (sender, e) =>
                            {
                                // "Yes" only closes the bar; "No" opens the import report dialog
                                // first and then closes the bar.
                                e.WantCloseNotifyBar = true;
                            },
                            Button2Title = Properties.Resources.Str_No,
                            Button2Click = (sender, e) =>
                            {
                                using (var form = new ReportImportForm())
                                {
                                    form.ShowDialog(this);
                                }
                                e.WantCloseNotifyBar = true;
                            }
                        });
                    }));
            }
        }

        void buttonClearMruList_ItemClick(object sender, ItemClickEventArgs e)
        {
            _mruMenu.Clear();
        }

        void buttonOpen_GetItemData(object sender, EventArgs e)
        {
            // ModifierKeys is compared for equality, so exactly Shift or exactly Control is
            // needed, not both together, and the MRU list must not be empty for the clear item to
            // show.
            bool forceMru = (Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control) && MainHost.Current.MruController.GetCount() > 0;
            buttonClearMruList.Visibility = (forceMru) ? (BarItemVisibility.Always) : (BarItemVisibility.Never);
        }

        void ribbon_SelectedPageChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }

        void buttonPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.PrintWebsite);
        }

        public void NotifyScriptError(ScriptErrorEventArgs error)
        {
            // A null error or an empty message hides the button and clears its Tag, so a later
            // click finds nothing to show.
            if (error == null || string.IsNullOrEmpty(error.ErrorMessage))
            {
                scriptErrorButton.Visibility = BarItemVisibility.Never;
                scriptErrorButton.Tag = null;
            }
            else
            {
                scriptErrorButton.Visibility = BarItemVisibility.Always;
                // Messages longer than 50 characters are cut to 47 characters plus "...", giving
                // exactly 50; for example, a 60-character message shows its first 47. A
                // 50-character message is shown whole.
                if (error.ErrorMessage.Length > 50)
                {
                    scriptErrorButton.Caption = error.ErrorMessage.Substring(0, 47) + "...";
                }
                else
                {
                    scriptErrorButton.Caption = error.ErrorMessage;
                }
                // The full error is stored in the Tag so the click handler can show details that
                // the shortened caption leaves out.
                scriptErrorButton.Tag = error;
            }
        }

        void scriptErrorButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null Tag, set when the error was cleared, makes the click do nothing.
            var error = scriptErrorButton.Tag as ScriptErrorEventArgs;

            if (error != null)
            {
                string title = Properties.Resources.SR_ScriptError;

                var sb = new StringBuilder();

                // The error code line is added only for positive codes; the message, line number
                // and URL are always included.
                if (error.ErrorCode > 0)
                {
                    sb.AppendLine(string.Format(Properties.Resources.SR_ScriptErrorCode, error.ErrorCode));
                    sb.AppendLine();
                }

                sb.AppendLine(error.ErrorMessage);

                sb.AppendLine();
                sb.AppendLine(string.Format(Properties.Resources.SR_ScriptErrorLine, error.LineNumber));
                sb.AppendLine();
                sb.AppendLine(error.Url);

                // "Yes" is relabelled as the source option and "No" as close, with close as the
                // default button.
                var message = new MyMessageBoxInformation
                {
                    Owner = this,
                    Text = sb.ToString(),
                    Caption = title,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Error,
                    DefaultButton = MessageBoxDefaultButton.Button2,
                }
                .SetButtonText(DialogResult.Yes, Properties.Resources.SR_Source)
                .SetButtonText(DialogResult.No, Properties.Resources.SR_Close);

                var result = MainHost.Current.MessageBoxShow(message);
                // The source view opens only when the preview is visible and its browser reports
                // it can show source; temporary files it creates are registered with the host for
                // cleanup.
                if (result == DialogResult.Yes)
                {
                    var previewControl = this.AreaTabControl.PreviewControl;
                    if (previewControl != null && previewControl.Visible)
                    {
                        var webbrowser = previewControl.WebBrowser;
                        if (webbrowser != null && webbrowser.CanExecuteViewSource)
                        {
                            webbrowser.ExecuteViewSource(true, filePath => MainHost.Current.RememberTemporaryFileToCleanup(filePath));
                        }
                    }
                }
            }
        }

        void buttonPreviewShowAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A new controller is created on each click, and the preview button state is updated
            // after the toggle so it matches the new visibility.
            var ctrl = new NorvoFen.Main.Main.MainWindow.Operations.EditProject.EditProjectController(MainHost.Current.ThreadPoolManager, this);
            ctrl.TogglePreviewVisibility();
            updatePreviewButtonState();
        }
    }
}
