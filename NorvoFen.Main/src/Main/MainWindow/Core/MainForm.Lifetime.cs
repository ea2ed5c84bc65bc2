/*
 * Main application window: how it is built, how it starts up after first being shown, and how it
 * shuts down, including closing the open web project. The constructor wires the form into the
 * shared host, command routing, the logging control's link event and the idle loop; most of this
 * is skipped in design mode. Load restores the window layout. Shown then runs first-start steps
 * and the license check, and only after that registers the project event handlers, starts
 * background checks and handles any URL from the command line. FormClosing waits for queued
 * background work, runs the veto checks in turn, closes the project, saves the layout and stops
 * the profiler started in Shown.
 */
#region

using System;
using System.Threading;
using System.Windows.Forms;
using BigMansStuff.LocusEffects;
using DevExpress.XtraBars;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomMisc;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.LicensingV16;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Logging;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.FirstStartIntroduction;
using NorvoFen.Main.Main.MainWindow.Operations.EditProject;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.Main.Main.RightPreviewing.Helper;
using NorvoFen.Main.Main.RightPreviewing.InternalAndExternalPreviewWebServer.ApacheWebserver;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.Main.Updating.Program;
using NorvoFen.Main.UriSchemeHandling;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.InlineEditing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Screenshots;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeGui.Progress;
using RalroVik.Helper;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Persistance;

#endregion

namespace NorvoFen.Main.Main.MainWindow.Core
{
    public partial class MainForm : DevExpressXtraFormBase, IUICommandRoutingTarget, IIdleQueueProcessor
    {
        /// <summary>
        /// Designer container for components; set to null in the constructor and disposed in
        /// Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Adds the current version name from the license manager to a title, treating null as
        /// empty and trimming the joined text. Example: title "App" and version name "Pro" give
        /// "App Pro"; a null title gives "Pro" once the leading space is trimmed.
        /// </summary>
        private static string appendEdition(string title)
        {
            if (title == null) title = string.Empty;

            title = title + " " + LicenseManager.Instance.CurrentVersionName;

            return title.Trim();
        }

        /// <summary>
        /// Outside design mode the host is set before InitializeComponent runs, so code reached
        /// from the designer setup already finds it. Skin color, ribbon page, title and event hooks
        /// are applied only after the controls exist.
        /// </summary>
        public MainForm()
        {
            components = null;

            if (DesignModeHelper.IsDesignMode == false)
            {
                DevExpressXtraFormBase.InternalHost = new SimpleGuiEnvironment();
            }

            InitializeComponent();

            // Set only after InitializeComponent returns, so code that checks this flag can tell
            // whether the designer controls have been created.
            _componentsInitialized = true;

            if (DesignModeHelper.IsDesignMode == false)
            {
                BackColor = ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin
                    .DialogElementAppearanceInfos.DialogBackgroundColor;

                ribbon.SelectedPage = websiteRibbonPage;
                myWebsiteHeaderBoxPanel.Text = string.Empty;
                Text =
                    appendEdition(RuntimeBaseConfiguration.ReplaceApplicationTitle(
                        RuntimeBaseConfiguration.ApplicationTitle));

                // Registers the form with the global routing engine so routed UI commands can
                // reach it.
                UICommandRoutingEngine.Current.AddTarget(this);
                _buildPublishCentral = new BuildPublishCentral();

                LoggingRichEditControl.GlobalLinkClickedEx += loggingControl_GlobalLinkClickedEx;

                // Hooks the application idle loop; application_Idle then runs each time the
                // message queue empties.
                Application.Idle += application_Idle;

                pageTreeControl.SetEnableMainPageTree();
                shopRibbonPage.Visible = false;

                // The refresh menu item's visibility comes from a persisted setting stored under
                // the key "mainForm.showRefreshButton".
                bool visible = ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("mainForm.showRefreshButton"));
                refreshViewToolStripMenuItem.SetVisible( visible );

                // Assigned only here, so in design mode this get-only property stays null.
                UIContextChangePreventer = new UIContextChangePreventer(this);
            }
        }

        protected override bool AllowAutoHideSplash => false;

        public MainPageTreeUserControl PageTreeControl => pageTreeControl;

        public MainTabUserControl AreaTabControl => areaTabControl;

        public LocusEffectsProvider LocusEffectsProvider => locusEffectsProvider;

        public UIContextChangePreventer UIContextChangePreventer { get; }

        /// <summary>
        /// Describes where the notify bar appears: docked at the top inside clientPanel, with the
        /// main split container placed below it.
        /// </summary>
        public NotifyBarLocationInformation GetNotifyBarLocationInfo()
        {
            return new NotifyBarLocationInformation
            {
                ControlBelowBehaviour = ControlBelowBehaviour.Inside,
                DockTop = true,
                ParentControl = clientPanel
            }.AddControlBelow(mainFormMainSplitContainer);
        }

        /// <summary>
        /// The enabler is created lazily. The first call builds it, hooks its context-menu and
        /// default-action events and attaches it to the header panel. Later calls only turn hover
        /// behaviour back on, so the handlers are never attached twice.
        /// </summary>
        private void SetEnableMainPageHeaderPanel()
        {
            if (_pageTreeHeaderBoxPanelEnabler == null)
            {
                _pageTreeHeaderBoxPanelEnabler = new MainHeaderBoxPanelEnabler();
                _pageTreeHeaderBoxPanelEnabler.NeedShowContextMenu += pageTreeHeaderBoxPanelEnabler_OnNeedShowContextMenu;
                _pageTreeHeaderBoxPanelEnabler.NeedDoDefaultAction += pageTreeHeaderBoxPanelEnabler_OnNeedDoDefaultAction;
                _pageTreeHeaderBoxPanelEnabler.Attach( myWebsiteHeaderBoxPanel );
            }
            else
            {
                _pageTreeHeaderBoxPanelEnabler.EnableHoverFunctionality(true);
            }
        }
        /// <summary>
        /// The null-conditional makes this a no-op if the enabler was never created.
        /// </summary>
        private void SetDisableMainPageHeaderPanel()
        {
            _pageTreeHeaderBoxPanelEnabler?.EnableHoverFunctionality(false);
        }

        /// <summary>
        /// HandleKey sees every dialog key before the base class processes it. The base result is
        /// returned unchanged, so this adds behaviour without consuming keys.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            HandleKey(keyData);

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// The message is processed by the base first; only WM_ACTIVATEAPP is then forwarded to the
        /// host.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == Win32.WM_ACTIVATEAPP)
                MainHost.Instance.NotifyActivateApp(m);
        }

        /// <summary>
        /// Window restore suggests Maximized and does not auto-correct position or size. If the
        /// restore did not move the form, it is centered instead. The split container's saved state
        /// is restored separately.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            var ri = new RestoreInformation
            {
                RespectWindowRatio = false,
                SuggestState = FormWindowState.Maximized,
                AutoCorrectPositionAndSize = false
            };

            RestoreResult rr = WinFormsPersistanceHelper.RestoreState(this, ri);

            RestoreState(mainFormMainSplitContainer);

            if (rr.DidMoveForm == false)
                CenterToScreen();

            updatePreviewButtonState();

            locusEffectsProvider.Initialize();

            // The CheckOpen handler is added at Load, earlier than the Loaded, Closed and Closing
            // handlers, which are only added in Shown after the license check passes.
            MainHost.Instance.Project.Events.CheckOpen.Add(webProject_CheckOpen, true);

            BuildPublishUIController = new BuildPublishUIController();
            BuildPublishUIController.Initialize( buttonShowBuildPublishProtocol, AreaTabControl );
        }

        /// <summary>
        /// The export-branch button is shown only for a manufacturer installation and hidden
        /// otherwise.
        /// </summary>
        private void enableDisableOneTimeElements()
        {
            buttonExportBranch.Visibility = LicenseManager.Instance.IsManufacturerInstallation
                ? BarItemVisibility.Always
                : BarItemVisibility.Never;
        }

        /// <summary>
        /// An overlay covers the form for the whole close. A project screenshot is taken first with
        /// IgnoreErrors set, then the project is closed either directly or through a progress
        /// dialog.
        /// </summary>
        public void CloseWebProject(bool canCancel = false, bool sync = true)
        {
            var configuration = new MyOverlayFormHolderConfiguration();
            configuration.Owner = this;
            using (new MyOverlayFormHolder(configuration))
            {
                ProjectScreenshotter.CreateScreenshot(
                    new ProjectScreenshotterInformation
                    {
                        Project = MainHost.Instance.Project,
                        RenderingContext = new RenderEngineContext
                        {
                            WebProject = MainHost.Instance.Project,
                            GlobalFolderEnvironment = MainHost.Instance
                            , CachingEnvironment = MainHost.Instance
                            , PersistanceEnvironment = MainHost.Instance
                            , Gui = null
                            , GuiServices = null ,
                            LayoutAndVariantLocator = MainHost.Instance.LayoutAndVariantLocator,
                            PreviewOutputWebServerEnvironment = MainHost.Instance
                            , FreewareVersionNotifyFetcher = MainHost.Instance
                            , ShopValidation = null
                        }
                        ,
                        LoggingInfos = LogFileManager.LoggingInfos,
                        UseProfiler = LogFileManager.ProfilerInfos,
                        PrintingEngineExeFolderPath = MainHost.Instance.FolderStorageManager.PrintingModuleFolder
                        ,
                        IgnoreErrors = true
                    }
                );

                // The progress dialog is used only when more than two work items are queued and a
                // project is loaded. Otherwise the close runs directly, waiting when sync is set,
                // and the cleanup follows, so a short close never opens a dialog.
                int queuedItemsCount = ThreadPoolManager.Instance.QueuedWorkItemSize;

                // Shared between the worker and the cancel callback, which may run on different
                // threads.
                var cancelled = new SyncBoolean( false );

                if ( queuedItemsCount > 2 && MainHost.Instance.Project.IsLoaded )
                {
                    // Signalled by Project.Close once the asynchronous close has finished.
                    var finished = new ManualResetEventSlim( false );

                    var parameters = new BackgroundWorkerLongProgressGuiParameters
                    {
                        ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                        Worker = ( _, _ ) => {
                            MainHost.Instance.Project.Close(
                                WaitFinishedInfo.MainGroup,
                                sync: false,
                                finished: finished );

                            // Waits in one-second slices so a cancel request is noticed within
                            // about a second instead of blocking until the close ends.
                            while ( finished.Wait( TimeSpan.FromSeconds( 1 ) ) == false ) {
                                if ( cancelled.GetValue() )
                                    break;
                            }

                            // On cancel the cleanup is skipped here, because the code after the
                            // dialog runs it instead.
                            if ( cancelled.GetValue() == false )
                                afterWebProjectClosed();
                        },
                        CancelButtonClicked = () => {
                            cancelled.SetValue( true );
                            // Cancelling only sets the flag; the worker's wait loop notices it and
                            // stops.
                            return null;
                        } ,
                        Text = "Projekt wird geschlossen…"
                    };

                    // With canCancel false the cancel button is not shown, so the dialog always
                    // waits for the close to finish.
                    parameters.CancellationMode = canCancel
                           ? ProgressCancellationMode.CancelAsynchronously
                           : ProgressCancellationMode.DontShow;

                    parameters.OwnerForm = this;
                    // All the work is in Worker, so the using block itself has no body. The
                    // cancelled flag is read only after the progress object has been disposed.
                    using (new BackgroundWorkerLongProgressGui(parameters))
                    {
                       
                    }
                }
                else
                {
                    // The sync argument is used only on this direct path; the dialog path always
                    // closes asynchronously and waits on the event.
                    MainHost.Instance.Project.Close( WaitFinishedInfo.MainGroup, sync: sync );
                    afterWebProjectClosed();
                }

                // Gives a cancelled close its cleanup on the calling thread, since the worker
                // skipped it.
                if ( cancelled.GetValue() ) {
                    EltaTor.Logging.LogCentral.Current.Info("User has canceled waiting for project to be closed.");
                    afterWebProjectClosed();
                }
            }
        }

        /// <summary>
        /// Runs in a fixed order and returns as soon as e.Cancel is set. It waits for background
        /// work, then checks the context-change preventer, then build/publish. Only when none of
        /// them vetoes does it close the project, save the window and splitter state, and stop
        /// profiling.
        /// </summary>
        private void mainForm_FormClosing(
            object? sender,
            FormClosingEventArgs e)
        {
            WebNotificationsController.Instance.AsyncNotifyEvent(
                "mainFormClosing",
                project: MainHost.Instance.Project);

            if ( ThreadPoolManager.Instance.IsIdle == false ) {
                var parameters = new BackgroundWorkerLongProgressGuiParameters {
                    Worker = ( _, _ ) => {
                        // Polls for idle in one-second waits. Sleep(0) just yields the rest of the
                        // time slice between polls.
                        while ( ThreadPoolManager.Instance.WaitForIdle( TimeSpan.FromSeconds( 1 ) ) == false ) {
                            Thread.Sleep( 0 );
                        }
                    },
                    Text = Resources.Preparing,
                    ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                    CancellationMode = ProgressCancellationMode.DontShow
                };
                using ( new BackgroundWorkerLongProgressGui( parameters ) ) {
                }
            }
            // e.Cancel may already be set by the caller or another handler, and then nothing
            // further runs.
            if ( e.Cancel ) return;
            if ( UIContextChangePreventer.CheckNotifyChangeAllowed(false) == false )
                e.Cancel = true;
            if ( e.Cancel ) return;
            handleBuildPublishMainFormClosing( e );
            if ( e.Cancel ) return;
            // Uses the defaults, so closing the project during shutdown cannot be cancelled and
            // runs synchronously on the direct path.
            CloseWebProject();
            WinFormsPersistanceHelper.SaveState( this );
            SaveState( mainFormMainSplitContainer );
            ProfilingManager.Stop();
        }

        /// <summary>
        /// Profiling starts here and is stopped in FormClosing. If the license check returns false,
        /// everything after it is skipped: the project event handlers, the background checks and
        /// the URL handling.
        /// </summary>
        private void mainForm_Shown(object sender, EventArgs e)
        {
            ProfilingManager.Start();

            enableDisableOneTimeElements();

            FirstStartPerformer firstStartAction = new FirstStartPerformer();
            firstStartAction.Perform();

            LicensingController licensingController = new LicensingController();
            bool firstCheck = licensingController.ShowLicenseInformation();
            if ( firstCheck == false )
                return;

            MainHost.Instance.Project.Events.Loaded.Add(webProject_Loaded, true);
            MainHost.Instance.Project.Events.Closed.Add(webProject_Closed, true);
            MainHost.Instance.Project.Events.Closing.Add(webProject_Closing, true);

            // The URL info is read and then cleared from the command-line info, so the same URL is
            // not handled again later.
            UriSchemaActionObjectInfo uriInfo = ProducerCommandLineInfo.Current.GetObjectViaUrlInfo();
            ProducerCommandLineInfo.Current.ClearUrl();
            // Decides early whether the URL needs work, because the loading display depends on it
            // before the URL itself is handled.
            bool hasAnythingToDo = GeneralUriSchemeHandler.HasAnythingToDo( uriInfo );

            ProxyEnsurer.EnsureProxyConnected( "Allgemein", false );
            App.AdditionalClientSettings.AdditionalClientSettingsFetcher.CheckFetchAsync();
            ProgramUpdateChecker.Current.CheckPerformAsyncUpdateCheck();

            initialPositionLoadingPanel();
            handleLoadingShow( hasAnythingToDo );

            WebNotificationsController.Instance.AsyncNotifyEvent(
                "mainFormShown",
                project: MainHost.Instance.Project );

            ApacheWebServerProcessController.CheckKillPreviousInstancesAsync();

            // Registering the taskbar helper at logon runs on the thread pool so it does not delay
            // the UI.
            ThreadPoolManager.Instance.QueueWorkItem(
                "Ensuring Taskbar Buddy is registered for startup.",
                info => { TaldeZa.Work.TaskBarBuddyAutoStartAtLogonHelper.EnsureRegistered(); } ) ;

            FirstStartIntroductionHelper.CheckShowNotificationBarMoreInfo();

            // The URL is handled last, after the handlers, loading panel and notifications are in
            // place.
            GeneralUriSchemeHandler.DoHandle( uriInfo );
        }

        /// <summary>
        /// The tree selection is forwarded to the tab control only while a project is loaded;
        /// otherwise the change is ignored.
        /// </summary>
        private void pageTreeControl_AfterSelect(object sender, EventArgs eventArgs)
        {
            if (MainHost.Instance.Project.IsLoaded)
            {
                ExtendedPageTreeSelectionInformation snapshot = pageTreeControl.TreeView.SelectionInfo;
                areaTabControl.SetPageTreeSelectionInfo(snapshot);
            }
        }

        /// <summary>
        /// A change of ribbon page triggers a general UI refresh with a null argument.
        /// </summary>
        private void ribbon_SelectedPageChanged(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
        }


        /// <summary>
        /// With no loaded project the wireframe buttons are just hidden. Otherwise they are shown
        /// and checked to match the current inline-editing mode: Normal unchecks them all and
        /// Wireframes checks them all. The re-entry flag is tested only after the hide path, so
        /// setting Checked cannot recurse back into this method.
        /// </summary>
        private void updatePreviewButtonState()
        {
            WebProject? project = MainHost.Instance.Project;
            if ( project == null || project.IsLoaded == false ) {
                wireframeButtons.ForEach( b => b.SetVisible( false ) );
                return;
            }

            if (_insideUpdatePreviewButtonState) return;
            _insideUpdatePreviewButtonState = true;

            wireframeButtons.ForEach( b => b.SetVisible( true ) );

            MainWindowInlineEditingMode mode = new PreviewVisibilityHelper( project ).Mode;

            switch ( mode ) {
                case MainWindowInlineEditingMode.Normal:
                    wireframeButtons.ForEach( b => b.Checked = false );
                    break;
                case MainWindowInlineEditingMode.Wireframes:
                    wireframeButtons.ForEach( b => b.Checked = true );
                    break;
                default:
                    // Any mode other than Normal or Wireframes throws.
                    throw new ArgumentOutOfRangeException( nameof( mode ), mode, null );
            }

            _insideUpdatePreviewButtonState = false;
        }

        /// <summary>
        /// Records that the update check finished, then starts the cumulated background update with
        /// the project's base folder, or null when the project has none.
        /// </summary>
        internal void NotifyAfterProgramUpdateCheck()
        {
            _programUpdateCheckDidFinish = true;
            var project = MainHost.Instance.Project;
            ZlpFileOrDirectoryInfo? newBaseFolderPath = project.BaseFolderPath == null
                ? null : new ZlpFileOrDirectoryInfo( project.BaseFolderPath );
            startCumulatedBackgroundUpdate(newBaseFolderPath);
        }

        public void CloseRibbonMenus()
        {
            ribbon.Manager.CloseMenus();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components may still be null because the constructor sets it to null, so it is
            // disposed only when something assigned it.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
