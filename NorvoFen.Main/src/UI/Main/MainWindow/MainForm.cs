/*
 * Part of the main window class: it wires the ribbon, page tree, header panel and preview to the
 * application host, and keeps every ribbon item's enabled and visible state in step with the
 * current project and background work. The constructor sets the host and license informer before
 * InitializeComponent. After it, the constructor builds the MRU and user tools menu controllers,
 * registers the form with the command routing engine, and subscribes to static and idle events.
 * DoUpdateUI recomputes the ribbon state from the common UI state, the build/publish idle flag,
 * the routing engine's command checks and license features. It is guarded so it runs only once
 * controls exist and never inside itself. The settings dialogs load project settings before
 * showing, then store or reload them, and on OK may mark pages dirty and regenerate the current
 * page.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Code.ExternalEditing;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.BuildPublish.Central;
using NorvoFen.Main.UI.Main.AreaSection.General;
using NorvoFen.Main.UI.Main.AreaSection.Preview;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.Main.UI.Project.Configuration;
using NorvoFen.Main.UI.Project.PublishingSettings;
using NorvoFen.Main.UI.Project.Settings;
using NorvoFen.Main.UI.Tools;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.RuntimeGui.ExtendedWebBrowser;
using NorvoFen.LicensingV11;
using Zeta.EnterpriseLibrary.Common.IO;
using DevExpress.XtraBars;
using SolsaRel.General.UIUpdating;
using SolsaRel.Specialized.General;
using SolsaRel.Specialized.MainForm.CustomTree;

namespace NorvoFen.Main.UI.Main.MainWindow
{
    public partial class MainForm : SolsaRel.General.Base.DevExpressXtraFormBase, IExternEditNotify, IMainForm, ILicenseCheckInformer, IUICommandRoutingTarget, IMainWebEnvironmentUser
    {
        /// <summary>
        /// Creates the header panel enabler on the first call, subscribes its context-menu and
        /// default-action events and attaches it to the website header panel. Later calls only
        /// switch hover back on, so the handlers are subscribed once and never stacked by repeated
        /// enabling.
        /// </summary>
        public void SetEnableMainPageHeaderPanel()
        {
            if (_pageTreeHeaderBoxPanelEnabler == null)
            {
                _pageTreeHeaderBoxPanelEnabler = new MainHeaderBoxPanelEnabler();

                _pageTreeHeaderBoxPanelEnabler.NeedShowContextMenu += pageTreeHeaderBoxPanelEnabler_OnNeedShowContextMenu;
                _pageTreeHeaderBoxPanelEnabler.NeedDoDefaultAction += pageTreeHeaderBoxPanelEnabler_OnNeedDoDefaultAction;

                _pageTreeHeaderBoxPanelEnabler.Attach(myWebsiteHeaderBoxPanel);
            }
            else
            {
                _pageTreeHeaderBoxPanelEnabler.EnableHoverFunctionality(true);
            }
        }

        /// <summary>
        /// Only switches hover off; the enabler stays attached with its handlers, so a later
        /// SetEnableMainPageHeaderPanel reuses it. If enabling was never called the field is null
        /// and nothing happens.
        /// </summary>
        public void SetDisableMainPageHeaderPanel()
        {
            if (_pageTreeHeaderBoxPanelEnabler != null)
            {
                _pageTreeHeaderBoxPanelEnabler.EnableHoverFunctionality(false);
            }
        }

        /// <summary>
        /// Shows the page tree's project folder menu at the screen location carried in the event
        /// args. The request is ignored while no web project is loaded, so the menu never opens
        /// over an empty tree.
        /// </summary>
        private void pageTreeHeaderBoxPanelEnabler_OnNeedShowContextMenu(object sender, MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs e)
        {
            if (MainHost.Current.CommonUIStateContext.IsWebProjectLoaded)
            {
                pageTreeControl.ShowProjectFolderTreeMenu(e.ContextMenuScreenLocation);
            }
        }

        /// <summary>
        /// Same gate as the context menu: the page tree's project folder default action runs only
        /// when a web project is loaded.
        /// </summary>
        private void pageTreeHeaderBoxPanelEnabler_OnNeedDoDefaultAction(object sender, MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs e)
        {
            if (MainHost.Current.CommonUIStateContext.IsWebProjectLoaded)
            {
                pageTreeControl.DoProjectFolderDefaultAction();
            }
        }

        private const int WmActivateApp = 28;

        /// <summary>
        /// Null until SetEnableMainPageHeaderPanel first runs; SetDisableMainPageHeaderPanel checks
        /// for that null.
        /// </summary>
        private MainHeaderBoxPanelEnabler _pageTreeHeaderBoxPanelEnabler;

        /// <summary>
        /// Assigned only in the constructor outside design mode, around the Open sub-item, with
        /// mruMenu_Clicked receiving item clicks.
        /// </summary>
        private readonly MainFormMruController _mruMenu;
        /// <summary>
        /// Not readonly because createUserToolsMenu assigns it; EditWebSettings calls Initialize on
        /// it after settings are stored.
        /// </summary>
        private MainFormUserToolsController _userToolsMenu;
        /// <summary>
        /// Asks OnWheelSupportGetChildControl which child control should receive mouse wheel input.
        /// </summary>
        private readonly WheelSupport _wheelSupport;

        /// <summary>
        /// Set right after InitializeComponent, so DoUpdateUI skips any call made before the
        /// designer controls exist.
        /// </summary>
        private readonly bool _componentsInitialized;
        /// <summary>
        /// Re-entry guard for DoUpdateUI; it is cleared in a finally block, so an exception in one
        /// pass does not block every later update.
        /// </summary>
        private bool _isInsideUpdateUI;
        private ExternEditRetrieveForm _externEditRetrieveForm;
        private bool _needInvalidateAllPageCodes;
        /// <summary>
        /// Created once in the constructor, outside design mode.
        /// </summary>
        private readonly BuildPublishCentral _buildPublishCentral;
        private FileOrDirectoryInfo _fileOrFolderPathToLoad;
        private PageUrlLookupController _pageUrlLookup;

        private System.ComponentModel.IContainer components;
        private SolsaRel.Specialized.MainForm.CustomRibbon.MyMainFormRibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl clientPanel;
        private SolsaRel.Skinning.CustomSplitContainer.MyMainFormSplitContainerControl mainFormMainSplitContainer;
        private MainTabUserControl areaTabControl;
        private MainPageTreeUserControlNew pageTreeControl;
        private BigMansStuff.LocusEffects.LocusEffectsProvider locusEffectsProvider;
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
        private DevExpress.XtraBars.BarButtonItem recommendNorvoFenToolStripMenuItem;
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
        private DevExpress.XtraBars.BarButtonItem becomeAffiliateNorvoFenToolStripMenuItem;
        private DevExpress.XtraBars.BarSubItem toolsBarItem;
        private DevExpress.XtraBars.BarButtonItem userToolsToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem buttonOpenProject;
        private DevExpress.XtraBars.BarButtonItem infoToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem licensingToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem buttonCreateBackup;
        private DevExpress.XtraBars.BarButtonItem buttonEditAttributes;
        private DevExpress.XtraBars.BarButtonItem buttonConfigurePublishing;
        private DevExpress.XtraBars.BarButtonItem buttonMoveDatabase;
        private DevExpress.XtraBars.BarButtonItem buttonConfigureProject;
        private DevExpress.XtraBars.BarButtonItem buttonMakePortable;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.PopupMenu popupMenu3;
        private DevExpress.XtraBars.BarButtonItem buttonEditLayout;
        private DevExpress.XtraBars.BarButtonItem generateAndPublishWebsiteSimpleToolStripMenuItem3;
        private DevExpress.XtraBars.BarButtonItem generateWebsiteButton;
        private DevExpress.XtraBars.BarButtonItem buttonReplace;
        private DevExpress.XtraBars.BarButtonItem buttonRestoreBackup;
        private DevExpress.XtraBars.BarButtonItem buttonImportWebsite;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem buttonExportBranch;
        private SolsaRel.Specialized.MainForm.CustomRibbon.MyMainFormBarAndDockingController mainFormBarAndDockingController;
        private HeaderBoxPanel myWebsiteHeaderBoxPanel;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarSubItem buttonOpen;
        private DevExpress.XtraBars.BarButtonItem buttonBrowseOpenWebProject;
        private DevExpress.XtraBars.BarSubItem buttonPublishMenu;
        private DevExpress.XtraBars.BarSubItem buttonGenerateMenu;
        private DevExpress.XtraBars.BarSubItem buttonNew;
        private DevExpress.XtraBars.BarButtonItem buttonClearMruList;
        private DevExpress.XtraBars.BarButtonItem buttonTraining;
        private SolsaRel.Skinning.CustomPanel.MyPanelControl loadingPanel;
        private SolsaRel.Skinning.CustomLabelEdit.MyLabelControl myLabelControl1;
        private DevExpress.XtraBars.BarCheckItem buttonLiveEdit;

        /// <summary>
        /// Outside design mode, the host and license informer are set before InitializeComponent.
        /// All wiring that touches designer controls comes after InitializeComponent.
        /// </summary>
        public MainForm()
        {
            if (!DesignMode)
            {
                InternalHost = MainHost.Current;
                MainHost.Current.LicenseCheckInformer = this;
            }

            InitializeComponent();
            // From here on DoUpdateUI is allowed to touch the controls.
            _componentsInitialized = true;

            if (!DesignMode)
            {
                // The window opens on the website ribbon page, and the header panel starts with no
                // text.
                ribbon.SelectedPage = websiteRibbonPage;

                myWebsiteHeaderBoxPanel.Text = string.Empty;

                // Replaces the placeholder in the designer title with the configured application
                // title. For example, "{ApplicationTitle} - Editor" becomes the real title
                // followed by " - Editor". The result is then passed through
                // MainHost.CheckAppendOemName.
                Text = Text.Replace("{ApplicationTitle}", RuntimeBaseConfiguration.ApplicationTitle);
                Text = MainHost.CheckAppendOemName(Text);


                _mruMenu = new MainFormMruController(buttonOpen, mruMenu_Clicked, 1, 1);

                createUserToolsMenu();
                // Registers this form with the routing engine so commands it routes can reach the
                // form as an IUICommandRoutingTarget.
                UICommandRoutingEngine.Current.AddTarget(this);

                _buildPublishCentral = new BuildPublishCentral();

                // Both subscriptions are to static events, so the handlers receive link clicks and
                // app commands raised by any instance of those control types, not only those on
                // this form.
                LoggingRichEditControl.GlobalLinkClickedEx += loggingControl_GlobalLinkClickedEx;

                ExtendedWebBrowserControl.StaticAppCommand += extendedWebBrowserControl_StaticAppCommand;


                // Application.Idle fires each time the message loop runs out of messages, so
                // application_Idle runs repeatedly during the form's life.
                Application.Idle += application_Idle;

                pageTreeControl.SetEnableMainPageTree();

                // Wheel input is redirected through OnWheelSupportGetChildControl, which supplies
                // the preview browser.
                _wheelSupport = new WheelSupport(this);
                _wheelSupport.OnGetChildControl += OnWheelSupportGetChildControl;
            }
        }

        /// <summary>
        /// Returns the preview's web browser as the wheel target only when the preview control
        /// exists and is visible. In every other case it returns null, so no browser is offered
        /// while another tab is showing.
        /// </summary>
        private Control OnWheelSupportGetChildControl(Control control)
        {
            PreviewInlineEditingUserControl c = this.AreaTabControl.PreviewControl;

            if (c == null || !c.Visible)
            {
                return null;
            }

            var browserControl = c.WebBrowser;

            return browserControl;
        }

        /// <summary>
        /// Hands the Tools sub-item and its user tools entry to the controller, with
        /// userToolsMenu_Clicked as the click callback.
        /// </summary>
        private void createUserToolsMenu()
        {
            _userToolsMenu = new MainFormUserToolsController(this, toolsBarItem, userToolsToolStripMenuItem, userToolsMenu_Clicked);
        }

        /// <summary>
        /// True only when the build/publish controller exists and reports idle. A null controller
        /// counts as busy, so every item gated on this flag stays disabled until the controller is
        /// available.
        /// </summary>
        public bool IsBackgroundRenderingPublishingIdle
        {
            get { return BuildPublishUIController != null && BuildPublishUIController.IsIdle; }
        }

        /// <summary>
        /// Runs only after InitializeComponent and only outside design mode. It also skips the pass
        /// while disposing, once disposed, while the host is exiting, and when called from inside
        /// itself. UuiController.ShouldProcess then decides whether this particular request is
        /// handled.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (_componentsInitialized && !_isInsideUpdateUI && !Disposing && !IsDisposed && !DesignMode && !MainHost.Current.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    _isInsideUpdateUI = true;
                    try
                    {
                        // The base form and the page tree update first; the ribbon items are
                        // computed after them.
                        base.DoUpdateUI(information);

                        PageTreeControl.DoUpdateUI(information);

                        // Read once so every item in this pass sees the same idle value, even if
                        // background work finishes midway.
                        bool isBackgroundRenderingPublishingIdle = IsBackgroundRenderingPublishingIdle;

                        var state = MainHost.Current.CommonUIStateContext;

                        PreviewInlineEditingSwitchingController.UpdateInlineEditingButtonUI(true, buttonLiveEdit);

                        // Set after the switching controller updates the button, so with no
                        // project loaded Live Edit is hidden whatever that controller decided.
                        buttonLiveEdit.Visibility = state.IsWebProjectLoaded ? BarItemVisibility.Always : BarItemVisibility.Never;

                        // Open and New share one value and depend only on the idle flag, not on a
                        // loaded project, so a project can be opened or created when none is
                        // loaded.
                        buttonOpen.Enabled =
                        buttonNew.Enabled = isBackgroundRenderingPublishingIdle;

                        // Items gated on the routing engine combine its IsCommandEnabled answer
                        // with the local flags; any false disables the item.
                        buttonImportWebsite.Enabled = isBackgroundRenderingPublishingIdle && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ImportWebsite);

                        buttonConfigurePublishing.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded;

                        validateHyperlinksToolStripMenuItem.Enabled = state.IsWebProjectLoaded;

                        buttonEditAttributes.Enabled = state.IsWebProjectLoaded;

                        buttonCreateBackup.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.CreateBackup);

                        toolsBarItem.Enabled = state.IsWebProjectLoaded;

                        generatePageToolStripMenuItem.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.GenerateCurrentPage);

                        findToolStripMenuItem.Enabled = state.IsWebProjectLoaded;

                        // Replace is enabled only if it is already visible; its visibility is not
                        // set in this method, so a hidden Replace button also stays disabled.
                        buttonReplace.Enabled = buttonReplace.Visibility == DevExpress.XtraBars.BarItemVisibility.Always && isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded;

                        buttonEditLayout.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ConfigureLayout);
                        // Layout editing is shown only when a project is loaded, it allows layout
                        // changes and its layout folder name is not empty. The && short-circuit
                        // means WebProject is read only after IsWebProjectLoaded is true.
                        buttonEditLayout.Visibility = (state.IsWebProjectLoaded && MainHost.Current.WebProject.SettingsGeneral.AllowChangingOfLayout && !string.IsNullOrEmpty(MainHost.Current.WebProject.SettingsLayout.LayoutFolderName)) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

                        // The Generate menu, the Generate button and configurable generation share
                        // one value, driven by the BuildWebsiteConfigurable command.
                        generateWebsiteConfigurableToolStripMenuItem.Enabled =
                        buttonGenerateMenu.Enabled =
                        generateWebsiteButton.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.BuildWebsiteConfigurable) && state.IsWebProjectLoaded;

                        // The whole Publish menu follows the simple build-and-publish command, so
                        // it is disabled whenever that command is.
                        buttonPublishMenu.Enabled = 
                        generateAndPublishWebsiteSimpleToolStripMenuItem3.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.BuildAndPublishWebsiteSimple);

                        generateWebsiteCompleteToolStripMenuItem.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.BuildWebsiteComplete);
                        generateAndPublishWebsiteCompleteToolStripMenuItem.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.BuildAndPublishWebsiteComplete);
                        generateAndPublishWebsiteConfigurableToolStripMenuItem.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.BuildAndPublishWebsiteConfigurable);
                        openWebsitePreviewInBrowserToolStripMenuItem.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowWebsiteLocalPreview);
                        // Live website is shown only for a loaded project that was published at
                        // least once. Its enabled state comes from the routing engine alone,
                        // without the idle check.
                        showLiveWebsiteToolStripMenuItem.Visibility = state.IsWebProjectLoaded && MainHost.Current.WebProject.WasEverPublished ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                        showLiveWebsiteToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowWebsiteServerPreview);

                        buttonConfigureProject.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ConfigureWebProject);
                        settingsToolStripMenuItem.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.EditWebSettings);

                        // User management is hidden whenever it is disabled. The template editor
                        // and both style editors below use the same rule, with visibility
                        // following the enabled state.
                        usermanagementToolStripMenuItem.Enabled = state.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowUserManagement);
                        usermanagementToolStripMenuItem.Visibility = usermanagementToolStripMenuItem.Enabled ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

                        buttonExportBranch.Enabled = state.IsWebProjectLoaded;

                        buttonWebsiteExtended.Enabled = state.IsWebProjectLoaded;
                        buttonMoveDatabase.Enabled = state.IsWebProjectLoaded && isBackgroundRenderingPublishingIdle;
                        showProjectFolderToolStripMenuItem.Enabled = state.IsWebProjectLoaded;
                        // Backup configuration additionally requires the administrator flag.
                        configureBackupToolStripMenuItem.Enabled = state.IsWebProjectLoaded && state.IsAdministrator;

                        // Folder management also needs the FolderConfiguration license feature.
                        manageFoldersToolStripMenuItem.Enabled = 
                            state.IsWebProjectLoaded && 
                            MainHost.Current.LicenseManager.HasFeature(FeatureTypes.FolderConfiguration);

                        // The template editor needs HasZpte, a loaded project and the
                        // administrator flag; if any one is false the item is disabled and hidden.
                        startTemplateEditorToolStripMenuItem.Enabled = 
                            MainHost.Current.HasZpte && 
                            state.IsWebProjectLoaded && 
                            state.IsAdministrator;

                            startTemplateEditorToolStripMenuItem.Visibility = startTemplateEditorToolStripMenuItem.Enabled ? 
                                                                            DevExpress.XtraBars.BarItemVisibility.Always :
                                                                            DevExpress.XtraBars.BarItemVisibility.Never;


                        // Article styles need a loaded project and the web master flag, plus
                        // either HasZpte or the EditArticleFormats feature. For example, a web
                        // master without HasZpte but with that feature still gets the item enabled
                        // and visible.
                        editArticleStylesToolStripMenuItem.Enabled = 
                            state.IsWebProjectLoaded && 
                            state.IsWebMaster && 
                            (MainHost.Current.HasZpte ||
                            MainHost.Current.LicenseManager.HasFeature(FeatureTypes.EditArticleFormats));

                            editArticleStylesToolStripMenuItem.Visibility = editArticleStylesToolStripMenuItem.Enabled ? 
                                                                            DevExpress.XtraBars.BarItemVisibility.Always :
                                                                            DevExpress.XtraBars.BarItemVisibility.Never;


                        // Database styles need the EditDatabaseData feature; unlike article
                        // styles, HasZpte alone does not enable them.
                        editDatabaseStylesToolStripMenuItem.Enabled = 
                            state.IsWebProjectLoaded && 
                            state.IsWebMaster &&
                            MainHost.Current.LicenseManager.HasFeature(FeatureTypes.EditDatabaseData);

                            editDatabaseStylesToolStripMenuItem.Visibility = editDatabaseStylesToolStripMenuItem.Enabled ? 
                                                                            DevExpress.XtraBars.BarItemVisibility.Always :
                                                                            DevExpress.XtraBars.BarItemVisibility.Never;

                        
                        checkAndApplyTemplateModificationsToolStripMenuItem.Enabled = state.IsWebProjectLoaded;

                        manageImagesToolStripMenuItem.Enabled = state.IsWebProjectLoaded;
                        managefilesToolStripMenuItem.Enabled = state.IsWebProjectLoaded;
                        manageFormsToolStripMenuItem.Enabled = state.IsWebProjectLoaded;

                        refreshViewToolStripMenuItem.Enabled = isBackgroundRenderingPublishingIdle && state.IsWebProjectLoaded;
                        // Options stays enabled in every state, even with no project loaded.
                        optionsToolStripMenuItem.Enabled = true;
                    }
                    finally
                    {
                        _isInsideUpdateUI = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the general settings before showing the dialog. On OK it stores the general,
        /// output and layout settings and refreshes the UI. It then rebuilds the user tools menu
        /// and refreshes again. On cancel it reloads the general settings, replacing any in-memory
        /// values with the stored ones.
        /// </summary>
        public void EditWebSettings()
        {
            MainHost.Current.WebProject.SettingsGeneral.Load();

            using (EditWebSettingsForm dlg = new EditWebSettingsForm())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    MainHost.Current.WebProject.SettingsGeneral.Store();
                    MainHost.Current.WebProject.SettingsOutput.Store();
                    MainHost.Current.WebProject.SettingsLayout.Store();

                    // The UI is refreshed both before and after the user tools menu is
                    // re-initialized.
                    PerformUpdateUI();

                    _userToolsMenu.Initialize();

                    PerformUpdateUI();

                    // All pages are marked dirty, but only the current page is regenerated right
                    // away through the routing engine.
                    if (dlg.NeedsRebuild)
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

            // Runs after both OK and cancel, so the routing engine always re-evaluates command
            // state once the dialog closes.
            UICommandRoutingEngine.Current.NotifyStateDirty();
        }

        /// <summary>
        /// Uses the same load, show and reload-on-cancel pattern as EditWebSettings. On OK nothing
        /// is stored here and the UI is not refreshed; only a needed rebuild marks all pages dirty
        /// and regenerates the current page.
        /// </summary>
        private void ConfigureWebProject()
        {
            MainHost.Current.WebProject.SettingsGeneral.Load();

            using (ConfigureWebProjectForm dlg = new ConfigureWebProjectForm())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    if (dlg.NeedsRebuild)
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
        /// Shows the publishing wizard and refreshes the UI only when it closes with OK. Unlike the
        /// other dialogs, it loads no settings here and sends no state notification to the routing
        /// engine.
        /// </summary>
        private void configurePublishing()
        {
            using (var form = new ConfigurePublishingSkinnedWizardForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    PerformUpdateUI();
                }
            }
        }
    }
}
