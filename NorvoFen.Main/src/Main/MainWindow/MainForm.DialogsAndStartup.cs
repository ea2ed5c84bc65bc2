/*
 * Holds the main window's dialog, startup, licensing, login and keyboard logic. At startup,
 * showAndHandleStartup picks a project path and opens it. The project's CheckOpen event,
 * subscribed in mainForm_Load, logs the user in on the UI thread before opening goes on, and
 * ManualNotifyAfterWebProjectLoad runs the follow-up work. The settings dialogs load settings
 * first, store them or reload them depending on the result, and then notify the routing engine.
 * The licensing methods show the licence dialog until the key is acceptable or the application is
 * made to exit. Keys reach HandleKey through ProcessDialogKey and are mostly turned into routed
 * commands. The partial class's fields _ignoreBackupOneTime, _needInvalidateAllPageCodes and
 * _externEditRetrieveForm carry state between these steps.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EltaTor.Common.DriveMapping;
using EltaTor.Logging;
using EltaTor.WindowsInterop.WinVista.ShellIntegration;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;
using EltaTor.Timing;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.ExternalEditing;
using NorvoFen.Main.Project.Accounting;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.Main.Project.PublishingSettings;
using NorvoFen.Main.Project.Settings;
using NorvoFen.Main.Rebkk;
using NorvoFen.Main.Tools.About;
using NorvoFen.Main.Tools.LicenseKeyCreation;
using NorvoFen.Main.Tools.Licensing;
using NorvoFen.Main.UserManagement;
using NorvoFen.RuntimeBase.App;
using SolsaRel.Skinning.CustomForm;
using SolsaRel.Specialized.FilterPanel;
using SolsaRel.Specialized.MainForm.CustomTree;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.RunMode.Settings;
using NorvoFen.RuntimeBase.RuntimeSingletons;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.CommandLine;
using NorvoFen.RuntimeBusinessLogic.Upgrading.Web.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeUtilsAssemblyInfoConfiguration;
using NorvoFen.RuntimeGui.Shared.ObjectModel;
using NorvoFen.RuntimeGui.Shared.Controller;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using SolsaRel.Specialized.OutlookBar;
using SolsaRel.Specialized.NotifyBar;
using NorvoFen.Main.Main.AreaSection.General;
using NorvoFen.Main.Main.Publishing.Cloud;
using NorvoFen.LicensingV12;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.App.Wizards.Recovery.RecoveryInformation;
using EltaTor.Core;
using EltaTor.Core.Platform.ProcessIntegration;
using EltaTor.WinForms;
using EltaTor.WinForms.Tools.ExtendedTextBoxRecentFileList;
using NorvoFen.Main.Project.Backup.Configuration;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.ExternalEditing.Common;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.AuxilliaryActions;
using NorvoFen.RuntimeBase.RuntimeSingletons.General;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Main.PageSection.Dialogs;
using ZetaLongPaths;
using NorvoFen.Backend.Client;
using NorvoFen.RuntimeBase;
using NorvoFen.Main.Main.AreaSection.Pages;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.Languages;
using NorvoFen.Main.ErrorHandling.Errors12;
using NorvoFen.Main.ErrorHandling.Errors12.Dialogs;
using NorvoFen.Main.BuildPublish.Monitoring;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.Backup;
using NorvoFen.Main.BuildPublish.Common;
using NorvoFen.Main.BuildPublish.PublishBuild.SinglePage;
using NorvoFen.Main.BuildPublish.UserInformation;
using NorvoFen.Main.BuildPublish.PublishBuild.All;
using NorvoFen.Main.Main.Previewing.Cloud;
using NorvoFen.Main.Main.Previewing.PreviewControl;
using NorvoFen.Main.Main.EditorIntegration;

namespace NorvoFen.Main.Main.MainWindow
{
    public partial class MainForm : DevExpressXtraFormBase, IExternEditNotify, NorvoFen.RuntimeBase.App.IMainForm, ILicenseCheckInformer, IUICommandRoutingTarget, IMainWebEnvironmentUser, IIdleQueueProcessor
    {
        /// <summary>
        /// The routing infrastructure observes the form itself.
        /// </summary>
        public Control ObservableControl
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// The notify bar docks at the top of clientPanel and overlays the main split container
        /// instead of pushing it down.
        /// </summary>
        public NotifyBarLocationInformation GetNotifyBarLocationInfo()
        {
            var b = new NotifyBarLocationInformation();
            b.ControlBelowBehaviour = ControlBelowBehaviour.Overlay;
            b.DockTop = true;
            b.ParentControl = clientPanel;
            return b.AddControlBelow(mainFormMainSplitContainer);
        }

        /// <summary>
        /// The first call creates the enabler, wires its two events and attaches it to the header
        /// panel. Later calls only switch hover back on, so events are never wired twice.
        /// </summary>
        public void SetEnableMainPageHeaderPanel()
        {
            if (_pageTreeHeaderBoxPanelEnabler == null)
            {
                _pageTreeHeaderBoxPanelEnabler = new MainHeaderBoxPanelEnabler();
                _pageTreeHeaderBoxPanelEnabler.NeedShowContextMenu +=
                    pageTreeHeaderBoxPanelEnabler_OnNeedShowContextMenu;
                _pageTreeHeaderBoxPanelEnabler.NeedDoDefaultAction +=
                    pageTreeHeaderBoxPanelEnabler_OnNeedDoDefaultAction;
                _pageTreeHeaderBoxPanelEnabler.Attach(myWebsiteHeaderBoxPanel);
            }
            else
            {
                _pageTreeHeaderBoxPanelEnabler.EnableHoverFunctionality(true);
            }
        }

        /// <summary>
        /// Before the first enable call there is no enabler, so this does nothing.
        /// </summary>
        public void SetDisableMainPageHeaderPanel()
        {
            if (_pageTreeHeaderBoxPanelEnabler != null)
            {
                _pageTreeHeaderBoxPanelEnabler.EnableHoverFunctionality(false);
            }
        }

        private void pageTreeHeaderBoxPanelEnabler_OnNeedShowContextMenu(object sender,
                                                                         MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs
                                                                             e)
        {
            // The header panel's menu and default action act on the project folder tree, so both
            // do nothing while no web project is loaded.
            if (MainHost.Current.CommonUIStateContext.IsWebProjectLoaded)
            {
                pageTreeControl.ShowProjectFolderTreeMenu(e.ContextMenuScreenLocation);
            }
        }

        private void pageTreeHeaderBoxPanelEnabler_OnNeedDoDefaultAction(object sender,
                                                                         MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs
                                                                             e)
        {
            if (MainHost.Current.CommonUIStateContext.IsWebProjectLoaded)
            {
                pageTreeControl.DoProjectFolderDefaultAction();
            }
        }

        private void wheelSupport_GetChildControl(object sender, WheelSupport.GetChildControlEventArgs args)
        {
            var ipctuc = AreaTabControl.PreviewControl;
            // Wheel input goes to the preview's web browser only when a preview control exists and
            // is visible. Otherwise null is returned.
            args.ControlOutput = ipctuc != null && ipctuc.Visible ? ipctuc.WebBrowser : null;
        }

        public void EditWebSettings()
        {
            // SettingsGeneral is reloaded before the dialog opens, so the dialog starts from the
            // stored values.
            WebProject webProject = MainHost.Current.WebProject;
            webProject.SettingsGeneral.Load();

            // Cloud mode is captured before the dialog so a change can be detected after OK.
            bool wasCloudMode = webProject.CloudManager.IsCloudMode;
            using (var form = new EditWebSettingsForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // OK persists every settings group the dialog can touch and flushes the
                    // dynamic settings.
                    webProject.SettingsGeneral.Store();
                    webProject.SettingsOutput.Store();
                    webProject.SettingsLayout.Store();
                    webProject.SettingsTemplateLink.Store();
                    webProject.SettingsDynamic.Flush();

                    // The cloud manager is reinitialized only when the dialog switched cloud mode
                    // on or off.
                    if (wasCloudMode != webProject.CloudManager.IsCloudMode)
                    {
                        webProject.CloudManager.Reinitialize();
                    }

                    PerformUpdateUI();
                    PerformUpdateUI();

                    // A rebuild marks all pages dirty and then routes a command to regenerate the
                    // current page.
                    if (form.NeedsRebuild)
                    {
                        webProject.DependencyManager.SetAllPagesDirty();
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
                    }
                }
                else
                {
                    // On cancel SettingsGeneral is reloaded from its store, replacing any values
                    // held in memory.
                    webProject.SettingsGeneral.Load();
                }
            }
            // Runs whichever way the dialog closed, so the routing engine is told its state is
            // dirty in either case.
            UICommandRoutingEngine.Current.NotifyStateDirty();
        }

        /// <summary>
        /// Follows the same load, dialog, rebuild and reload-on-cancel steps as EditWebSettings,
        /// but stores no settings itself.
        /// </summary>
        private void ConfigureWebProject()
        {
            MainHost.Current.WebProject.SettingsGeneral.Load();

            using (var frm = new ConfigureWebProjectForm())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (frm.NeedsRebuild)
                    {
                        MainHost.Current.WebProject.DependencyManager.SetAllPagesDirty();
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
                    }
                }
                else
                {
                    MainHost.Current.WebProject.SettingsGeneral.Load();
                }
            }
            UICommandRoutingEngine.Current.NotifyStateDirty();
        }

        /// <summary>
        /// The UI is refreshed only when the wizard closes with OK.
        /// </summary>
        private void configurePublishing()
        {
            using (var dialog = new ConfigurePublishingSkinnedWizardForm())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    PerformUpdateUI();
                }
            }
        }

        public void ShowUserManagement()
        {
            using (var form = new UserManagementForm())
            {
                form.ShowDialog(this);
                // Called after the dialog closes, whatever its result.
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }

        private void showExternEditForm(bool modal, ExternalEditModifyItem[] items = null)
        {
            // The owner is the most recently opened form, then the active form, then this window.
            // A dialog raised over another dialog therefore stays on top.
            Form form = null;
            if (Application.OpenForms.Count > 0)
            {
                form = Application.OpenForms[Application.OpenForms.Count - 1];
            }
            if (form == null)
            {
                form = ActiveForm;
            }
            if (form == null)
            {
                form = this;
            }
            if (modal)
            {
                // Modal mode collects its items from the extern edit manager itself, so passing
                // any items throws.
                if (items != null && items.Length > 0)
                {
                    throw new Exception();
                }

                // Any modeless retrieve form is closed first, so only the modal one is shown.
                if (_externEditRetrieveForm != null)
                {
                    _externEditRetrieveForm.Close();
                    _externEditRetrieveForm = null;
                }

                WebExternEditManager webExternEditManager = MainHost.Current.ExternEditManager;
                items = (webExternEditManager == null) ? null : webExternEditManager.GetRealModifyItems();

                // The modal form is shown only when the manager exists and reports at least one
                // real modification.
                if (items != null && items.Length > 0)
                {
                    using (var form2 = new ExternEditRetrieveForm())
                    {
                        form2.Fill(items);
                        form2.ShowDialog(form);
                    }
                }
            }
            else
            {
                // Modeless mode reuses the form while it is alive and creates a new one once it is
                // disposed. Items are added only when some are given, and Show is called only if
                // the form is hidden.
                if (_externEditRetrieveForm == null || _externEditRetrieveForm.IsDisposed)
                {
                    _externEditRetrieveForm = new ExternEditRetrieveForm();
                }
                if (items != null && items.Length > 0)
                {
                    _externEditRetrieveForm.Fill(items);
                }
                
                if (!_externEditRetrieveForm.Visible)
                {
                    _externEditRetrieveForm.Show(form);
                }

            }
        }

        private void ManualNotifyAfterWebProjectLoad(bool handleCommandLine)
        {
            // With command-line handling, the command line processor takes over and reports back
            // through CommandLineProcessed. The backup, newsletter and VBScript checks run only in
            // the other branch.
            if (handleCommandLine)
            {
                var x = new CommandLineProcessor(this);
                x.CommandLineProcessed += commandLineProcessor_CommandLineProcessed;
                x.ProcessCommandLine();
            }
            else
            {
                // _ignoreBackupOneTime suppresses the backup check once; it is reset on every
                // call, so the next load checks again.
                if (!_ignoreBackupOneTime)
                {
                    var backupController = new HighLevelBackupController(MainHost.Current, this,
                                                                         MainHost.Current.WebProject);
                    backupController.CheckCreateBackup();
                }
                _ignoreBackupOneTime = false;

                ((IIdleQueueProcessor)this).Enqueue(new IdleQueueAction(() => SubscribeToNewsletterForm.CheckShow(this)));
                VBScriptRegistrationErrorController.HighLevelCheckAndRepairBrokenVBScriptRegistration();
            }
        }

        private bool showLicenseInformation()
        {
            // Each pass of this loop returns, so the warning and licence dialog appear once.
            // Success marks all page codes for invalidation and returns true. Failure forces the
            // application to exit and returns false.
            while (!MainHost.Current.LicenseManager.IsLicenseKeyValid ||
                   (MainHost.Current.LicenseManager.IsTimeLimitedLicense &&
                    MainHost.Current.LicenseManager.IsTimeLimitExceeded))
            {
                MainHost.Current.MessageBoxShow(this, Properties.Resources.MainForm_showLicenseInformation_EnterValidKey, RuntimeBaseConfiguration.ApplicationTitle,
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (showLicenseDialog(LicensingSkinnedWizardForm.EntryPointType.Licensing, true))
                {
                    _needInvalidateAllPageCodes = true;
                    return true;
                }
                MainHost.Current.ForcedApplicationExit = true;
                Application.Exit();
                return false;
            }

            // When activation tolerance is exceeded, the dialog is shown again until the key is
            // activated. Any dialog result of false forces an exit.
            if (MainHost.Current.LicenseManager.IsActivationToleranceExceeded)
            {
                while (!MainHost.Current.LicenseManager.IsLicenseKeyActivated)
                {
                    if (!showLicenseDialog(LicensingSkinnedWizardForm.EntryPointType.Licensing, true))
                    {
                        MainHost.Current.ForcedApplicationExit = true;
                        Application.Exit();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true in two cases. One is OK with a valid key that is not an expired
        /// time-limited licence. The other is Cancel while activation is required, the tolerance is
        /// exceeded and the key is already activated. Both cases refresh the licence-dependent UI
        /// and notify the routing engine.
        /// </summary>
        private bool showLicenseDialog(LicensingSkinnedWizardForm.EntryPointType entryPoint, bool exitControlAtParent)
        {
            using (var form = new LicensingSkinnedWizardForm())
            {
                form.Initialize(entryPoint, exitControlAtParent);
                DialogResult result = form.ShowDialog(this);
                if (result == DialogResult.OK && MainHost.Current.LicenseManager.IsLicenseKeyValid)
                {
                    if (!MainHost.Current.LicenseManager.IsTimeLimitedLicense ||
                        !MainHost.Current.LicenseManager.IsTimeLimitExceeded)
                    {
                        enableDisableOneTimeElements();
                        UICommandRoutingEngine.Current.NotifyStateDirty();
                        return true;
                    }
                }
                if (result == DialogResult.Cancel && MainHost.Current.LicenseManager.IsActivationRequired &&
                    MainHost.Current.LicenseManager.IsActivationToleranceExceeded &&
                    MainHost.Current.LicenseManager.IsLicenseKeyActivated)
                {
                    enableDisableOneTimeElements();
                    UICommandRoutingEngine.Current.NotifyStateDirty();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The requested path is preferred when it exists. The command-line project path is used
        /// next, and an empty path when neither exists. The return value says whether a candidate
        /// path was found, even if opening then fails or the project is closed.
        /// </summary>
        private bool showAndHandleStartup()
        {
            var helper = new WebProjectHelper();

            ZlpFileOrDirectoryInfo realFileOrDirectoryToLoad;
            bool isValidFileOrDirectoryToLoad;

            if (_fileOrFolderPathToLoad != null && new ZlpFileOrDirectoryInfo(_fileOrFolderPathToLoad).Exists)
            {
                // The path is normalized first, so the normalized result may not exist. In that
                // case the check below closes the project instead of opening it.
                realFileOrDirectoryToLoad = new ZlpFileOrDirectoryInfo(helper.NormalizeWebProjectPath(
                    MainHost.Current, new ZlpFileOrDirectoryInfo(_fileOrFolderPathToLoad)));
                    isValidFileOrDirectoryToLoad = true;
            } else if (ProducerCommandLineInfo.Current.WebFileOrFolderPath.Exists)
            {
                realFileOrDirectoryToLoad = new ZlpFileOrDirectoryInfo(helper.NormalizeWebProjectPath(
                    MainHost.Current, ProducerCommandLineInfo.Current.WebFileOrFolderPath));
                isValidFileOrDirectoryToLoad = true;
            }
            else
            {
                realFileOrDirectoryToLoad = new ZlpFileOrDirectoryInfo(string.Empty);
                isValidFileOrDirectoryToLoad = false;
            }
            

            if (realFileOrDirectoryToLoad.Exists)
            {
                try
                {
                    DoOpenWebProject(realFileOrDirectoryToLoad, isValidFileOrDirectoryToLoad);
                }
                catch (MustUpdateProgramException mup)
                {
                    LogCentral.Current.LogWarn(mup);
                    MainHost.Current.WebProject.Close(false, true);
                }
            }
            else
            {
                MainHost.Current.WebProject.Close(false, true);
            }
            return isValidFileOrDirectoryToLoad;
        }

        public bool HandleKey(Keys keyData)
        {
            if (keyData == Keys.F8)
            {
                // F8 switches the area tabs.
                AreaTabControl.ToggleTabs();
                return true;
            }

            if (keyData == Keys.F7)
            {
                // The UI is refreshed first so the publish item's Enabled state is current. The
                // user is asked before publishing, and did-notify tells the command the prompt was
                // already shown. F7 counts as handled even when publishing is disabled or
                // declined.
                PerformUpdateUI();
                if (generateAndPublishWebsiteSimpleToolStripMenuItem3.Enabled)
                {
                    if (PublishNotifyBeforeController.NotifyBeforeManualPublish(this) == DialogResult.Yes)
                    {
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildAndPublishWebsiteSimple, new UICommandArgs().SetValue("did-notify", true));
                    }
                }
                return true;
            }

            // Ctrl+C, Ctrl+X, Ctrl+V and Ctrl+U go to the routing engine, which picks the target
            // that handles copy, cut, paste or HTML source.
            if (keyData == (Keys.C | Keys.Control))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Copy);
                return true;
            }

            if (keyData == (Keys.X | Keys.Control))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Cut);
                return true;
            }
            
            if (keyData == (Keys.V | Keys.Control))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Paste);
                return true;
            }

            else if (keyData == (Keys.U | Keys.Control))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowHtmlSource);
                return true;
            }

            return false;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // HandleKey's result is discarded, so base dialog-key processing runs for every key,
            // handled or not.
            HandleKey(keyData);
            return base.ProcessDialogKey(keyData);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The message is forwarded to the host after the base class has processed it.
            if (m.Msg == WmActivateApp)
            {
                MainHost.Current.NotifyActivateApp(m);
            }
        }

        private void mruMenu_Clicked(object sender, MainFormMruMenuClickedEventArgs e)
        {
            // An existing project replaces the current one after it is closed and cleared. A
            // missing one is reported and removed from the recent-files list.
            if (e.Path.Exists)
            {
                MainHost.Current.WebProject.Close(false, true);
                MainHost.Current.ClearWebProject();
                DoOpenWebProject(e.Path, false);
            }
            else
            {
                MainHost.Current.MessageBoxShow(this, 
                    Properties.Resources.Str_UIMain_WebProjectNotFound,
                                                RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, 
                                                MessageBoxIcon.Warning);
                _mruMenu.RemoveFile(e.Path);
            }
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
            var restoreInformation = new RestoreInformation
                                         {
                                             RespectWindowRatio = false,
                                             SuggestState = FormWindowState.Maximized
                                         };
            // Saved window state is restored, with maximized as the suggested state, and the form
            // is centered only when the restore did not place it.
            RestoreResult rr = WinFormsPersistanceHelper.RestoreState(this, restoreInformation);
            RestoreState(mainFormMainSplitContainer);
            if (!rr.DidMoveForm)
            {
                CenterToScreen();
            }

            updatePreviewButtonState();

            locusEffectsProvider.Initialize();

            // From here on, each project opening raises webProject_CheckOpen, which handles login.
            MainHost.Current.WebProject.Events.CheckOpen.Add(webProject_CheckOpen);

            BuildPublishUIController = new BuildPublishUIController();
            // The area tab control is the only background event sink for build and publish
            // progress.
            BuildPublishUIController.Initialize(this, ribbonStatusBar, progressingToolStripProgressBar, new IBuildPublishBackgroundEventSink[] { AreaTabControl });
        }

        private void enableDisableOneTimeElements()
        {
            // The template page shows for installations with HasZpte or manufacturer
            // installations. Folder management depends on the WindowsTemplateLibrary feature, and
            // branch export is shown only to manufacturer installations.
            templateRibbonPage.Visible = MainHost.Current.HasZpte ||
                                     MainHost.Current.IsManufacturerInstallation;

            manageFoldersToolStripMenuItem.Visibility = MainHost.Current.LicenseManager.HasFeature(FeatureTypes.WindowsTemplateLibrary)
                                                            ? BarItemVisibility.Always
                                                            : BarItemVisibility.Never;
            buttonExportBranch.Visibility = MainHost.Current.IsManufacturerInstallation ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void webProject_CheckOpen(object sender, WebProjectCheckOpenEventArgs e)
        {
            // The handler can be raised off the UI thread, so its work, including the login
            // dialog, is run synchronously on this form's thread.
            FormHelper.SyncInvoke(this, (MethodInvoker)delegate
                                {
                                    var webProject = (WebProject)sender;
                                    webProject.CloudManager.CheckWriteLock();
                                    // Login runs only while no current user is set. A command-line
                                    // user name takes precedence and must match an active user
                                    // whose password is accepted, or opening fails with an
                                    // exception.
                                    if (string.IsNullOrEmpty(webProject.SettingsGeneral.CurrentUserSamName))
                                    {
                                        if (!string.IsNullOrEmpty(ProducerCommandLineInfo.Current.UserName))
                                        {
                                            WebUser u = webProject.UserManager.GetUserBySamName(
                                                ProducerCommandLineInfo.Current.UserName, UserRetrieveActiveMode.ActiveOnly);
                                            if (!EmptyHelper.IsNullOrEmpty(u) &&
                                                u.CanLogin(ProducerCommandLineInfo.Current.Password))
                                            {
                                                webProject.SettingsGeneral.CurrentUserSamName =
                                                    ProducerCommandLineInfo.Current.UserName;
                                            }
                                            else
                                            {
                                                throw new ApplicationException(Properties.Resources.Str_UIMain_LoginFailed);
                                            }
                                        }
                                        else
                                        {
                                            // Auto logon is tried when user management is disabled
                                            // or the licence lacks the UserManagement feature.
                                            if (webProject.SettingsGeneral.UserManagementDisabled || !MainHost.Current.LicenseManager.HasFeature(FeatureTypes.UserManagement))
                                            {
                                                try
                                                {
                                                    WebUser u = webProject.UserManager.GetUserBySamName(webProject.SettingsGeneral.AutoLogonUserName, UserRetrieveActiveMode.ActiveOnly);
                                                    if (u != null && !u.IsEmpty)
                                                    {
                                                        webProject.SettingsGeneral.CurrentUserSamName = webProject.SettingsGeneral.AutoLogonUserName;
                                                        // This return leaves the delegate, so no login form
                                                        // is shown.
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        // User management is switched back on and stored
                                                        // before the throw. The exception is caught just
                                                        // below and only logged, so control falls through to
                                                        // the normal login form with the setting still
                                                        // re-enabled.
                                                        webProject.SettingsGeneral.UserManagementDisabled = false;
                                                        webProject.SettingsGeneral.Store();
                                                        throw new ApplicationException(string.Format( Properties.Resources.Str_UIMain_AutomaticLoginFailed,  webProject.SettingsGeneral.AutoLogonUserName));
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Any failure during auto logon, including from the
                                                    // user lookup, ends up here and does not stop the
                                                    // normal login.
                                                    LogCentral.Current.LogInfo(
                                                        "Auto login failed. Ignoring and continuing with normal login.",
                                                        ex);
                                                }
                                            }
                                            // The splash is hidden so the modal login form is not
                                            // covered.
                                            MainHost.Current.HideSplash();
                                            var frm = new WebProjectLoginForm(webProject);
                                            try
                                            {
                                                // The form is passed to the password check as its
                                                // user state, so the callback can read the password
                                                // and set the hint on that form.
                                                frm.UserState = frm;
                                                frm.CheckPassword +=
                                                    delegate(string userName, object userState)
                                                        {
                                                            var f =
                                                                (WebProjectLoginForm)
                                                                userState;
                                                            WebUser u = webProject.UserManager.GetUserBySamName(
                                                                userName, UserRetrieveActiveMode.ActiveOnly);
                                                            string additionalHintText = string.Empty;
                                                            // The hint text from CanLogin is shown whether or
                                                            // not the login succeeds.
                                                            if (!EmptyHelper.IsNullOrEmpty(u) &&
                                                                u.CanLogin(f.Password, out additionalHintText))
                                                            {
                                                                f.AdditionalHint = additionalHintText;
                                                                return true;
                                                            }
                                                            else
                                                            {
                                                                f.AdditionalHint = additionalHintText;
                                                                return false;
                                                            }
                                                        };

                                                DialogResult dr = frm.ShowDialog(this);
                                                if (dr == DialogResult.OK)
                                                {
                                                    // The user is fetched again by the entered name, and
                                                    // its SamName becomes the current user.
                                                    WebUser u = webProject.UserManager.GetUserBySamName(frm.UserName,
                                                                                                        UserRetrieveActiveMode
                                                                                                            .ActiveOnly);
                                                    if (u == null)
                                                    {
                                                        throw new NullReferenceException();
                                                    }
                                                    webProject.SettingsGeneral.CurrentUserSamName = u.SamName;
                                                }
                                                else
                                                {
                                                    // A cancelled login aborts opening the project
                                                    // through this message-box exception.
                                                    throw new MessageBoxException(Properties.Resources.Str_UIMain_LogonFailedUserCanceled, MessageBoxButtons.OK,
                                                                                  MessageBoxIcon.Warning);
                                                }
                                            }
                                            finally
                                            {
                                                if (frm != null)
                                                {
                                                    frm.Dispose();
                                                }
                                            }
                                        }
                                    }
                                });
        }
    }
}
