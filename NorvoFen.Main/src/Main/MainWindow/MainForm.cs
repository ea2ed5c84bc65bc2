/*
 * Main application window: it wires itself into the host when constructed, receives routed UI
 * commands, and keeps its ribbon and status bar in step with the application state. The
 * constructor registers the form with the host, the command routing engine, several static control
 * events and the Windows Forms idle event, and skips all of this in design mode. DoUpdateUI is the
 * central refresh. It is guarded against re-entry and teardown, refreshes the base form and page
 * tree, recalculates the shared command-state context, then sets each ribbon item's Enabled or
 * Visibility from that context, the build/publish idle state and per-command checks from the
 * routing engine. ExecuteCommand handles a fixed set of commands and hands every other one back to
 * the routing engine, while idle actions are buffered in a lazily created list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BigMansStuff.LocusEffects;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase;

namespace NorvoFen.Main.Main.MainWindow {
public partial class MainForm : SolsaRel.Skinning.CustomForm.DevExpressXtraFormBase, NorvoFen.Main.ExternalEditing.IExternEditNotify, NorvoFen.RuntimeBase.App.IMainForm, IWin32Window, NorvoFen.RuntimeBusinessLogic.Webbing.Misc.ILicenseCheckInformer, NorvoFen.Main.CommandRouting.Core.IUICommandRoutingTarget, NorvoFen.Main.AppHost.IMainWebEnvironmentUser, IIdleQueueProcessor {
    
	private const int WmActivateApp = 28;
    /// <summary>
    /// Created only in the constructor's non-design branch; being readonly, it is the one instance
    /// for the form's lifetime and stays null in the designer.
    /// </summary>
    private readonly NorvoFen.Main.BuildPublish.Central.BuildPublishCentral _buildPublishCentral;
    /// <summary>
    /// Set to true right after InitializeComponent. DoUpdateUI returns early while it is false,
    /// because the designer-created controls it touches are not yet assigned before that point.
    /// </summary>
    private readonly bool _componentsInitialized;
    /// <summary>
    /// Backing store for MainFormReallyClosing, created at field initialisation so the property
    /// never returns null.
    /// </summary>
    private readonly FastSmartWeakEvent<EventHandler> _mainFormReallyClosing = new FastSmartWeakEvent<EventHandler>();
    /// <summary>
    /// Assigned only in the constructor's non-design-mode branch, so it stays null when the form is
    /// opened in the designer.
    /// </summary>
    private readonly MainFormMruController _mruMenu;
    private readonly WheelSupport _wheelSupport;
    private NorvoFen.Main.ExternalEditing.ExternEditRetrieveForm _externEditRetrieveForm;
    private ZetaLongPaths.ZlpFileOrDirectoryInfo _fileOrFolderPathToLoad;
    /// <summary>
    /// Holds actions handed in through IIdleQueueProcessor.Enqueue; it stays null until the first
    /// action arrives.
    /// </summary>
    private List<IdleQueueAction> _idleQueue;
    private bool _ignoreBackupOneTime;
    private bool _wantHideSplash;
    /// <summary>
    /// Re-entry guard for DoUpdateUI: set on entry and cleared in its finally block, so a refresh
    /// requested while another refresh runs is dropped rather than nested.
    /// </summary>
    private bool _isInsideUpdateUI;
    private bool _needInvalidateAllPageCodes;
    private SolsaRel.Specialized.MainForm.CustomTree.MainHeaderBoxPanelEnabler _pageTreeHeaderBoxPanelEnabler;
    /// <summary>
    /// Backing field for the PageUrlLookup property, filled on first access.
    /// </summary>
    private NorvoFen.Main.Main.PageSection.PageUrlLookupController _pageUrlLookup;
    private bool _programUpdateCheckDidFinish;
    private bool _shouldCheckLayoutForUpdates;
		private ZetaLongPaths.ZlpFileOrDirectoryInfo _layoutCheckFolderPath;
		private System.ComponentModel.IContainer components;
		private SolsaRel.Skinning.CustomRibbon.MyRibbonControl ribbon;
		private SolsaRel.Skinning.CustomRibbon.MyRibbonStatusBar ribbonStatusBar;
		private SolsaRel.Skinning.CustomSplitContainer.MyMainFormSplitContainerControl mainFormMainSplitContainer;
		private NorvoFen.Main.Main.AreaSection.General.MainTabUserControl areaTabControl;
		private NorvoFen.Main.Main.PageSection.MainPageTreeUserControl pageTreeControl;
		private LocusEffectsProvider locusEffectsProvider;
		private System.Windows.Forms.Timer keepAliveTimer;
		private DevExpress.XtraBars.BarStaticItem standardToolStripStatusLabel;
		private DevExpress.XtraBars.BarEditItem progressingToolStripProgressBar;
		private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
		private DevExpress.XtraBars.BarStaticItem backgroundStateToolStripLabel;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
		private DevExpress.XtraBars.Ribbon.RibbonPage websiteRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPage extrasRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPage supportRibbonPage;
		private DevExpress.XtraBars.BarButtonItem manageImagesToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem managefilesToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem manageFormsToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem manageFoldersToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem helpTopicsToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem goToTheSupportForumToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem remoteSupportToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem refreshViewToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem checkForUpdatesToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem optionsToolStripMenuItem;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
		private DevExpress.XtraBars.BarButtonItem createNewWebprojectToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem findToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem generateAndPublishWebsiteConfigurableToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem generateAndPublishWebsiteCompleteToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem generatePageToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem openWebsitePreviewInBrowserToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem showLiveWebsiteToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem generateWebsiteConfigurableToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem generateWebsiteCompleteToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem validateHyperlinksToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem configureBackupToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem settingsToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem usermanagementToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem showProjectFolderToolStripMenuItem;
		private DevExpress.XtraBars.BarSubItem buttonWebsiteExtended;
		private DevExpress.XtraBars.Ribbon.RibbonPage templateRibbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup15;
		private DevExpress.XtraBars.BarButtonItem checkAndApplyTemplateModificationsToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem editArticleStylesToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem editDatabaseStylesToolStripMenuItem;
		private DevExpress.XtraBars.BarSubItem startTemplateEditorToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem templateItemToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem templateDatabaseFileToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem userToolsToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem buttonOpenProject;
		private DevExpress.XtraBars.BarButtonItem infoToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem licensingToolStripMenuItem;
		private DevExpress.XtraBars.BarButtonItem buttonCreateBackup;
		private DevExpress.XtraBars.BarButtonItem buttonEditAttributes;
		private DevExpress.XtraBars.BarButtonItem buttonConfigurePublishing;
		private DevExpress.XtraBars.BarButtonItem buttonMoveDatabase;
		private DevExpress.XtraBars.BarButtonItem buttonConfigureProject;
		private SolsaRel.Skinning.CustomBar.MyPopupMenu popupMenu1;
		private SolsaRel.Skinning.CustomBar.MyPopupMenu popupMenu2;
		private SolsaRel.Skinning.CustomBar.MyPopupMenu popupMenu3;
		private DevExpress.XtraBars.BarButtonItem buttonEditLayout;
		private DevExpress.XtraBars.BarButtonItem generateAndPublishWebsiteSimpleToolStripMenuItem3;
		private DevExpress.XtraBars.BarButtonItem generateWebsiteButton;
		private DevExpress.XtraBars.BarButtonItem buttonRestoreBackup;
		private DevExpress.XtraBars.BarButtonItem barButtonItem2;
		private DevExpress.XtraBars.BarButtonItem buttonExportBranch;
		private SolsaRel.Specialized.General.HeaderBoxPanel myWebsiteHeaderBoxPanel;
		private DevExpress.XtraBars.BarSubItem barSubItem2;
		private DevExpress.XtraBars.BarSubItem buttonOpen;
		private DevExpress.XtraBars.BarButtonItem buttonBrowseOpenWebProject;
		private DevExpress.XtraBars.BarSubItem buttonPublishMenu;
		private DevExpress.XtraBars.BarSubItem buttonGenerateMenu;
		private DevExpress.XtraBars.BarButtonItem buttonClearMruList;
		private SolsaRel.Skinning.CustomPanel.MyPanelControl loadingPanel;
		private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
		private DevExpress.XtraBars.BarButtonItem buttonPrint;
		private DevExpress.XtraBars.BarButtonItem scriptErrorButton;
		private DevExpress.XtraBars.BarButtonItem buttonPreviewShowAll;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private Panel clientPanel;
		private SolsaRel.Specialized.MainForm.MainFormOnePixelHorizontalSeparatorTop onePixelHorizontalSeparatorTop1;

		public MainForm()
		{
		    // The host links are set before InitializeComponent runs, so the base form's
		    // InternalHost and the host's license informer are already in place while the designer
		    // code builds the controls; in design mode MainHost.Current is not touched at all.
		    if (!DesignMode) {
                DevExpressXtraFormBase.InternalHost = (SolsaRel.General.IGuiEnvironment)MainHost.Current;
                MainHost.Current.LicenseCheckInformer = (NorvoFen.RuntimeBusinessLogic.Webbing.Misc.ILicenseCheckInformer)this;
            }
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		    // Marks the controls as created; from here on DoUpdateUI is allowed to do its work.
		    _componentsInitialized = true;
            if (!DesignMode) {
                // Every step in this block dereferences designer-created controls or global
                // singletons, which is why it follows InitializeComponent and is skipped in the
                // designer. The form opens on the website ribbon page with an empty header
                // caption.
                ribbon.SelectedPage = websiteRibbonPage;
                myWebsiteHeaderBoxPanel.Text = string.Empty;
                // The designer caption holds a {ApplicationTitle} placeholder that is swapped for
                // the configured title first, so CheckAppendOemName receives the already
                // substituted text and may extend it.
                Text = Text.Replace("{ApplicationTitle}", RuntimeBaseConfiguration.ApplicationTitle);       	
                Text = MainHost.CheckAppendOemName(Text);

                // Binds the buttonOpen sub-menu to the MRU controller, with mruMenu_Clicked passed
                // as the callback.
                _mruMenu = new MainFormMruController(buttonOpen, mruMenu_Clicked, 1, 1);

                // Adds this form as a routing target, so the engine can call this form's
                // CheckCommandEnabled and ExecuteCommand.
                UICommandRoutingEngine.Current.AddTarget(this);

                _buildPublishCentral = new NorvoFen.Main.BuildPublish.Central.BuildPublishCentral();

                // This event and the two ExtendedWebBrowserControl events below are static, so the
                // form receives them from every instance of those controls, and each static event
                // holds a reference to the form for as long as the handler stays attached.
                NorvoFen.RuntimeGui.MiscControls.LoggingRichEditControl.GlobalLinkClickedEx +=
                    loggingControl_GlobalLinkClickedEx;

                NorvoFen.RuntimeGui.ExtendedWebBrowser.ExtendedWebBrowserControl.StaticAppCommand +=
                    extendedWebBrowserControl_StaticAppCommand;
                NorvoFen.RuntimeGui.ExtendedWebBrowser.ExtendedWebBrowserControl.StaticShowMessage +=
                    extendedWebBrowserControl_StaticShowMessage;

                // Windows Forms raises Application.Idle each time the UI thread's message queue
                // empties, so application_Idle runs on the UI thread between user interactions.
                Application.Idle += application_Idle;

                pageTreeControl.SetEnableMainPageTree();

                // Mouse-wheel support is created with this form as owner, and
                // wheelSupport_GetChildControl is added to its OnGetChildControl callback list.
                _wheelSupport = new WheelSupport(this);
			    _wheelSupport.OnGetChildControl.Add(wheelSupport_GetChildControl);
            }
		    
		}
        /// <summary>
        /// Overrides the base form so the splash screen is not hidden automatically.
        /// </summary>
        protected override bool AllowAutoHideSplash => false;

        /// <summary>
        /// Reports false both while the build/publish controller has not been assigned and while it
        /// is busy; it is true only when the controller exists and says it is idle.
        /// </summary>
        public bool IsBackgroundRenderingPublishingIdle
        {
            get
            {
                if (BuildPublishUIController == null) {
                    return false;
                }

                return BuildPublishUIController.IsIdle;
            }
        }

        /// <summary>
        /// Only this class can assign it; until then it is null, which both idle checks treat as
        /// not idle.
        /// </summary>
        public NorvoFen.Main.BuildPublish.StatusIndicator.BuildPublishUIController BuildPublishUIController
        {
            get;
            private set;
        }

        public NorvoFen.Main.Main.PageSection.MainPageTreeUserControl PageTreeControl => pageTreeControl;

        public NorvoFen.Main.Main.AreaSection.General.MainTabUserControl AreaTabControl => areaTabControl;

        public LocusEffectsProvider LocusEffectsProvider => locusEffectsProvider;

        /// <summary>
        /// Maps the progress item's visibility to a bool: only Always reads as true, any other
        /// visibility value reads as false, and setting false selects Never.
        /// </summary>
        public bool IsProgressIndicatorVisible
        {
            get
            {
                return progressingToolStripProgressBar.Visibility == DevExpress.XtraBars.BarItemVisibility.Always;
            }
            set
            {
                progressingToolStripProgressBar.Visibility = value ?
                    DevExpress.XtraBars.BarItemVisibility.Always :
                    DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// The setter filters text through MainFormStatusBarHelper: text it flags as ignored clears
        /// the label, and other text is stored in beautified form, so the getter can return
        /// something different from what was set.
        /// </summary>
        public string StatusBarMainText
        {
            get
            {
                return standardToolStripStatusLabel.Caption;
            }
            set
            {
                standardToolStripStatusLabel.Caption = MainFormStatusBarHelper.IsIgnoreStatusBarText(value) ?
                    string.Empty :
                    MainFormStatusBarHelper.BeautifyText(value);

            }
        }

        public FastSmartWeakEvent<EventHandler> MainFormReallyClosing => _mainFormReallyClosing;

        /// <summary>
        /// Persisted flag read and written through PersistanceHelper under the key
        /// HasEverLoadedAProject; the restored object is converted with false passed as the
        /// fallback value.
        /// </summary>
        private static bool hasEverLoadedAProject
        {
            get
            {
                return ConvertHelper.ToBoolean((object)PersistanceHelper.RestoreValue("HasEverLoadedAProject"), false);
            }
            set
            {
                PersistanceHelper.SaveValue("HasEverLoadedAProject", (object)value);
            }
        }

        /// <summary>
        /// Created on the first get using the thread pool manager of the host, which is cast to
        /// RuntimeBaseHost, then cached in _pageUrlLookup and reused for later reads.
        /// </summary>
        public NorvoFen.Main.Main.PageSection.PageUrlLookupController PageUrlLookup => _pageUrlLookup ??
                                                                                          (_pageUrlLookup =
                                                                                              new NorvoFen.Main.Main.PageSection.PageUrlLookupController(
                                                                                                  ((NorvoFen.RuntimeBase.AppHost.RuntimeBaseHost)MainHost.Current)
                                                                                                  .ThreadPoolManager
                                                                                                  ));

        public bool WantNotifyImport { get; set; }
        #region IExternEditNotify members...
		public void OnStartEditingItem() {
		}
		
		public void OnExternalModifiedItem() {
		}
		
		public void OnExternalModifiedItem(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.WebImageAsset item) {
		}


		/// <summary>
		/// Of the modification callbacks, only this batch overload acts: it forwards the items to
		/// showExternEditForm with false as its first argument.
		/// </summary>
		public void OnExternalModifiedItems(NorvoFen.Main.ExternalEditing.ExternalEditModifyItem[] items) {
			showExternEditForm(false, items);
		}
		
		/// <summary>
		/// When external editing ends, the page tree is told that the page changed.
		/// </summary>
		public void OnStopEditingItem() {
			pageTreeControl.NotifyPageChanged();
		}

		public void OnStopEditingItem(NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.WebImageAsset item) {
            // for MainForm nothing to do
		}

        	
        #endregion

        #region IIdleQueueProcessor members...
		/// <summary>
		/// Explicit implementation, reachable only through an IIdleQueueProcessor reference. The
		/// list is created on first use; actions are appended in arrival order and duplicates are
		/// kept.
		/// </summary>
		void IIdleQueueProcessor.Enqueue(IdleQueueAction action) {
			if(_idleQueue == null) {
				_idleQueue = new List<IdleQueueAction>();
			}
			_idleQueue.Add(action);
		}
		#endregion

		#region ILicenseCheckInformer members...
		public void CheckInformHasModuleLicenseCodePageCount() {
		    
		}
        #endregion

        #region IUICommandRoutingTarget members...
        public NorvoFen.Main.CommandRouting.Core.UICommandResultInformation CheckCommandEnabled(ref bool isEnabled,
           NorvoFen.Main.CommandRouting.Core.UICommand command, NorvoFen.Main.CommandRouting.Core.UICommandArgs args)
        {
            // Enablement decisions are delegated to MainFormHelper. isEnabled is passed by ref so
            // the helper can change the caller's flag, and the helper's result is returned
            // unchanged.
            return MainFormHelper.CheckCommandEnabled(ref isEnabled, command, args);
        }

        public NorvoFen.Main.CommandRouting.Core.UICommandResultInformation ExecuteCommand(
            NorvoFen.Main.CommandRouting.Core.UICommand command, NorvoFen.Main.CommandRouting.Core.UICommandArgs args)
        {
            // Compares the command against a fixed set of AppCommandTypes with ==, runs the
            // matching action and reports WasProcessed; the first match wins.
            if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.EditWebSettings) {
                EditWebSettings();
                return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
            }
            if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigureWebProject) {
                ConfigureWebProject();
                return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
            }
            if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ShowUserManagement) {
                ShowUserManagement();
                return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
            }
            if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.CreateBackup) {
                NorvoFen.Main.Backup.BackupUIController.CreateBackup(this);
                return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
            }
            if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigurePublishing) {
                configurePublishing();
                return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
            }
            if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigureLayout) {
                NorvoFen.Main.LayoutDesigner.Main.LayoutEditingUIController.ConfigureLayout(null);
                return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
            }
            if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.PrintWebsite) {
                NorvoFen.Main.Printing.HighLevelPrintingController.Print();
                return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
            }
            // Any other command returns ContinueRouting, so the routing engine can offer it to
            // other targets.
            return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.ContinueRouting;
        }
        #endregion

        #region DoUpdateUI core...
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            // Returns without work in any of these cases: before the controls exist, during
            // re-entry, while the form is disposing or disposed, in the designer, while the host
            // is exiting, or when UuiController says this update information need not be
            // processed. The exiting check casts MainHost.Current to RuntimeBaseHost.
            if (!_componentsInitialized ||
                _isInsideUpdateUI ||
                Disposing || IsDisposed || DesignMode ||
                ((NorvoFen.RuntimeBase.AppHost.RuntimeBaseHost)MainHost.Current).IsExiting ||
                !UuiController.ShouldProcess(information))
            {
                return;
            }

            // Set before any work and cleared in finally, so an exception in a child update cannot
            // leave the guard stuck and block every later refresh.
            _isInsideUpdateUI = true;
            try {
                // The base form and page tree are refreshed first, before the ribbon items in this
                // method.
                base.DoUpdateUI(information);

                PageTreeControl.DoUpdateUI(information);

                // A missing controller counts as busy, so while it is unassigned every item gated
                // on isBuildPublishIdle stays disabled.
                bool isBuildPublishIdle = BuildPublishUIController != null && BuildPublishUIController.IsIdle;

                NorvoFen.Main.CommandRouting.AppCommandStateContext context = MainHost.Current.CommonUIStateContext;
                // Recalc refreshes the shared state context before its flags (IsWebProjectLoaded,
                // IsAdministrator, IsWebMaster) are read below; without it the ribbon would
                // reflect the previous state.
                context.Recalc();

                // Members of webProject are read only after context.IsWebProjectLoaded has passed
                // in a short-circuit &&, so they are not evaluated when no project is loaded.
                NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject webProject = MainHost.Current.WebProject;

                // Opening or creating a project depends only on build/publish being idle, not on a
                // loaded project, so these stay available when nothing is loaded.
                buttonOpen.Enabled = buttonBrowseOpenWebProject.Enabled = isBuildPublishIdle;
                createNewWebprojectToolStripMenuItem.Enabled = isBuildPublishIdle;

                buttonConfigurePublishing.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded;

                // Items gated only on a loaded project stay usable during a build or publish. For
                // example, with a project loaded and a build running, validate hyperlinks and find
                // stay enabled, while buttonCreateBackup turns off because isBuildPublishIdle is
                // false.
                validateHyperlinksToolStripMenuItem.Enabled = context.IsWebProjectLoaded;
                buttonPreviewShowAll.Visibility = context.IsWebProjectLoaded ?
                    DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                buttonEditAttributes.Enabled = context.IsWebProjectLoaded;
                // Most build, publish and configuration items combine three checks: idle, project
                // loaded, and the routing engine's IsCommandEnabled for the matching command. They
                // are evaluated left to right, so the engine is asked only when the first two
                // hold.
                buttonCreateBackup.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.CreateBackup);
                generatePageToolStripMenuItem.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.GenerateCurrentPage);
                findToolStripMenuItem.Enabled = context.IsWebProjectLoaded;
                buttonEditLayout.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigureLayout);
                // Edit layout splits its rules: Enabled follows idle and command state, while
                // Visibility follows the project's AllowChangingOfLayout setting, so the button
                // can be visible but greyed out during a build.
                buttonEditLayout.Visibility = context.IsWebProjectLoaded && webProject.SettingsGeneral.AllowChangingOfLayout ?
                    DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

                // The chained assignment gives the configurable-generate menu item, the generate
                // sub-menu and the generate button the same value.
                generateWebsiteConfigurableToolStripMenuItem.Enabled = buttonGenerateMenu.Enabled =
                generateWebsiteButton.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.BuildWebsiteConfigurable);
                buttonPublishMenu.Enabled =
                generateAndPublishWebsiteSimpleToolStripMenuItem3.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.BuildAndPublishWebsiteSimple);
                generateWebsiteCompleteToolStripMenuItem.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.BuildWebsiteComplete);
                generateAndPublishWebsiteCompleteToolStripMenuItem.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.BuildAndPublishWebsiteComplete);
                // Print is hidden rather than disabled when any of its conditions fails.
                buttonPrint.Visibility = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.PrintWebsite) ?
                        DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                generateAndPublishWebsiteConfigurableToolStripMenuItem.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.BuildAndPublishWebsiteConfigurable);

                // Local preview is not gated on a loaded project here, only on idle state and the
                // command's own enablement.
                openWebsitePreviewInBrowserToolStripMenuItem.Enabled = isBuildPublishIdle && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.ShowWebsiteLocalPreview);
                // Visibility and Enabled for the live-site item are computed independently: it is
                // shown only once the loaded project was ever published, while its enablement
                // comes from the routing engine alone.
                showLiveWebsiteToolStripMenuItem.Visibility = context.IsWebProjectLoaded && webProject.WasEverPublished ?
                    DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                showLiveWebsiteToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.ShowWebsiteServerPreview);

                buttonConfigureProject.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigureWebProject);
                settingsToolStripMenuItem.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.EditWebSettings);
                usermanagementToolStripMenuItem.Enabled = context.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(
                    NorvoFen.Main.CommandRouting.AppCommandTypes.ShowUserManagement);
                // Here and for the template editor and style items below, visibility copies the
                // enabled state, so items the user may not use are hidden instead of greyed.
                usermanagementToolStripMenuItem.Visibility = usermanagementToolStripMenuItem.Enabled ?
                    DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

                buttonExportBranch.Enabled = context.IsWebProjectLoaded;
                buttonWebsiteExtended.Enabled = context.IsWebProjectLoaded;
                // Equivalent to IsWebProjectLoaded && isBuildPublishIdle: false when no project is
                // loaded, otherwise the idle state.
                buttonMoveDatabase.Enabled = context.IsWebProjectLoaded ? isBuildPublishIdle : false;
                showProjectFolderToolStripMenuItem.Enabled = context.IsWebProjectLoaded;
                // Backup configuration also needs administrator rights in the state context.
                configureBackupToolStripMenuItem.Enabled = context.IsWebProjectLoaded && context.IsAdministrator;

                // Folder management also needs the FileSystem feature from the license manager.
                manageFoldersToolStripMenuItem.Enabled = context.IsWebProjectLoaded &&
                    MainHost.Current.LicenseManager.HasFeature(
                    NorvoFen.LicensingV12.FeatureTypes.FileSystem);
                // The template editor requires the host's HasZpte flag, a loaded project and
                // administrator rights.
                startTemplateEditorToolStripMenuItem.Enabled = MainHost.Current.HasZpte && context.IsWebProjectLoaded &&
                    context.IsAdministrator;
                startTemplateEditorToolStripMenuItem.Visibility = startTemplateEditorToolStripMenuItem.Enabled ?
                    DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                // Style editing needs web master rights plus either HasZpte or a manufacturer
                // installation; the host is cast to RuntimeBaseHost to read the latter flag.
                editArticleStylesToolStripMenuItem.Enabled = context.IsWebProjectLoaded && context.IsWebMaster &&
                    (MainHost.Current.HasZpte || ((NorvoFen.RuntimeBase.AppHost.RuntimeBaseHost)MainHost.Current).IsManufacturerInstallation);
                editArticleStylesToolStripMenuItem.Visibility = editArticleStylesToolStripMenuItem.Enabled ?
                    DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                editDatabaseStylesToolStripMenuItem.Enabled = context.IsWebProjectLoaded && context.IsWebMaster &&
                    (MainHost.Current.HasZpte || ((NorvoFen.RuntimeBase.AppHost.RuntimeBaseHost)MainHost.Current).IsManufacturerInstallation);
                editDatabaseStylesToolStripMenuItem.Visibility = editDatabaseStylesToolStripMenuItem.Enabled ?
                    DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                checkAndApplyTemplateModificationsToolStripMenuItem.Enabled = context.IsWebProjectLoaded;


                manageImagesToolStripMenuItem.Enabled = context.IsWebProjectLoaded;
                managefilesToolStripMenuItem.Enabled = context.IsWebProjectLoaded;
                manageFormsToolStripMenuItem.Enabled = context.IsWebProjectLoaded;
                refreshViewToolStripMenuItem.Enabled = isBuildPublishIdle && context.IsWebProjectLoaded;

                // Options has no preconditions and is re-enabled on every refresh.
                optionsToolStripMenuItem.Enabled = true;
            }
            finally {
                _isInsideUpdateUI = false;
            }
        }
        #endregion
    }
}
