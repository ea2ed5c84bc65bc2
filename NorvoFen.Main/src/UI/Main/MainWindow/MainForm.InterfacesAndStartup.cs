/*
 * Connects the main window to the application's host services: it answers the command-routing,
 * external-edit and license-check interfaces, and handles startup project loading, license checks,
 * keyboard shortcuts and window activation. At startup, showAndHandleStartup picks a project path,
 * opens that project or closes the current one, hides the splash screen and reports whether
 * command-line handling applies. ManualNotifyAfterWebProjectLoad then either runs the command-line
 * processor or offers a scheduled backup. When a license dialog succeeds,
 * enableDisableOneTimeElements refreshes the license-dependent ribbon items and the routing
 * engine's state is marked dirty. Most operations reach shared state through MainHost.Current.
 */
using System;
using System.Windows.Forms;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Code.CommandRouting;
using System.ComponentModel;
using NorvoFen.Main.UI.Tools;
using NorvoFen.Main.UI.Main.AreaSection.General;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.Main.Code.ExternalEditing;
using NorvoFen.Main.UI.Project.Import;
using NorvoFen.Main.UI.Backup;
using NorvoFen.Main.UI.LayoutDesigner.Main;
using NorvoFen.Main.UI.UserManagement;
using NorvoFen.Main.UI.BuildPublish.StatusIndicator;
using NorvoFen.Main.UI.BuildPublish.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Upgrading;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.LicensingV11;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Logging;
using SolsaRel.General.Base;
using SolsaRel.Specialized.MainForm.CustomRibbon;
using SolsaRel.Skinning.CustomSplitContainer;
using DevExpress.XtraBars;
using NorvoFen.RuntimeBusinessLogic.Webbing.Backup;


namespace NorvoFen.Main.UI.Main.MainWindow
{
    public partial class MainForm : DevExpressXtraFormBase,
    IExternEditNotify, IMainForm, Code.CommandRouting.Core.IUICommandRoutingTarget,ILicenseCheckInformer,
        NorvoFen.Main.Code.AppHost.IMainWebEnvironmentUser
    {
        /// <summary>
        /// Shows the user management dialog modally, then disposes it when the using block ends.
        /// </summary>
        public void ShowUserManagement()
        {
            using (UserManagementForm form = new UserManagementForm())
            {
                form.ShowDialog(this);
                // Runs after the dialog closes, whatever its result, so commands whose enabled
                // state may depend on the current user's rights get re-evaluated by the routing
                // engine.
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }

        /// <summary>
        /// Shows the external edit form.
        /// </summary>
        /// <param name="modal">
        /// If set to <c>true</c> [modal].
        /// </param>
        /// <param name="items">
        /// The items.
        /// </param>
        /// <exception cref="Exception">
        /// Error
        /// </exception>
        private DialogResult showExternEditForm(bool modal, ExternalEditModifyItem[] items = null)
        {
            // Modal mode builds its own item list from the external edit manager, so callers must
            // not pass items here. Passing a non-empty array throws before anything is shown.
            if (modal)
            {
                if (items != null && items.Length > 0)
                {
                    throw new Exception();
                }

                // Closes and forgets any modeless instance first, so the modal dialog is the only
                // one showing these items.
                if (_externEditRetrieveForm != null)
                {
                    _externEditRetrieveForm.Close();
                    _externEditRetrieveForm = null;
                }

                // This stays the result only if the dialog is never shown. Every path that shows
                // the dialog overwrites it.
                DialogResult returnResult = DialogResult.Cancel;

                items = NorvoFen.Main.Code.AppHost.MainHost.Current.ExternEditManager.GetRealModifyItems();
                // With nothing modified externally, no dialog appears and OK is returned, so
                // callers carry on as if the user had confirmed.
                if (items ==null || items.Length ==0)
                    return DialogResult.OK;
                using (ExternEditRetrieveForm form = new ExternEditRetrieveForm())
                {
                    form.Fill(items);
                    // All items start selected, so simply confirming the dialog acts on every
                    // externally modified item.
                    form.SelectAllItems();
                    returnResult=form.ShowDialog(this);
               
                }
                return returnResult;
            }
            
            // Modeless mode keeps one shared form in _externEditRetrieveForm, created lazily and
            // reused across notifications until the modal path closes it.
            if (_externEditRetrieveForm == null)
            {
                _externEditRetrieveForm = new ExternEditRetrieveForm();
            }

            // The list is refilled only when new items arrive. A null or empty array re-shows the
            // form with its previous contents.
            if (items != null && items.Length > 0)
            {
                _externEditRetrieveForm.Fill(items);
                _externEditRetrieveForm.SelectAllItems();
            }

            // Centers only when the form is not already open, so repeated notifications leave a
            // form the user has moved where it is.
            if (_externEditRetrieveForm.Visible == false)
            {
                _externEditRetrieveForm.CenterToParent();
            }
            _externEditRetrieveForm.Show(this);
            // Show alone may leave an already-open form behind the main window. Activate brings it
            // to the front.
            _externEditRetrieveForm.Activate();

            return DialogResult.OK;
        }

        /// <summary>
        /// Delegates to the helper with the host's current web project. force is passed through
        /// unchanged.
        /// </summary>
        public void CheckUpgradeAllProjects(bool force)
        {
            MainFormHelper.CheckUpgradeAllProjects(this, NorvoFen.Main.Code.AppHost.MainHost.Current.WebProject, force);
        }

        /// <summary>
        /// Stays null until mainForm_Load creates and initializes it, so callers that run before
        /// the form loads see no controller.
        /// </summary>
        public BuildPublishUIController BuildPublishUIController { get; private set; }

        public MainPageTreeUserControlNew PageTreeControl
        {
            get { return pageTreeControl; }
        }

        public MainTabUserControl AreaTabControl
        {
            get { return areaTabControl; }
        }

        public BigMansStuff.LocusEffects.LocusEffectsProvider LocusEffectsProvider
        {
            get { return locusEffectsProvider; }
        }


       
        #region IMainForm Members

        /// <summary>
        /// The getter reports true only for BarItemVisibility.Always. Any other visibility state
        /// reads as hidden.
        /// </summary>
        public bool IsProgressIndicatorVisible
        {
            get { return this.progressingToolStripProgressBar.Visibility == BarItemVisibility.Always; }
            set
            {
                this.progressingToolStripProgressBar.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
        }


        /// <summary>
        /// Setting a blank or idle placeholder text clears the label instead of showing it.
        /// </summary>
        public string StatusBarMainText
        {
            get { return this.standardToolStripStatusLabel.Caption; }
            set
            {
                if (isIgnoreStatusBarText(value))
                {
                    value = string.Empty;
                }
                this.standardToolStripStatusLabel.Caption = value;
            }
        }

        /// <summary>
        /// Returns true for null, empty or whitespace-only text, and for the three listed idle
        /// words. For example, " Ready. " trims to "ready" and is suppressed, while "Ready to
        /// publish" is kept.
        /// </summary>
        private static bool isIgnoreStatusBarText(string text)
        {
            if (String.IsNullOrEmpty(text) || text.Trim().Length<=0)
            {
                return true;
            }

            // Strips spaces, periods and tabs only at the ends and lowercases with invariant
            // culture, so the comparison does not depend on the current locale.
            text = text.Trim(new[] {' ', '.', '\t'}).ToLowerInvariant();

            return text == "ready" || text == "bereit" || text == "fertig";
        }


        #endregion

        /// <summary>
        /// Runs after a web project has been loaded. With handleCommandLine it hands the rest of
        /// startup to the command-line processor; otherwise it may offer to create a scheduled
        /// backup.
        /// </summary>
        private void ManualNotifyAfterWebProjectLoad(bool handleCommandLine)
        {
            if (handleCommandLine)
            {
                CommandLineProcessor processor = new CommandLineProcessor(this);
                // The handler is attached before ProcessCommandLine runs, so a completion event
                // raised during processing still reaches
                // commandLineProcessor_CommandLineProcessed.
                processor.CommandLineProcessed += new EventHandler(commandLineProcessor_CommandLineProcessed);
                processor.ProcessCommandLine();
            }
            else
            {
                WebProject project = NorvoFen.Main.Code.AppHost.MainHost.Current.WebProject;

                WebProjectBackupController c = new WebProjectBackupController(project, NorvoFen.Main.Code.AppHost.MainHost.Current, NorvoFen.Main.Code.AppHost.MainHost.Current);

                // The backup is offered only when the GUI may block, the controller reports that a
                // scheduled backup is due, and the current user is an administrator. Evaluation
                // stops at the first false condition.
                if (!MainHost.Current.IsNonblockingGui && c.ShouldCreateScheduledBackupNow
                    && MainHost.Current.WebProject.SettingsGeneral.CurrentUser.IsAdministrator)
                {
                    DialogResult result = BackupNowMessageBoxForm.ShowAsMessageBox(this);
                    if (result == DialogResult.Yes)
                    {
                        // Captured by the worker delegates and read after the using block. It is
                        // true only if CreateScheduledBackup returned normally and the completion
                        // handler saw neither an error nor a cancellation.
                        bool success = false;

                        using (new BackgroundWorkerLongProgressGui(MainHost.Current, delegate(object sender, DoWorkEventArgs e)
                                                                                {
                                                                                    BackgroundWorker bw = (BackgroundWorker) sender;

                                                                                    try
                                                                                    {
                                                                                        WebProjectBackupController wcc = c;
                                                                                        // Lets the backup poll for cancellation: while the
                                                                                        // worker's CancellationPending is true the callback
                                                                                        // answers CancelNow, otherwise DoNotCancel.
                                                                                        Zeta.EnterpriseLibrary.Common.IO.Cancelable cl = new Zeta.EnterpriseLibrary.Common.IO.Cancelable(
                                                                                            delegate
                                                                                            {
                                                                                                return (bw.CancellationPending)
                                                                                                           ? CancelMode.CancelNow
                                                                                                           : CancelMode.DoNotCancel;
                                                                                            }
                                                                                            );
                                                                                        wcc.CreateScheduledBackup(cl, OutputInformation.All);
                                                                                        success = true;
                                                                                    }
                                                                                    catch (CancelOperationException)
                                                                                    {

                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                        // Cancellation reported through another exception
                                                                                        // type is swallowed like CancelOperationException,
                                                                                        // leaving success false. Any other exception is
                                                                                        // rethrown so the completion handler sees it in
                                                                                        // args.Error.
                                                                                        if (!ExceptionHelper.IsCancelOperationException(ex))
                                                                                        {
                                                                                            throw;
                                                                                        }

                                                                                    }
                                                                                }, delegate(object s, RunWorkerCompletedEventArgs args)
                                                                                       {
                                                                                           // Real errors are rethrown from the completion
                                                                                           // handler. Cancellation-type errors and a cancelled
                                                                                           // run only force success back to false.
                                                                                           if (args.Error!=null && !ExceptionHelper.IsCancelOperationException(args.Error))
                                                                                           {
                                                                                               throw args.Error;
                                                                                           }

                                                                                           if (args.Error != null || args.Cancelled)
                                                                                           {
                                                                                               success = false;
                                                                                           }
                                                                                       }

                            ,
                                                                                Properties.Resources.Str_UIBackup_BackupIsBeingCreated))
                        {
                        }

                        // The confirmation appears only for a fully completed backup. Cancellation
                        // shows nothing, and real errors were rethrown before this point.
                        if (success)
                        {
                            NorvoFen.Main.Code.AppHost.MainHost.Current.MessageBoxShow(this,
                                                                                          Properties.Resources.
                                                                                              Str_UIBackup_SuccessfullyCreatedBackup,
                                                                                          RuntimeBaseConfiguration.
                                                                                              ApplicationTitle,
                                                                                          MessageBoxButtons.OK,
                                                                                          MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the license before work continues. It returns false after calling
        /// Application.Exit when the user does not complete licensing or activation, and true
        /// otherwise.
        /// </summary>
        private bool showLicenseInformation()
        {
            // The loop condition is true when the key is invalid, or when a time-limited license
            // has run out. The && binds tighter than ||, so the time-limit check only matters for
            // a valid key.
            while (

                NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsLicenseKeyValid == false

                || NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsTimeLimitedLicense && NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsTimeLimitExceeded)
            {
                NorvoFen.Main.Code.AppHost.MainHost.Current.MessageBoxShow(this,
                    NorvoFen.Main.Properties.Resources.MainForm_showLicenseInformation_EnterValidKey,
                    NorvoFen.RuntimeBase.RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Each pass either returns true after a successful licensing dialog or exits the
                // application, so the body runs at most once.
                if (showLicenseDialog(

                    NorvoFen.Main.UI.Tools.LicensingSkinnedWizardForm.EntryPointType.Licensing,
                    true))

                {
                    // Set only on the path where a new key was accepted. Other code reads this
                    // flag.
                    this._needInvalidateAllPageCodes = true;
                    return true;
                }
                else
                {
                    Application.Exit();
                    return false;
                }
            }

            // Only when the activation tolerance is used up must the key be activated. The dialog
            // repeats until the key reports activated or the user abandons it.
            if (NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsActivationToleranceExceeded)
            {
                while (!NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsLicenseKeyActivated)
                {
                    if (!showLicenseDialog(NorvoFen.Main.UI.Tools.LicensingSkinnedWizardForm.EntryPointType.Activation, true))
                    {
                        Application.Exit();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the licensing wizard at the given entry point and returns true when the license
        /// ends up usable. On success it refreshes the license-dependent UI and marks routing state
        /// dirty.
        /// </summary>
        private bool showLicenseDialog(
            NorvoFen.Main.UI.Tools.LicensingSkinnedWizardForm.EntryPointType entryPoint,
            bool exitControlAtParent)
        {
            using (LicensingSkinnedWizardForm form = new LicensingSkinnedWizardForm())
            {
                form.Initialize(entryPoint, exitControlAtParent);

                DialogResult result = form.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // OK counts only if the key is now valid and is either unlimited or a
                    // time-limited key still within its limit. The second condition reduces to not
                    // time-limited or not exceeded.
                    if (NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsLicenseKeyValid)
                    {
                        if (!NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsTimeLimitedLicense
                            || (NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsTimeLimitedLicense
                            && !NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsTimeLimitExceeded))
                        {
                            enableDisableOneTimeElements();
                            UICommandRoutingEngine.Current.NotifyStateDirty();
                            return true;
                        }
                    }
                }

                // Cancel can still succeed when activation is required, the tolerance is exceeded
                // and the key is already activated. In that state nothing needed to be entered.
                if (result == DialogResult.Cancel)
                {
                    if (NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsActivationRequired
                        && NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsActivationToleranceExceeded
                        && NorvoFen.Main.Code.AppHost.MainHost.Current.LicenseManager.IsLicenseKeyActivated)
                    {
                        enableDisableOneTimeElements();
                        UICommandRoutingEngine.Current.NotifyStateDirty();
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Chooses the project to open at startup. The first choice is _fileOrFolderPathToLoad if
        /// it exists, then the command-line path if it exists, otherwise nothing. The return value
        /// tells the caller whether command-line handling applies.
        /// </summary>
        private bool showAndHandleStartup()
        {
            WebProjectHelper helper = new WebProjectHelper();

            Zeta.EnterpriseLibrary.Common.IO.FileOrDirectoryInfo fileOrFolderPathToLoad;

            bool handleCommandLine;
            if (_fileOrFolderPathToLoad !=null
                && new Zeta.EnterpriseLibrary.Common.IO.FileOrDirectoryInfo( _fileOrFolderPathToLoad).Exists)
            {
                // The path is normalized through the helper before loading. The existence check
                // below tests the normalized path, which may differ from the one tested here.
                fileOrFolderPathToLoad = new Zeta.EnterpriseLibrary.Common.IO.FileOrDirectoryInfo(helper.NormalizeWebProjectPath(MainHost.Current,
                    new Zeta.EnterpriseLibrary.Common.IO.FileOrDirectoryInfo(_fileOrFolderPathToLoad)));
                handleCommandLine = true;
            }
            else if (ProducerCommandLineInfo.Current.WebFileOrFolderPath.Exists)
            {
                fileOrFolderPathToLoad = new Zeta.EnterpriseLibrary.Common.IO.FileOrDirectoryInfo(helper.NormalizeWebProjectPath(MainHost.Current,
                    ProducerCommandLineInfo.Current.WebFileOrFolderPath));
                handleCommandLine = true;
            }
            else
            {
                // With no usable path, the empty path fails the Exists check below, so the current
                // project is closed and nothing is opened.
                fileOrFolderPathToLoad = new FileOrDirectoryInfo(string.Empty);
                handleCommandLine = false;
            }

            if (fileOrFolderPathToLoad.Exists)
            {
                try
                {
                    DoOpenWebProject(fileOrFolderPathToLoad, handleCommandLine);
                }
                catch (MustUpdateProgramException ex)
                {
                    LogCentral.Current.LogWarn(ex);
                    NorvoFen.Main.Code.AppHost.MainHost.Current.WebProject.Close(false);
                }
            }
            else
            {
                NorvoFen.Main.Code.AppHost.MainHost.Current.WebProject.Close(false);
            }
            // Reached after the opening path finishes or after the MustUpdateProgramException
            // case, so the splash screen hides once startup loading is done. Other exceptions from
            // DoOpenWebProject skip this line.
            NorvoFen.Main.Code.AppHost.MainHost.Current.HideSplash();
            return handleCommandLine;
        }

        /// <summary>
        /// Handles the form-level shortcuts. Returning true marks a key as consumed; unhandled
        /// keys, and F7 when publishing is disabled or declined, fall through to the base
        /// implementation.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.F8)
            {
                this.AreaTabControl.ToggleTabs();
                return true;
            }
            else if (keyData == Keys.F7)
            {

                // Refreshes the UI state first, so the Enabled check below reflects current
                // conditions rather than a stale value.
                PerformUpdateUI(null);
                if (generateAndPublishWebsiteSimpleToolStripMenuItem3.Enabled)
                {
                    // Publishing asks for confirmation with No as the default button, so pressing
                    // Enter does not publish by accident.
                    if (NorvoFen.Main.Code.AppHost.MainHost.Current.MessageBoxShow(this,
                                           Properties.Resources.SR_ConfirmPublish,
                                           RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                        DialogResult.Yes)
                    {
                        generateAndPublishWebsiteSimpleToolStripMenuItem3.PerformClick();
                        return true;
                    }
                }
            }
            else if (keyData == (Keys.C | Keys.Control))
            {
                // Clipboard shortcuts are routed as commands and always reported as handled, even
                // if no routing target processes them.
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Copy);
                return true;
            }
            else if (keyData == (Keys.X | Keys.Control))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Cut);
                return true;
            }
            else if (keyData == (Keys.V | Keys.Control))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Paste);
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, and only then is application activation forwarded to
            // the host.
            base.WndProc(ref m);

            if (m.Msg == WmActivateApp)
            {
                NorvoFen.Main.Code.AppHost.MainHost.Current.NotifyActivateApp(m);
            }
        }
       


        #region IExternEditNotify Members

        public void OnStartEditingItem()
        {
        }

        public void OnExternalModifiedItem()
        {
        }

        public void OnExternalModifiedItem(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.WebImageAsset item)
        {
        }

        /// <summary>
        /// The only external-modification callback with a body here: it passes the items to the
        /// modeless retrieve form.
        /// </summary>
        public void OnExternalModifiedItems(ExternalEditModifyItem[] items)
        {
            showExternEditForm(false, items);
        }

        /// <summary>
        /// When external editing stops, the page tree is told the page changed. The overload taking
        /// an image asset does nothing.
        /// </summary>
        public void OnStopEditingItem()
        {
            PageTreeControl.NotifyPageChanged();
        }

        public void OnStopEditingItem(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.WebImageAsset item)
        {
        }

        #endregion

        #region IUICommandRoutingTarget Members

        /// <summary>
        /// Checks the command enabled.
        /// </summary>
        /// <param name="isEnabled">
        /// The is enabled.
        /// </param>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            // Enabled-state decisions are left entirely to MainFormHelper. This form adds no
            // checks of its own.
            return MainFormHelper.CheckCommandEnabled(ref isEnabled, command, args);

        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        public UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args)
        {
            // Each recognised command is handled here and reported as WasProcessed. Any other
            // command returns ContinueRouting, so the routing engine can offer it to further
            // targets.
            if (command == AppCommandTypes.EditWebSettings)
            {
                EditWebSettings();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.ConfigureWebProject)
            {
                ConfigureWebProject();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.ShowUserManagement)
            {
                ShowUserManagement();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.CreateBackup)
            {
                BackupUIController.CreateBackup(this);
                return UICommandResultInformation.WasProcessed;
            }
            
            if (command == AppCommandTypes.ConfigurePublishing)
            {
                configurePublishing();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.ImportWebsite)
            {
                importWebsite();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.ConfigureLayout)
            {
                LayoutEditingUIController.ConfigureLayout();
                return UICommandResultInformation.WasProcessed;
            }

            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Opens the import wizard and loads the resulting project only when the user confirms with
        /// OK and the wizard supplies a path.
        /// </summary>
        private void importWebsite()
        {
            using (ImportExternalWebsiteSkinnedWizardForm form= new ImportExternalWebsiteSkinnedWizardForm())
            {
                if (form.ShowDialog(this)==DialogResult.OK)
                {
                    FileOrDirectoryInfo path = form.ProjectFileOrFolderPath;
                    if (path != null)
                    {
                        LoadProject(this, path);
                    }
                }
            }
        }
        #endregion

        #region ILicenseCheckInformer Members

        /// <summary>
        /// The form itself is the control the license checker observes.
        /// </summary>
        public Control ObservableControl
        {
            get { return this; }
        }

        public void CheckInformHasModuleLicenseCodePageCount()
        {
        }

       

        #endregion
        
        /// <summary>
        /// Opening a recent project: if it still exists, the current project is closed and cleared,
        /// the chosen one is loaded, and the post-load steps run without command-line handling. The
        /// path is then recorded as the last project.
        /// </summary>
        private void mruMenu_Clicked(object sender, MainFormMruMenuClickedEventArgs e)
        {
            if (e.Path.Exists)
            {
                NorvoFen.Main.Code.AppHost.MainHost.Current.WebProject.Close(false);

                NorvoFen.Main.Code.AppHost.MainHost.Current.ClearWebProject();
                NorvoFen.Main.Code.AppHost.MainHost.Current.WebProject.Load(e.Path);
                this.ManualNotifyAfterWebProjectLoad(false);
                MainHost.Current.LastWebProjectFileOrFolderPath = e.Path;
            }
            else
            {
                NorvoFen.Main.Code.AppHost.MainHost.Current.MessageBoxShow(this,
                                               Properties.Resources.Str_UIMain_WebProjectNotFound,
                                               RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK,
                                               MessageBoxIcon.Warning);
                // A missing project is reported and dropped from the recent list, so it is not
                // offered again.
                _mruMenu.RemoveFile(e.Path);
            }
        }

        /// <summary>
        /// Static because it uses no form state. The tool's path is handed straight to the host's
        /// shell execution.
        /// </summary>
        private static void userToolsMenu_Clicked(object sender, MainFormUserToolClickedEventArgs e)
        {
            NorvoFen.Main.Code.AppHost.MainHost.Current.ShellExecute(e.Path);
        }

        /// <summary>
        /// Restores the saved window placement, suggesting a maximized state without keeping the
        /// window ratio, then restores the splitter layout. It also initializes the bar, effect and
        /// build/publish components.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            Zeta.EnterpriseLibrary.Windows.Persistance.RestoreInformation info=    new Zeta.EnterpriseLibrary.Windows.Persistance.RestoreInformation
            {
                RespectWindowRatio = false,
                SuggestState = FormWindowState.Maximized
            };
            Zeta.EnterpriseLibrary.Windows.Persistance.PersistanceHelper.RestoreState(this ,info);

    

            RestoreState(mainFormMainSplitContainer);
            CenterToScreen();
            
            mainFormBarAndDockingController.Apply();
            locusEffectsProvider.Initialize();
            // Registers this form's handler for the project's CheckOpen event on the host's
            // current web project.
            MainHost.Current.WebProject.Events.CheckOpen.Add(this.webProject_CheckOpen);
            BuildPublishUIController = new BuildPublishUIController();

            // The controller receives the status bar and progress bar to update, and the area tab
            // control as the only background event sink.
            BuildPublishUIController.Initialize(this, ribbonStatusBar, progressingToolStripProgressBar, new IBuildPublishBackgroundEventSink[] { this.AreaTabControl});
        
        }

     

        /// <summary>
        /// Sets the visibility of items that depend on licensed features or the installation type.
        /// It runs after a successful license dialog, so changed licenses take effect without a
        /// restart.
        /// </summary>
        private void enableDisableOneTimeElements()
        {
            // The template ribbon page shows if either HasZpte is true or the layout-editing
            // feature is licensed.
            templateRibbonPage.Visible = MainHost.Current.HasZpte || MainHost.Current.LicenseManager.HasFeature(FeatureTypes.EnableEditLayouts);

            buttonMakePortable.Visibility = MainHost.Current.LicenseManager.HasFeature(FeatureTypes.MakeSitePortable) ? BarItemVisibility.Always : BarItemVisibility.Never;
            buttonMoveDatabase.Visibility = MainHost.Current.LicenseManager.HasFeature(FeatureTypes.MoveSite) ? BarItemVisibility.Always : BarItemVisibility.Never;

            manageFoldersToolStripMenuItem.Visibility = MainHost.Current.LicenseManager.HasFeature(FeatureTypes.ManageFolders) ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Replace and export-branch buttons depend only on whether this is a manufacturer
            // installation, not on license features.
            buttonReplace.Visibility = MainHost.Current.IsManufacturerInstallation ? BarItemVisibility.Always : BarItemVisibility.Never;
            buttonExportBranch.Visibility = MainHost.Current.IsManufacturerInstallation ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
    }
}
