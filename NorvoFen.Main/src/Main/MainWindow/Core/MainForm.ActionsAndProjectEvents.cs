/*
 * Adds the main form's menu and ribbon click handlers, which mostly hand off to the controllers
 * that own each feature, along with the handlers for the web project's Loaded, Closing and Closed
 * events. After a project loads, its handler fills the page tree, sets the window title, starts
 * the keep-alive timer and checks write locks. Closing and Closed undo this: they release locks,
 * clear the main controls, stop the timer and, during a restart, close the form. The file also
 * picks the project to open at startup, shows a deferred notice after an import, and guards form
 * closing while a build or publish is still running.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.ExtendedControls.Core.Specialized.NotifyBar;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Backup;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.Layout.DeveloperMode;
using NorvoFen.Main.Layout.DeveloperMode.Helper;
using NorvoFen.Main.Layout.LayoutDesigner.Main.FormControllers;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.FirstStartIntroduction;
using NorvoFen.Main.Main.MainWindow.Operations.EditProject;
using NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlScriptCommunication.OnPageEditing;
using NorvoFen.Main.PageContent.Articles.Grouping;
using NorvoFen.Main.PageContent.Articles.Styles.Overview;
using NorvoFen.Main.Project.Creation;
using NorvoFen.Main.Project.Import;
using NorvoFen.Main.Project.PublishingSettings;
using NorvoFen.Main.Project.Settings.InternalLists;
using NorvoFen.Main.Project.TimePlanning;
using NorvoFen.Main.Recycler;
using NorvoFen.Main.Shop;
using NorvoFen.Main.Snapshots;
using NorvoFen.Main.Tools;
using NorvoFen.Main.Tools.Idle;
using NorvoFen.RuntimeApp.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Preview;
using NorvoFen.RuntimeBusinessLogic.Publishing.Requirements;
using NorvoFen.RuntimeBusinessLogic.Upgrading.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.Progress;
using DialogResult = System.Windows.Forms.DialogResult;
using FormClosingEventArgs = System.Windows.Forms.FormClosingEventArgs;
using Keys = System.Windows.Forms.Keys;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxDefaultButton = System.Windows.Forms.MessageBoxDefaultButton;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace NorvoFen.Main.Main.MainWindow.Core
{
  /// <summary>
  /// The main form.
  /// </summary>
  public partial class MainForm : DevExpressXtraFormBase, IUICommandRoutingTarget, IIdleQueueProcessor
  {
    #region [Methods - Action - Misc]

    private void usermanagementToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditProjectController.ShowUserManagement();
    }

    private void buttonWebsites_ItemClick(object sender, ItemClickEventArgs e)
    {
      showWebsiteNewOrLoadDialog(false);
    }

    /// <summary>
    /// Runs the create-or-load wizard while UICommandRoutingIdlePauser is alive, because the using
    /// block holds it for the whole modal dialog. The wizard gets LoadProject as a callback, and
    /// directlyOpen is passed straight through to it.
    /// </summary>
    private void showWebsiteNewOrLoadDialog(bool directlyOpen)
    {
      using (new UICommandRoutingIdlePauser())
      using (var form = new CreateNewWebsiteWizardForm3())
      {
        form.Initialize(LoadProject, false, directlyOpen);
        // Cleared before the dialog opens, so a cancelled wizard leaves no import notice pending
        // for checkNotifyImported.
        WantNotifyImport = false;

        if (form.ShowDialog(this) == DialogResult.OK)
        {
          WantNotifyImport = form.WasImport;
          // The current project is unloaded before the chosen path is loaded, so the two projects
          // are never open together.
          unloadProject();
          LoadProject(this, form.ProjectFileOrFolderPath, null);

          // On first start only, a startup setting of LoadProjectFromLocalFile is changed to
          // AskForSelectProject. Any other setting is left as it is.
          if (SeoReleatedStatistics.Instance.IsFirstStart
            && MainHost.Instance.RuntimeBaseConfiguration.StartupBehaviour == StartupBehaviour.LoadProjectFromLocalFile)
          {
            MainHost.Instance.RuntimeBaseConfiguration.StartupBehaviour = StartupBehaviour.AskForSelectProject;
          }
        }
      }
    }

    /// <summary>
    /// Licensing.
    /// </summary>
    private void licensingToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      LicensingController.ShowLicenseDialog(false, null, false);
    }

    private void buttonDeveloperMode_ItemClick(object sender, ItemClickEventArgs e)
    {
      MainFormDeveloperModeHelper.Switch();
    }


    /// <summary>
    /// Runs each time the designer submenu fetches its items, so the developer-mode check mark and
    /// the copy button always show the current state instead of a cached one.
    /// </summary>
    private void designerBarSubItem_GetItemData(object sender, EventArgs e)
    {
      buttonDeveloperMode.Checked = DeveloperModeSwitchController.IsDeveloperModeActive;


      // Darf nur Kopieren anzeigen, lokalen Pfad bereitgestellt ist
      WebProject webProject = MainHost.Instance.Project;
      var layout = webProject.GetLayout(false);
      bool showCopyUI = LayoutDesignerLayoutAndVariantSelectController.CanCopyLayoutLocally(layout, webProject);
      buttonCopyLayoutIntoProject.SetVisible(showCopyUI);

      // Tag stores the caption's original format template the first time the submenu opens. Later
      // openings then format from that template, not from an already filled caption. For example,
      // a caption "Copy {0}" with layout "Alpha" becomes "Copy Alpha", while Tag keeps "Copy {0}"
      // for the next layout.
      if (showCopyUI)
      {
        // Dynamischen Caption-String laden
        string tagMsg = (string)(buttonCopyLayoutIntoProject.Tag = buttonCopyLayoutIntoProject.Tag ?? buttonCopyLayoutIntoProject.Caption);
        buttonCopyLayoutIntoProject.Caption = String.Format(tagMsg, layout.Name);
      }
    }

    private void buttonShowLayoutFolder_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Opens the current layout's base folder through the shell, in the same way as opening a
      // file from the desktop.
      ZlpDirectoryInfo baseFolderPath = MainHost.Instance.Project.GetLayout(false).BaseFolderPath;
      MainHost.Instance.ShellExecute(baseFolderPath.FullName);
    }

    private void buttonDeveloperDocumentation_ItemClick(object sender, ItemClickEventArgs e)
    {
      MainHost.Instance.ExecuteOnlineCommand("devdoc", null);
    }

    private void buttonCopyLayoutIntoProject_ItemClick(object sender, ItemClickEventArgs e)
    {
      LayoutToLocalProjectCopyUIController.CopyLayoutToProject(this, MainHost.Instance.Project);
    }

    private void buttonCreateNewLayout_ItemClick(object sender, ItemClickEventArgs e)
    {
      HighLevelLayoutCreationController.CreateNewLayout();
    }

    private void buttonExportArticleGroup_ItemClick(object sender, ItemClickEventArgs e)
    {
      ArticleGroupExportController.Export(this, PageTreeControl.TreeView.SelectedPageID);
      // The UI is refreshed after the export so command states match the page tree again.
      PerformUpdateUI(null);
    }

    #endregion

    #region [Methods - Action - Shoping]

    private void buttonShopArticles_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ShowShopArticles(null, true);
    }

    private void buttonShopDiscounts_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ShowShopDiscounts();
    }

    private void buttonShopConfiguration_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ShowShopConfiguration();
    }

    private void buttonShopTexts_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ShowShopTexts();
    }

    private void buttonShopDashboard_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ShowDashboard();
    }

    private void buttonShopLegalEntities_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ShowLegalEntities();
    }

    private void buttonShopArticleAttributes_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ShowArticleAttributeSets();
    }

    private void buttonShopValidate_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ValidateShop();
    }

    private void buttonShopFill_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ActivateShop(true);
    }

    private void buttonShopExportExcel_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ExportExcelData();
    }

    private void buttonShopExportFull_ItemClick(object sender, ItemClickEventArgs e)
    {
      EditShopController.ExportFullLocalShop();
    }

    #endregion

    #region [Methods - Action - Main - Page Tree / Main Page]

    private void buttonRecycler_ItemClick(object sender, ItemClickEventArgs e)
    {
      RecyclerUIController.ShowMainRecycler(this);
    }
    private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
    {
      var control = AreaTabControl.PreviewControl;
      // The null-conditional check means a missing preview control does nothing. Dev tools also
      // open only when the control is visible and reports that it can show them.
      if (control?.Visible == true && control.CanExecuteShowDevTools)
        control.ShowDevTools();
    }

    private void pageTreeHeaderBoxPanelEnabler_OnNeedShowContextMenu(object sender, MainHeaderBoxPanelEnablerNeedShowContextMenuEventArgs e)
    {
      // Header panel clicks are ignored while no web project is loaded, so the tree is never asked
      // to act without a project.
      if (MainHost.Instance.CommonUIStateContext.IsWebProjectLoaded)
        pageTreeControl.ShowMenuForHeaderPanel(e.ContextMenuScreenLocation);
    }
    /// <summary>
    /// Has the same guard as the context menu handler above; the default action runs only with a
    /// loaded project.
    /// </summary>
    private void pageTreeHeaderBoxPanelEnabler_OnNeedDoDefaultAction(object sender, MainHeaderBoxPanelEnablerNeedDoDefaultActionEventArgs e)
    {
      if (MainHost.Instance.CommonUIStateContext.IsWebProjectLoaded)
        pageTreeControl.DoDefaultActionForHeaderPanel();
    }
    #endregion

    #region [Methods - Action - Main - Parts]

    private void buttonSnapshots_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The snapshot dialog calls back with the chosen path. A full website build is queued only
      // when the load succeeds and the rebuild option was chosen, so a failed load never starts a
      // build.
      SnapshotUIController.ShowSnapshots(this, delegate(ZlpFileOrDirectoryInfo filePath, bool wantRebuild)
        {
          bool success = LoadProject(this, filePath, null);

          if (success && wantRebuild)
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
        });
    }

    private void buttonReminders_ItemClick(object sender, ItemClickEventArgs e)
    {
      TimePlanningUIController.ShowAll(this);
    }

    private void buttomColumnMode_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The caption follows the mode that the area tab control returns: 0 sets one caption and
      // every other value sets the other one.
      int mode = AreaTabControl.SwitchBetweenInlineEditingAndListColumnView();

      switch (mode)
      {
        case 0:
          buttomColumnMode.Caption = "Spaltenansicht";
          break;

        default:
          buttomColumnMode.Caption = "Vorschauansicht";
          break;
      }
    }

    private void treeFooterPanel_AddButtonClick(object sender, EventArgs e)
    {
      pageTreeControl.AddNewPageToRoot();
    }

    #endregion

    #region [Methods - Action - Main - Other]

    private void buttonEinfuehrung_ItemClick(object sender, ItemClickEventArgs e)
    {
      FirstStartIntroductionHelper.DoShowDialog();
    }

    private void buttonWireframe_ItemClick(object sender, ItemClickEventArgs e)
    {
      // A new controller is created for each click. The button state is updated after the toggle
      // so it shows the new preview visibility.
      new EditProjectController(this).TogglePreviewVisibility();
      updatePreviewButtonState();
    }

    #region [Methods - Action - Optionen]

    private void buttonInternalLists_ItemClick(object sender, ItemClickEventArgs e)
    {
      // The dialog is modal and is disposed when it closes, so it never outlives the click.
      using (var form = new InternalListsAndQueuesForm())
      {
        form.ShowDialog(this);
      }
    }

    private void buttonPublishMenu_GetItemData(object sender, EventArgs e
      )
    {
      bool showDebugPublishers;
      // ModifierKeys is compared as a whole value. Shift alone or Control alone shows the debug
      // publisher item. Shift+Control together equals Keys.Shift | Keys.Control, which matches
      // neither case, so the item stays hidden.
      switch (System.Windows.Forms.Control.ModifierKeys)
      {
        case Keys.Shift:
        case Keys.Control:
          showDebugPublishers = true;
          break;
        default:
          showDebugPublishers = false;
          break;
      }
      generateAndPublishWebsiteConfigurableToolStripMenuItem.SetVisible(showDebugPublishers);

      WebProject webProject = MainHost.Instance.Project;
      // The server check button is both disabled and hidden when no publishing server is set up
      // yet or it cannot check requirements.
      bool can = webProject.SettingsPublishing.PublishingServer?.CanCheckServerRequirements() == true;
      buttonCheckServerRequirements.Enabled = can;
      buttonCheckServerRequirements.SetVisible(can);
    }

    private void buttonCheckServerRequirements_ItemClick(object sender, ItemClickEventArgs e)
    {
      // items is captured by both delegates. The worker fills it on the background thread, and the
      // completion handler reads it afterwards. If the check is cancelled, the
      // OperationCanceledException is swallowed and items is still null when HandleResult receives
      // it.
      WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[] items = null;

      var x = new BackgroundWorkerLongProgressGuiParameters
      {
        OwnerForm = MainHost.GetIntelligentActiveForm(),
        Worker = delegate
                 {
                   try
                   {
                     items = HighLevelWebServerCapabilitiesTester.CheckCapabilities(MainHost.Instance.Project, this);
                   }
                   catch (OperationCanceledException) { }
                 },
        RunWorkerCompleted = delegate
                             {
                               HighLevelWebServerCapabilitiesTester.HandleResult(items, this);
                             },
        Text = "Prüfe Serveranforderungen.",
        CancellationMode = ProgressCancellationMode.BothWithCompleteAbort,
      };

      // The using block is empty, so whatever BackgroundWorkerLongProgressGui does with these
      // parameters happens in its constructor or its Dispose.
      using (new BackgroundWorkerLongProgressGui(x)) { }
    }

    #endregion

    #endregion

    #region [Methods - Project - Event Handlers]

    /// <summary>
    /// Used by the wizard flow before a new project is loaded, so that the old project is closed
    /// first.
    /// </summary>
    private void unloadProject()
    {
      CloseWebProject(false, true);
    }

    /// <summary>
    /// highLevelCheckDownloadLayout runs on the calling thread. Everything else runs through
    /// SyncOrAsyncInvoke, because it touches controls and the form title.
    /// </summary>
    private void webProject_Loaded(object sender, EventArgs e)
    {
      highLevelCheckDownloadLayout();

      this.SyncOrAsyncInvoke(
        AsyncMode.SyncThenAsync,
        delegate
        {
          try
          {
            WebProject webProject = (WebProject)sender;
            // A failure here jumps to the catch below, which closes the project again instead of
            // leaving it half-initialized.
            webProject.CheckThrowHasDataQuerier();

            // The URL lookup is rebuilt from the host's internal and external preview base URLs,
            // so links match the newly loaded project.
            PageUrlLookup.InitializeAndRefill(webProject, ((IPreviewOutputWebServerEnvironment)MainHost.Instance).InternalPreviewBaseFullAbsoluteUrl, ((IPreviewOutputWebServerEnvironment)MainHost.Instance).ExternalPreviewBaseFullAbsoluteUrl);

            // The title becomes the project title, an en dash, then the application title with its
            // edition, e.g. "My Site – " followed by that application title.
            Text = webProject.SettingsGeneral.Title + " – " + appendEdition(RuntimeBaseConfiguration.ApplicationTitle);

            // When _needInvalidateAllPageCodes is set, every page is marked dirty with a forced
            // rebuild, so none keeps generated output from before the load.
            if (_needInvalidateAllPageCodes)
            {
              webProject.DependencyManager.SetAllPagesDirty("Web-Projekt wurde geladen und alle Seiten sollen erzwungen neu erstellt werden.", PageSetDirtyMode.DirtyAndForceRebuildAlways);
            }

            UICommandRoutingEngine.Current.NotifyStateDirty();

            pageTreeControl.SetHeader(myWebsiteHeaderBoxPanel);
            pageTreeControl.TreeView.Fill(myWebsiteHeaderBoxPanel);
            UICommandRoutingEngine.Current.SetCurrentFocusedControl(pageTreeControl);

            // The timer starts if keep-alives, cloud mode or project locking is active.
            // IsKeepAliveActive is switched on only in the keep-alive case. The interval is
            // converted to whole milliseconds, e.g. an interval of 30 seconds gives 30000.
            if (webProject.KeepAliveManager.WantUseKeepAlives
                || webProject.CloudManager.IsCloudMode
                || webProject.ProjectLockManager.IsProjectLockMode)
            {
              if (webProject.KeepAliveManager.WantUseKeepAlives)
              {
                webProject.KeepAliveManager.IsKeepAliveActive = true;
              }

              keepAliveTimer.Interval = (int)webProject.KeepAliveManager.KeepAliveInterval.TotalMilliseconds;
              keepAliveTimer.Start();
            }

            // Both write locks are checked after the timer has been set up. This covers cloud mode
            // and project-lock mode alike.
            webProject.CloudManager.CheckWriteLock();
            webProject.ProjectLockManager.CheckWriteLock();

            pageTreeControl.NotifyPageChanged();
            SetEnableMainPageHeaderPanel();

            webProject.WidgetSelectionCacheManager.Refill(false);

            MainFormDeveloperModeHelper.CheckShowHide();

            ArticleStylesForm.RefreshIfOpen();

            MainRecyclerController.CleanupOldEntries(webProject);

            TimePlanningController.EnsureCorrectlySetUp(webProject, null);

            new OnPageEditingScriptCommunicatonImplementation(null, null).EnsureWebFonts();

            PerformUpdateUI(null);
          }
          catch (Exception ex)
          {
            // After logging, the loading panel is hidden and the project is closed, but only if it
            // is loaded and has a data querier. The rethrow then passes the failure on to the
            // caller.
            LogCentral.Current.Error(ex, "Caught exception after loading web project. Closing again.");

            this.SyncOrAsyncInvoke(
              AsyncMode.SyncThenAsync,
              AreaTabControl.PreviewControl.HideLoadingPanel);

            WebProject webProject = (WebProject)sender;
            if (webProject.IsLoaded && webProject.HasDataQuerier)
            {
              webProject.Close(WaitFinishedInfo.All, false);
            }

            throw;
          }
        });
    }

    /// <summary>
    /// Runs before the project closes: developer mode is shut down, the project's own locks are
    /// released, the main controls are cleared and the URL lookup is uninitialized.
    /// </summary>
    private void webProject_Closing(object sender, EventArgs e)
    {
      WebProject webProject = (WebProject)sender;

      DeveloperModeMainManager.Instance.Shutdown(true, webProject);
      MainFormDeveloperModeHelper.HideDeveloperModeNotifyBar();

      // Sperre am Projekt selber freigeben.
      webProject.CloudManager.ReleaseOwnLock();
      webProject.ProjectLockManager.ReleaseOwnLock();

      this.SyncOrAsyncInvoke(
        AsyncMode.SyncThenAsync,
        clearMainControls);

      PageUrlLookup.Uninitialize();
    }

    /// <summary>
    /// The keep-alive timer is stopped first so it can't fire for a closed project. The title is
    /// then reset to the application title without a project name.
    /// </summary>
    private void webProject_Closed(object sender, EventArgs e)
    {
      keepAliveTimer.Stop();

      this.SyncOrAsyncInvoke(
        AsyncMode.SyncThenAsync,
        delegate
        {
          AreaTabControl.PreviewControl.HideLoadingPanel();

          Text = appendEdition(RuntimeBaseConfiguration.ApplicationTitle);

          SetDisableMainPageHeaderPanel();
        });

      // For a restart, ForcedApplicationExit is set before Close, so the closing logic knows this
      // exit is forced. The new instance is started by MainHost.Restart's Application.Restart,
      // whose exit closed this project.
      if (MainHost.Instance.IsRestarting)
      {
        MainHost.Instance.ForcedApplicationExit = true;
        Close();
      }
    }

    /// <summary>
    /// With handleCommandLine set, only the command line is processed, and commandLineProcessed is
    /// subscribed to first. Otherwise a backup check and a script registration check run.
    /// </summary>
    private void ManualNotifyAfterWebProjectLoad(bool handleCommandLine)
    {
      if (handleCommandLine)
      {
        CommandLineProcessor processor = new CommandLineProcessor(this);
        processor.CommandLineProcessed += commandLineProcessor_CommandLineProcessed;
        processor.ProcessCommandLine();
      }
      else
      {
        // _ignoreBackupOneTime skips exactly one backup check. It is reset afterwards whether or
        // not the check ran.
        if (!_ignoreBackupOneTime)
        {
          HighLevelBackupController backupController = new HighLevelBackupController(MainHost.Instance, MainHost.Instance, this, MainHost.Instance.Project);
          backupController.CheckCreateBackup();
        }

        _ignoreBackupOneTime = false;
        ScriptRegistrationErrorController.HighLevelCheckAndRepairBrokenVBScriptRegistration();
      }
    }

    #endregion

    #region [Properties]

    // ReSharper disable once InconsistentNaming
    public BuildPublishUIController BuildPublishUIController { get; private set; }

    /// <summary>
    /// The value is persisted through PersistanceHelper under the key "HasEverLoadedAProject", so
    /// it survives restarts.
    /// </summary>
    private static bool hasEverLoadedAProject
    {
      get => PersistanceHelper.RestoreValue("HasEverLoadedAProject").ToBoolean();
      set => PersistanceHelper.SaveValue("HasEverLoadedAProject", value);
    }

    /// <summary>
    /// Created lazily on first access and then reused. It is backed by the shared thread pool
    /// manager.
    /// </summary>
    public PageUrlLookupController PageUrlLookup => _pageUrlLookup ?? (_pageUrlLookup = new PageUrlLookupController(ThreadPoolManager.Instance));

    private bool WantNotifyImport { get; set; }

    #endregion

    #region [Private methods]

    /// <summary>
    /// Candidate paths are tried in order: first the path stored in
    /// _fileOrFolderPathToLoadWebProjectFrom, then the command-line path, and each must exist to be
    /// used. The return value reports whether one of these paths was found.
    /// </summary>
    private bool showAndHandleStartup()
    {
      ZlpFileOrDirectoryInfo projectToLoad;
      bool wantProjectJustBecauseWeHaveAPathInCommandLine;

      if (_fileOrFolderPathToLoadWebProjectFrom != null
        && new ZlpFileOrDirectoryInfo(_fileOrFolderPathToLoadWebProjectFrom).Exists)
      {
        // The stored path is normalized with NormalizeWebProjectPath before it is opened, just as
        // the command-line path is in the next branch.
        projectToLoad = new ZlpFileOrDirectoryInfo(_fileOrFolderPathToLoadWebProjectFrom.NormalizeWebProjectPath());
        wantProjectJustBecauseWeHaveAPathInCommandLine = true;
      }
      // Von Kommandozeile aus gestartet:
      else if (ProducerCommandLineInfo.Current.WebFileOrFolderPath.Exists)
      {
        projectToLoad = new ZlpFileOrDirectoryInfo(new ZlpFileOrDirectoryInfo(ProducerCommandLineInfo.Current.WebFileOrFolderPath).NormalizeWebProjectPath());
        wantProjectJustBecauseWeHaveAPathInCommandLine = true;
      }
      else
      {
        projectToLoad = new ZlpFileOrDirectoryInfo(String.Empty);
        wantProjectJustBecauseWeHaveAPathInCommandLine = false;
      }

      // If the chosen path exists it is opened. Otherwise the current project is closed, waiting
      // for all work to finish.
      if (projectToLoad.Exists)
      {
        try
        {
          doOpenWebProject(this,
                           projectToLoad,
                           wantProjectJustBecauseWeHaveAPathInCommandLine,
                           true,
                           null);
        }
        catch (UpdateProgramRequiredException ex)
        {
          // A project that needs a newer program version is only logged as a warning and closed.
          // Startup then carries on without it instead of failing.
          LogCentral.Current.Warn(ex);
          MainHost.Instance.Project.Close(WaitFinishedInfo.All, false);
        }
      }
      else
      {
        MainHost.Instance.Project.Close(WaitFinishedInfo.All, false);
      }

      return wantProjectJustBecauseWeHaveAPathInCommandLine;
    }

    /// <summary>
    /// The flag is cleared at once, so each import produces at most one notice. The notice is
    /// deferred twice: first to the idle queue, then to a zero-delay GuiTimer.
    /// </summary>
    private void checkNotifyImported()
    {
      if (WantNotifyImport)
      {
        WantNotifyImport = false;

        // Es verursacht einen komischen Fehler ohne den Aufruf über den Idle-Queue.
        IIdleQueueProcessor me = this;
        me.Enqueue(
          new IdleQueueAction(
            delegate
            {
              // Hoert sich komisch an, aber sonst funktioniert es nicht wg. Animation.
              new GuiTimer(
                GuiTimer.ZeroDelay,
                null,
                delegate
                {
                  NotifyBarLocationInformation notifyBarLocationInfo = GetNotifyBarLocationInfo();

                  NotifyBarController.ShowNotificationBar(notifyBarLocationInfo, new NotifyBarContentInformation
                                                                                 {
                                                                                   Icon = NotifyBarIcon.Info,
                                                                                   Text = Properties.Resources.SR_WasImportedCorrectly,
                                                                                   ShowCloseButton = true,
                                                                                   Button1Title = Properties.Resources.Str_Yes,
                                                                                   Button1Click = delegate(object _, NotifyBarButtonClickEventArgs e)
                                                                                                  {
                                                                                                    // The Yes button only closes the bar. The No button
                                                                                                    // first opens the import report dialog and closes
                                                                                                    // the bar after that dialog returns.
                                                                                                    e.WantCloseNotifyBar = true;
                                                                                                  },
                                                                                   Button2Title = Properties.Resources.Str_No,
                                                                                   Button2Click = delegate(object _, NotifyBarButtonClickEventArgs e)
                                                                                                  {
                                                                                                    using (var form = new ReportImportForm())
                                                                                                    {
                                                                                                      form.ShowDialog(this);
                                                                                                    }

                                                                                                    e.WantCloseNotifyBar = true;
                                                                                                  }
                                                                                 });
                });
            }));
      }
    }

    /// <summary>
    /// The user is asked only while a build or publish controller exists and is busy. The dialog
    /// defaults to No, and No cancels the closing. Yes cancels the processing and waits for it to
    /// stop, behind a progress window.
    /// </summary>
    private void handleBuildPublishMainFormClosing(FormClosingEventArgs e)
    {
      if (BuildPublishUIController != null && !BuildPublishUIController.IsIdle)
      {
        DialogResult result = MainHost.Instance.MessageBoxShow(
          this,
          Properties.Resources.SR_CancelProcessing,
          RuntimeBaseConfiguration.ApplicationTitle,
          MessageBoxButtons.YesNo,
          MessageBoxIcon.Question,
          MessageBoxDefaultButton.Button2);

        if (result == DialogResult.No)
        {
          e.Cancel = true;
          return;
        }

        using (new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
                                                   {
                                                     Worker = delegate
                                                              {
                                                                BuildPublishUIController.CancelProcessingAndWait("Hauptfenster wird geschlossen.");
                                                              },
                                                     Text = Properties.Resources.MainForm_mainForm_FormClosing_Cancelling_operation,
                                                     CancellationMode = ProgressCancellationMode.BothWithCompleteAbort
                                                   }))
        {
        }
      }
    }

    #endregion
  }
}
