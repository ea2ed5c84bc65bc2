/*
 * Main application window that acts as a command-routing target and as an idle-queue processor,
 * and declares the ribbon, tree, tab and panel controls that make up the window. Command routing
 * reaches this form in two steps: the enabled check sets an enable flag from the shared UI state,
 * the loaded project and the license, and execution runs the matching project, backup, layout or
 * print action. Both steps return WasProcessed for the commands they recognise and ContinueRouting
 * for any other, so unrecognised commands pass on to other targets. The Generic command carries a
 * string key that selects a small form-internal action, such as raising the flag that asks for all
 * page codes to be invalidated. A static link handler sends clicked links first to the
 * special-link check and only otherwise to the shell.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomLabelEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTreeFooter;
using NorvoFen.ExtendedControls.Core.Specialized.General;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BigMansStuff.LocusEffects;
using NorvoFen.RuntimeGui.MiscControls;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Central;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.General;
using NorvoFen.Main.Main.MainWindow.Operations.EditProject;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.PageContent.Articles.Common.Creation.Impls;

namespace NorvoFen.Main.Main.MainWindow.Core {
  public partial class MainForm : DevExpressXtraFormBase,
    NorvoFen.Main.CommandRouting.Core.IUICommandRoutingTarget,
    NorvoFen.Main.Main.MainWindow.IIdleQueueProcessor {

    /// <summary>
    /// Pending actions for the idle-queue processing this form implements; the list starts empty
    /// and the reference is created once per form.
    /// </summary>
    private List<IdleQueueAction> _idleQueue = new List<IdleQueueAction>();

    /// <summary>
    /// Can hold either a file or a folder, as the Zlp type covers both; it is null until assigned.
    /// </summary>
    private ZlpFileOrDirectoryInfo _fileOrFolderPathToLoadWebProjectFrom;

    /// <summary>
    /// Created with the form and readonly, so every use on this instance shares one build/publish
    /// object that is never replaced.
    /// </summary>
    readonly BuildPublishCentral _buildPublishCentral = new BuildPublishCentral();

    /// <summary>
    /// Static, so it needs no form instance. The URL falls back to the visible text when the link
    /// has no URL of its own: LinkUrl null and LinkText "x" gives "x". If both are empty nothing
    /// happens. The sender is cast to Control, so a sender of any other type throws
    /// InvalidCastException. The special-link check gets the first chance, and the shell opens the
    /// link only when that check returns false.
    /// </summary>
    static void loggingControl_GlobalLinkClickedEx(object sender, LinkClickedExEventArgs args) {
      var url = string.IsNullOrEmpty(args.LinkUrl)
        ? args.LinkText
        : args.LinkUrl;
      if (!string.IsNullOrEmpty(url)) {
        if (!FieldCreationImplHtmlAnnotation.CheckHandleSpecialLink(url, (Control)sender, args.MouseLocation)) {
          MainHost.Instance.ShellExecute(url);
        }
      }
    }

    bool _isInsideUpdateUI = false;

    bool _isRunningUpdateCheck = false;

    /// <summary>
    /// Readonly and initialised to false, so only a constructor can change it; after construction
    /// its value is fixed.
    /// </summary>
    readonly bool _componentsInitialized = false;

    bool _wantHideSplash;

    /// <summary>
    /// Set to true by the Generic command "MainWindow.setNeedInvalidateAllPageCodes" in
    /// ExecuteCommand; that branch only records the request here.
    /// </summary>
    bool _needInvalidateAllPageCodes = false;

    MainHeaderBoxPanelEnabler _pageTreeHeaderBoxPanelEnabler;

    NorvoFen.Main.Main.LeftPageSection.PageUrlLookupController _pageUrlLookup;

    bool _programUpdateCheckDidFinish = false;

    /// <summary>
    /// The args parameter is not passed on; the decision rests on the command alone and is made in
    /// the static helper.
    /// </summary>
    NorvoFen.Main.CommandRouting.Core.UICommandResultInformation NorvoFen.Main.CommandRouting.Core.IUICommandRoutingTarget.CheckCommandEnabled(
      ref bool isEnabled, NorvoFen.Main.CommandRouting.Core.UICommand command
      , NorvoFen.Main.CommandRouting.Core.UICommandArgs args) {
      return doCheckCommandEnabled(ref isEnabled, command);
    }

    /// <summary>
    /// For each recognised command this writes isEnabled and returns WasProcessed. For any other
    /// command isEnabled keeps the caller's value and ContinueRouting is returned, so a later
    /// target can decide. Every recognised rule also requires InlineEditingAllowsChanges, so while
    /// that is false all seven commands come back disabled but still processed.
    /// </summary>
    static NorvoFen.Main.CommandRouting.Core.UICommandResultInformation doCheckCommandEnabled(ref bool isEnabled, NorvoFen.Main.CommandRouting.Core.UICommand command) {
      var mainCM = NorvoFen.Main.AppHost.MainHost.Instance.CommonUIStateContext;
      // Web settings, CSS styles and project configuration all use the same rule: a loaded web
      // project, the web-master role, and inline editing allowing changes.
      if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.EditWebSettings) {
        isEnabled = mainCM.IsWebProjectLoaded && mainCM.IsWebMaster && mainCM.InlineEditingAllowsChanges;
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigureWebProjectCssStyles) {
        isEnabled = mainCM.IsWebProjectLoaded && mainCM.IsWebMaster && mainCM.InlineEditingAllowsChanges;
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigureWebProject) {
        isEnabled = mainCM.IsWebProjectLoaded && mainCM.IsWebMaster && mainCM.InlineEditingAllowsChanges;
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.CreateBackup) {
        // Backup needs the administrator role instead of the web-master role checked for the three
        // commands above.
        isEnabled = mainCM.IsWebProjectLoaded &&
          mainCM.IsAdministrator && mainCM.InlineEditingAllowsChanges;
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else {
        // The project is fetched only for the remaining three commands. In both project-dependent
        // rules below, the && chain reads SettingsGeneral only after the earlier conditions hold.
        // For example, with IsWebProjectLoaded false, user management returns false and
        // WasProcessed without touching the project settings.
        var project = NorvoFen.Main.AppHost.MainHost.Instance.Project;
        if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ShowUserManagement) {
          // Four gates must all pass: a loaded project, the Passmanager license feature, the
          // administrator role, and user management not switched off in the project settings.
          isEnabled = mainCM.IsWebProjectLoaded &&
            LicenseManager.Instance.HasFeature(FeatureTypes.Passmanager) &&
            mainCM.IsAdministrator &&
            !project.SettingsGeneral.UserManagementDisabled && mainCM.InlineEditingAllowsChanges;
          return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
        } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigureLayout) {
          // project.IsLoaded is tested before SettingsGeneral is read, and the layout must be
          // marked as changeable in the project settings.
          isEnabled = mainCM.IsWebProjectLoaded && project.IsLoaded &&
            project.SettingsGeneral.AllowChangingOfLayout && mainCM.InlineEditingAllowsChanges;
          return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
        } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.PrintWebsite) {
          // Printing does not depend on a loaded project, only on the PrintPreview license feature
          // and on inline editing allowing changes.
          isEnabled = LicenseManager.Instance.HasFeature(FeatureTypes.PrintPreview) && mainCM.InlineEditingAllowsChanges;
          return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
        }
      }
      return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.ContinueRouting;
    }

    /// <summary>
    /// Each recognised command runs its action and returns WasProcessed. Web settings and
    /// publishing create a fresh controller bound to this form for each call, while the other
    /// commands call static entry points.
    /// </summary>
    NorvoFen.Main.CommandRouting.Core.UICommandResultInformation NorvoFen.Main.CommandRouting.Core.IUICommandRoutingTarget.ExecuteCommand(NorvoFen.Main.CommandRouting.Core.UICommand command
          , NorvoFen.Main.CommandRouting.Core.UICommandArgs args) {
      if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.EditWebSettings) {
        new EditProjectController(this).EditWebSettings();
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigureWebProjectCssStyles) {
        // CSS styles and general project configuration share one call and differ only in this
        // flag: true here, false for ConfigureWebProject.
        EditProjectController.ConfigureWebProject(true);
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigureWebProject) {
        EditProjectController.ConfigureWebProject(false);
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ShowUserManagement) {
        EditProjectController.ShowUserManagement();
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.CreateBackup) {
        NorvoFen.Main.Backup.BackupUIController.CreateBackup(this);
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigurePublishing) {
        new EditProjectController(this).ConfigurePublishing();
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.ConfigureLayout) {
        // Layout configuration receives the currently loaded project from the host and null as its
        // second argument.
        LayoutEditingUIController.ConfigureLayout(MainHost.Instance.Project, null);
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.PrintWebsite) {
        NorvoFen.Main.Printing.HighLevelPrintingController.Print();
        return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
      } else if (command == NorvoFen.Main.CommandRouting.AppCommandTypes.Generic) {
        // The "what" value is cast to string, so a value of any other type throws
        // InvalidCastException. A string that matches no case falls out of the switch and ends in
        // ContinueRouting.
        var what = (string)args.Values["what"];
        switch (what) {
        case "MainWindow.setNeedInvalidateAllPageCodes":
          _needInvalidateAllPageCodes = true;
          return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
        case "MainWindow.enableDisableOneTimeElements":
          // Runs at once on this form, unlike the case above, which only raises a flag.
          this.enableDisableOneTimeElements();
          return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.WasProcessed;
        }
      }
      return NorvoFen.Main.CommandRouting.Core.UICommandResultInformation.ContinueRouting;
    }

    /// <summary>
    /// The routing target is observed through the form itself.
    /// </summary>
    System.Windows.Forms.Control NorvoFen.Main.CommandRouting.Core.IUICommandRoutingTarget.ObservableControl { get { return this; } }

    bool _insideUpdatePreviewButtonState = false;

    bool _ignoreBackupOneTime;

    /// <summary>
    /// Builds a new array on every access, in the order 1 to 4, so index 0 is buttonWireframe1.
    /// Changes to the array do not reach the fields.
    /// </summary>
    DevExpress.XtraBars.BarCheckItem[] wireframeButtons { get { return new[] { buttonWireframe1, buttonWireframe2, buttonWireframe3, buttonWireframe4 }; } }

    /// <summary>
    /// Ribbon pages, groups, buttons, popup menus, panels and the page tree of the window. Like any
    /// reference field, each holds null until assigned.
    /// </summary>
    private MyRibbonControl ribbon;
    private MyMainFormSplitContainerControl mainFormMainSplitContainer;
    private MainTabUserControl areaTabControl;
    private MainPageTreeUserControl pageTreeControl;
    private LocusEffectsProvider locusEffectsProvider;
    private System.Windows.Forms.Timer keepAliveTimer;
    private RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
    private RepositoryItemPictureEdit repositoryItemPictureEdit1;
    private RepositoryItemImageEdit repositoryItemImageEdit1;
    private RibbonPage websiteRibbonPage;
    private RibbonPage extrasRibbonPage;
    private RibbonPage supportRibbonPage;
    private BarButtonItem manageImagesToolStripMenuItem;
    private BarButtonItem managefilesToolStripMenuItem;
    private BarButtonItem helpTopicsToolStripMenuItem;
    private BarButtonItem goToTheSupportForumToolStripMenuItem;
    private BarButtonItem remoteSupportToolStripMenuItem;
    private BarButtonItem refreshViewToolStripMenuItem;
    private BarButtonItem checkForUpdatesToolStripMenuItem;
    private BarButtonItem optionsToolStripMenuItem;
    private RibbonPageGroup ribbonPageGroup5;
    private RibbonPageGroup ribbonPageGroup4;
    private RibbonPageGroup ribbonPageGroup7;
    private BarButtonItem buttonWebsites;
    private BarButtonItem findToolStripMenuItem;
    private BarButtonItem generateAndPublishWebsiteConfigurableToolStripMenuItem;
    private BarButtonItem generateAndPublishWebsiteCompleteToolStripMenuItem;
    private BarButtonItem generatePageToolStripMenuItem;
    private BarButtonItem openWebsitePreviewInBrowserToolStripMenuItem;
    private BarButtonItem showLiveWebsiteToolStripMenuItem;
    private BarButtonItem generateWebsiteConfigurableToolStripMenuItem;
    private BarButtonItem generateWebsiteCompleteToolStripMenuItem;
    private BarButtonItem validateHyperlinksToolStripMenuItem;
    private BarButtonItem configureBackupToolStripMenuItem;
    private BarButtonItem settingsToolStripMenuItem;
    private BarButtonItem usermanagementToolStripMenuItem;
    private BarButtonItem showProjectFolderToolStripMenuItem;
    private BarSubItem buttonWebsiteExtended;
    private BarButtonItem checkAndApplyTemplateModificationsToolStripMenuItem;
    private BarButtonItem editArticleStylesToolStripMenuItem;
    private BarButtonItem templateItemToolStripMenuItem;
    private BarButtonItem templateDatabaseFileToolStripMenuItem;
    private BarButtonItem userToolsToolStripMenuItem;
    private BarButtonItem infoToolStripMenuItem;
    private BarButtonItem licensingToolStripMenuItem;
    private BarButtonItem buttonCreateBackup;
    private BarButtonItem buttonEditAttributes;
    private BarButtonItem buttonConfigurePublishing;
    private BarButtonItem buttonConfigureProject;
    private MyPopupMenu popupMenu1;
    private MyPopupMenu popupMenu2;
    private MyPopupMenu popupMenu3;
    private BarButtonItem buttonEditLayout;
    private BarButtonItem generateAndPublishWebsiteSimpleToolStripMenuItem3;
    private BarButtonItem generateWebsiteButton;
    private BarButtonItem buttonRestoreBackup;
    private BarButtonItem buttonSupport;
    private BarButtonItem buttonExportBranch;
    private HeaderBoxPanel myWebsiteHeaderBoxPanel;
    private BarSubItem barSubItem2;
    private BarSubItem buttonPublishMenu;
    private BarSubItem buttonGenerateMenu;
    private MyPanelControl loadingPanel;
    private MyLabelControl myLabelControl1;
    private BarButtonItem buttonPrint;
    private RibbonPageGroup ribbonPageGroup1;
    private System.Windows.Forms.Panel clientPanel;
    private NorvoFen.ExtendedControls.Core.Specialized.MainForm.MainFormOnePixelHorizontalSeparatorTop onePixelHorizontalSeparatorTop1;
    private BarSubItem designerBarSubItem;
    private BarCheckItem buttonDeveloperMode;
    private BarButtonItem buttonShowLayoutFolder;
    private BarButtonItem buttonDeveloperDocumentation;
    private BarButtonItem buttonCopyLayoutIntoProject;
    private BarButtonItem buttonCreateNewLayout;
    private BarButtonItem buttonExportArticleGroup;
    private BarButtonItem buttonShopConfiguration;
    private RibbonPage shopRibbonPage;
    private RibbonPageGroup ribbonPageGroup2;
    private BarButtonItem buttonShopArticles;
    private BarButtonItem buttonShopDiscounts;
    private BarButtonItem buttonShopTexts;
    private BarButtonItem buttonShopDashboard;
    private BarButtonItem buttonShopLegalEntities;
    private BarButtonItem buttonShopArticleAttributes;
    private BarSubItem buttonShopExtended;
    private BarButtonItem buttonShopValidate;
    private BarButtonItem buttonShopFill;
    private BarButtonItem buttonShopExportExcel;
    private BarButtonItem buttonShopExportFull;
    private BarButtonItem buttonRecycler;
    private BarButtonItem barButtonItem1;
    private FormTopHorizontalLine formTopHorizontalLine;
    private BarSubItem buttonSnapshotsMenu;
    private BarButtonItem buttonSnapshots;
    private BarButtonItem buttonReminders;
    private BarButtonItem buttomColumnMode;
    private BarButtonItem buttonShowBuildPublishProtocol;
    private MyMainFormTreeFooterControl treeFooterPanel;
    private BarButtonItem buttonEinfuehrung;
    /// <summary>
    /// The four wireframe check items buttonWireframe1 to buttonWireframe4 are the elements that
    /// wireframeButtons returns, in that numeric order.
    /// </summary>
    private BarCheckItem buttonWireframe1;
    private RibbonPageGroup ribbonPageGroup8;
    private RibbonPageGroup ribbonPageGroup9;
    private RibbonPageGroup ribbonPageGroup3;
    private BarCheckItem buttonWireframe2;
    private BarCheckItem buttonWireframe3;
    private BarCheckItem buttonWireframe4;
    private BarButtonItem buttonInternalLists;
    private BarButtonItem buttonCheckServerRequirements;

  }
}
