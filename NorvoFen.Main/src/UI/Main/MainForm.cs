/*
 * Builds and runs the application's main window. The constructor registers the form with the host
 * and as its license check informer, attaches the recent-files, user-tools and
 * context-menu-extender menus, subscribes to several static events and Application.Idle, and
 * starts a background fetch of extra support menu entries. UpdateUI recomputes which menu items
 * and toolbar buttons are enabled or visible from the host's common UI state and the command
 * routing engine. The build and publish methods run a license check and then show a modal wizard
 * with auto-configured parameters. The support entries are cached in one field that a lock shares
 * between the thread-pool worker and the support control's callback.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Net;
using Ralvenor.EnterpriseLibrary.Common.Globalization;
using Ralvenor.EnterpriseLibrary.Logging;
using Ralvenor.EnterpriseLibrary.Tools.Miscellaneous;
using Ralvenor.EnterpriseLibrary.Data;
using Ralvenor.EnterpriseLibrary.Windows;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;
using Ralvenor.EnterpriseLibrary.Windows.Configuration;
using Ralvenor.EnterpriseLibrary.Common.Collections;
using Ralvenor.EnterpriseLibrary.Windows.Forms;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using NorvoFen;
using NorvoFen.Actions.Files;
using NorvoFen.Helpers;
using NorvoFen.Editor;
using NorvoFen.Properties;
using NorvoFen.RuntimeBase.Code;
using NorvoFen.RuntimeBase.Code.AppHost;
using NorvoFen.RuntimeBase.Code.ConfGen;
using NorvoFen.RuntimeBase.Code.ConfGen.App;
using NorvoFen.RuntimeBase.Code.ConfGen.ConfigFiles;
using NorvoFen.RuntimeBase.Code.App;
using NorvoFen.RuntimeBase.Code.Data.Settings;
using NorvoFen.RuntimeBase.Code.Log;
using NorvoFen.RuntimeBase.Code.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Code.Actions.Files;
using NorvoFen.RuntimeBusinessLogic.Code.AppHost;
using NorvoFen.RuntimeBusinessLogic.Code.Db;
using NorvoFen.RuntimeBusinessLogic.Code.Utilities;
using NorvoFen.RuntimeBusinessLogic.Code.Util.FileListing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing;
using NorvoFen.RuntimeBusinessLogic.Code.Webbing.OperationalAspects.Versioning;
using NorvoFen.RuntimeGui.Code.App;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Code.Resources;
using NorvoFen.RuntimeGui.Code.Log;
using NorvoFen.RuntimeGui.Code.Log.LogDestinations;
using NorvoFen.RuntimeGui.Code.ContextMenuExtenderMenu;
using NorvoFen.RuntimeGui.Code.MruMenu;
using NorvoFen.RuntimeGui.Code.UserToolsMenu;
using NorvoFen.RuntimeGui.UI;
using NorvoFen.RuntimeGui.UI.WebObjects;
using NorvoFen.RuntimeGui.UI.Selection;
using NorvoFen.RuntimeGui.UI.ExtendedWebBrowser;
using NorvoFen.RuntimeGui.UI.ExtendedWebBrowser.HtmlExtendedWebBrowser;
using NorvoFen.RuntimeGui.AdvancedUI;
using NorvoFen.RuntimeGui.Dialogs;
using NorvoFen.RuntimeGui.Dialogs.MessageBoxWrapper;
using NorvoFen.RuntimeGui.Dialogs.Bookmarking;
using NorvoFen.RuntimeGui.DesktopDesigner;
using NorvoFen.RuntimeBase.Code.App.DatabaseStorageSettings;
using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.Web.ExternalEditing;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.Doclet;
using NorvoFen.Main.Code.Log;
using NorvoFen.Main.UI.BuildPublish.Simple;
using NorvoFen.Main.UI.BuildPublish.Extended;
using NorvoFen.Main.UI.KnowAbout;
using NorvoFen.Main.UI.Admin.ProjectSettings;
using NorvoFen.Main.UI.Admin.UserManagement;
using NorvoFen.Main.UI.Admin.ImageManagement;
using NorvoFen.Main.UI.Admin.FileManagement;
using NorvoFen.Main.UI.Admin.FormManagement;
using NorvoFen.Main.UI.Admin.TextManagement;
using NorvoFen.Main.UI.Admin.SendReceive;
using NorvoFen.Main.UI.Admin.InstanceManagement;
using NorvoFen.Main.UI.Admin.FolderManagement;
using NorvoFen.Main.UI.Workflow;
using NorvoFen.Main.UI.Workflow.Statistics;
using NorvoFen.Main.UI.Support;
using NorvoFen.Main.UI.CpAppDirSpecific.MatchingPages;
using NorvoFen.Main.UI.CpAppDirSpecific.StartUp;
using NorvoFen.Main.UI.CpAppDirSpecific.PlugIns;
using NorvoFen.Main.UI.ArticleStyles;
using NorvoFen.Main.UI.CpAppDirSpecific.MacroManagement;
using NorvoFen.Main.UI.Seo;
using MainHost = NorvoFen.Main.Code.AppHost.Host;
using RtBusinessHost = NorvoFen.RuntimeBusinessLogic.Code.AppHost.Host;

#endregion

namespace NorvoFen.Main.UI.Main
{
   /// <summary>
   /// Our main form class.
   /// </summary>
   /// <repository>$Id$</repository>
   public partial class MainForm : FormBase, IExternEditNotify, IMainForm, ILicenseCheckInformer, IUICommandRoutingTarget
   {
      #region Fields

      /// <summary>
      /// Serializes the support-entry fetch between the thread-pool work item queued by the
      /// constructor and the NeedAdditionalSupportMenuEntries callback; whichever arrives second
      /// waits for the first and then finds the cached array.
      /// </summary>
      private readonly object _additionalSupportOptionMenuEntriesLock = new object();
      private bool _needAdjustToolStrips = true;

      #endregion

      #region Private helpers

      /// <summary>
      /// Hooks the user tools entries into the extras menu at the userTools placeholder item, with
      /// clicks going to userToolsMenu_Clicked.
      /// </summary>
      private void createUserToolsMenu()
      {
         _userToolsMenu = new UserToolsStripMenuInline((Control)this, extrasToolStripMenuItem, userToolsToolStripMenuItem, null, userToolsMenu_Clicked);
      }

      /// <summary>
      /// Callback for SupportOptionsUserControl.NeedAdditionalSupportMenuEntries. If the background
      /// fetch is still running, this call blocks on the lock until the web service answers, then
      /// returns the same cached array.
      /// </summary>
      private Pair<string, string>[] supportOptionsUserControl_NeedAdditionalSupportMenuEntries()
      {
         checkFetchAdditionalSupportMenuEntries();
         return _additionalSupportOptionMenuEntries;
      }

      /// <summary>
      /// Lazily fills _additionalSupportOptionMenuEntries at most once per successful outcome. A
      /// WebException stores an empty array, so no further web call is made. Any other exception
      /// type propagates and leaves the field null, so the next caller tries again. The web call
      /// runs while the lock is held.
      /// </summary>
      private void checkFetchAdditionalSupportMenuEntries()
      {
         lock (_additionalSupportOptionMenuEntriesLock)
         {
            if (_additionalSupportOptionMenuEntries == null)
            {
               try
               {
                  // Asks the web service for entries, passing MainHost.Current.UsedUILanguage3.
                  MiscHelper.AdditionalSupportOptionsMenuEntry[] additionalSupportOptionsMenuEntries = 
                     WebServiceManager.Current.MiscHelperWS.GetAdditionalSupportOptionsMenuEntries(MainHost.Current.UsedUILanguage3);
                  // Each service entry becomes a Pair of (Text, Url) in the service's order, so
                  // two entries give a two-element array in that order.
                  List<Pair<string, string>> list = new List<Pair<string, string>>();
                  foreach (MiscHelper.AdditionalSupportOptionsMenuEntry additionalSupportOptionsMenuEntry in additionalSupportOptionsMenuEntries)
                  {
                     Pair<string, string> pair = new Pair<string, string>(
                        additionalSupportOptionsMenuEntry.Text, additionalSupportOptionsMenuEntry.Url);
                     list.Add(pair);
                  }
                  // The field is assigned only once the whole list is built, so a null field still
                  // means "not fetched yet".
                  _additionalSupportOptionMenuEntries = list.ToArray();
               }
               catch (WebException x)
               {
                  // Storing an empty array marks the fetch as finished. The support menu then
                  // shows no extra entries instead of calling the service again.
                  LogCentral.Current.LogWarn("Silently caught web exception while getting additional support option menu entries.", x);
                  // error getting additional support menu entries, ignore silently
                  _additionalSupportOptionMenuEntries = new Pair<string, string>[0];
               }
            }
         }
      }

      #endregion

      #region Public methods

      /// <summary>
      /// Initializes a new instance of the MainForm class.
      /// </summary>
      public MainForm()
      {
         // Registers this form with the host as its main form and as its license check informer.
         // The cast throws InvalidCastException if the current host is not a RtBusinessHost.
         if (!DesignMode)
         {
            HideSplashOnLoad = false;
            MainHost.Current.MainForm = this;
            ((RtBusinessHost)MainHost.Current).LicenseCheckInformer = this;
         }

         // _componentsInitialized is set only after InitializeComponent returns. Until then, any
         // UpdateUI call does nothing, so it cannot touch menu items that are not created yet.
         InitializeComponent();
         _componentsInitialized = true;

         if (!DesignMode)
         {
            // Swaps the "{ApplicationTitle}" placeholder in the designer title for the configured
            // application title. A title "{ApplicationTitle} Editor" with title "Foo" becomes "Foo
            // Editor". The host may then append an OEM name.
            Text = Text.Replace("{ApplicationTitle}", RuntimeBaseConfiguration.ApplicationTitle);
            Text = MainHost.Current.CheckAppendOemName(Text);

            // The recent-files list lives in the file menu at its placeholder item, is persisted
            // through PersistanceHelper.Storage under the key "MRU", and reports clicks to
            // mruMenu_Clicked.
            _mruMenu = new MruStripMenuInline(
               fileToolStripMenuItem,
               placeholderForLRUToolStripMenuItem,
               mruMenu_Clicked,
               PersistanceHelper.Storage, "MRU", 8);
            createUserToolsMenu();

            // Lets extender entries be added to the extras menu at its placeholder, keyed by
            // "main_Extras". The callback supplies the context when the menu needs it.
            _contextMenuExtenderMainExtrasMenu = new ContextMenuExtenderToolStripMenuInline(
               extrasToolStripMenuItem, 
               mainExtrasIContextMenuExtenderPlaceHolderToolStripMenuItem, 
               null, 
               "main_Extras", 
               contextMenuExtenderMainExtrasMenu_NeedContext);

            // Same mechanism for the website menu, keyed by "main_WebsiteWorkflow" and with its
            // own context callback.
            _contextMenuExtenderMainWebsiteWorkflowMenu = new ContextMenuExtenderToolStripMenuInline(
               websiteToolStripMenuItem,
               mainWebsiteWorkflowIContextMenuExtenderPlaceHolderToolStripMenuItem,
               null,
               "main_WebsiteWorkflow",
               contextMenuExtenderMainWebsiteWorkflowMenu_NeedContext);

            // These events are static, so the delegates keep this form reachable for as long as
            // they stay attached. The form also becomes a target of the command routing engine.
            UICommandRoutingEngine.Current.AddTarget(this);
            LoggingRichEditControl.GlobalLinkClickedEx += loggingControl_GlobalLinkClickedEx;
            ExtendedWebBrowserControl.StaticAppCommand += extendedWebBrowserControl_StaticAppCommand;
            System.Windows.Forms.Application.Idle += application_Idle;
            SupportOptionsUserControl.NeedAdditionalSupportMenuEntries += supportOptionsUserControl_NeedAdditionalSupportMenuEntries;
            // Fetches the support entries on the host's thread pool so the web call does not hold
            // up construction. A later request from the support control reuses the result or waits
            // on the lock.
            MainHost.Current.ThreadPoolManager.QueueWorkItem(
               delegate { checkFetchAdditionalSupportMenuEntries(); });
         }
      }

      /// <summary>
      /// Update user-interface. Call very often, but don't make it too slow.
      /// </summary>
      public override void UpdateUI()
      {
         // Skips the whole update before components exist, while the form is disposing or
         // disposed, or when an update is already running. The last case makes nested UpdateUI
         // calls, for example from base.UpdateUI or the page tree, return at once.
         if (_componentsInitialized &&
             !_isInsideUpdateUI && 
             !(Disposing || IsDisposed))
         {
            _isInsideUpdateUI = true;
            // The finally clears the reentry flag even if an update step throws; otherwise every
            // later UpdateUI call would be skipped.
            try
            {
               base.UpdateUI();

               PageTreeControl.UpdateUI();

               // The context is read once into a local and used for all the checks below.
               AppCommandStateContext commonUIStateContext = MainHost.Current.CommonUIStateContext;

               openWebprojectToolStripMenuItem.Enabled = openWebprojectToolStripMenuItem.Enabled = true; // always active
               // Creating a new web project needs both a loaded project and the desktop version.
               createNewWebprojectToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsDesktopVersion;

               // These desktop-only items are hidden rather than disabled, so other versions do
               // not show them at all.
               selectLayoutToolStripSeparator.Visible = commonUIStateContext.IsDesktopVersion;
               selectLayoutToolStripMenuItem.Visible = commonUIStateContext.IsDesktopVersion;
               colorManagementToolStripMenuItem.Visible = commonUIStateContext.IsDesktopVersion;

               // Pattern used for most items below: a chained assignment gives the menu item and
               // its toolbar button the same value. Each needs a loaded project and the routing
               // engine reporting the command enabled. Because && short-circuits, IsCommandEnabled
               // is not queried while no project is loaded.
               propertiesToolStripMenuItem.Enabled = propertiesToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Properties);

               generatePageToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.GenerateCurrentPage);

               cutToolStripMenuItem.Enabled = cutToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded && 
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Cut);
               copyToolStripMenuItem.Enabled = copyToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded && 
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Copy);
               pasteToolStripMenuItem.Enabled = pasteToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded && 
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Paste);

               deleteToolStripMenuItem.Enabled = deleteToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded && 
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.Delete);
               
               // Find depends only on a loaded project, not on the routing engine.
               findToolStripMenuItem.Enabled = findToolStripButton.Enabled = commonUIStateContext.IsWebProjectLoaded;

               // Each move menu item shares its state with the matching toolbar button; both are
               // driven by the same command.
               moveupToolStripMenuItem.Enabled = moveUpToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveUp);

               moveDownToolStripMenuItem.Enabled = moveDownToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveDown);

               copyURLToolStripMenuItem.Enabled =
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.CopyUrl);

               editArticleExternalToolStripMenuItem.Enabled = editArticleExternallyToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.EditArticleExternally);

               readbackExternallyEditedArticleToolStripMenuItem.Enabled = readBackExternallyEditedArticleToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ReadBackExternallyEditedArticle);

               insertNewPageToolStripMenuItem.Enabled = insertNewPageToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertNewPage);

               insertNewArticleToolStripMenuItem.Enabled = insertNewArticleToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertNewArticle);
               
               insertNewDatabaseToolStripMenuItem.Enabled = insertNewDatabaseToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertNewDatabase);

               insertFormToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertForm);
               activeObjectsToolStripMenuItem.Enabled = insertActiveObjectToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.InsertActiveObject);

               // Generating alone needs only a loaded project.
               generateWebsiteToolStripButton.Enabled = generateWebsiteConfigurableToolStripMenuItem.Enabled = 
                  generateWebsiteSimpleToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded;
               // Every item that publishes also needs the webmaster role.
               generateAndPublishWebsiteToolStripButton.Enabled = publishWebsiteConfigurableToolStripMenuItem.Enabled = 
                  generateWebsiteCompleteToolStripMenuItem.Enabled = 
                  generateAndPublishWebsiteSimpleToolStripMenuItem.Enabled = 
                  generateAndPublishWebsiteCompleteToolStripMenuItem.Enabled = 
                  generateAndPublishWebsiteConfigurableToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsWebMaster;

               openCurrentPageInBrowserToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.OpenCurrentPageInBrowser);

               openWebsitePreviewInBrowserToolStripMenuItem.Enabled = showLiveWebsiteToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowWebsiteLocalPreview);

               validateHyperlinksToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded;

               settingsToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.EditWebSettings);

               usermanagementToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowUserManagement);
                                                        
               showEditorPreviewOfCurrentPageToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowPageLatestWorkflowPreview);

               // The three workflow lists need workflow enabled in the project settings, the
               // enterprise version, and a matching role on some page. Short-circuiting means
               // MainHost.Current.WebProject.Settings is read only once IsWebProjectLoaded is
               // true.
               articlesAndDatabasesToReleaseToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  MainHost.Current.WebProject.Settings.IsWorkflowEnabled &&
                  commonUIStateContext.IsEnterpriseVersion &&
                  commonUIStateContext.IsReleaserOnAnyPage;

               // Unlike the release list, rejected items are available to users who are an editor
               // on any page.
               rejectedArticlesAndDatabasesToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  MainHost.Current.WebProject.Settings.IsWorkflowEnabled &&
                  commonUIStateContext.IsEnterpriseVersion &&
                  commonUIStateContext.IsEditorOnAnyPage;

               objectsCurrentlyBeingEditedToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  MainHost.Current.WebProject.Settings.IsWorkflowEnabled &&
                  commonUIStateContext.IsEnterpriseVersion && 
                  commonUIStateContext.IsEditorOnAnyPage;

               // Statistics need a loaded project and the enterprise version, but no role.
               webprojectStatisticsToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  commonUIStateContext.IsEnterpriseVersion;

               showProjectFolderToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded;
               // Database maintenance and sending need the administrator role; sending also needs
               // the professional version.
               compactDatabaseToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsAdministrator;
               configureBackupToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsAdministrator;
               sendProjectToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsAdministrator && commonUIStateContext.IsProfessionalVersion;
               // Receiving a project needs only the professional version, so it stays enabled with
               // no project loaded.
               receiveProjectToolStripMenuItem.Enabled = commonUIStateContext.IsProfessionalVersion;
               // Opening the database file needs administrator rights, a Microsoft Access web
               // database, and a registered handler for the "mdb" extension. The WebProject is
               // read only after the loaded check passes.
               openDatabaseFileToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded && 
                  commonUIStateContext.IsAdministrator && 
                  MainHost.Current.WebProject.IsMicrosoftAccessWebDatabase && 
                  FileExtensionRegistration.IsFileExtensionRegistered("mdb");

               // Both template items need HasZpte, a loaded project and administrator rights, and
               // either the professional version or a manufacturer installation.
               startTemplateEditorToolStripMenuItem.Enabled = openTemplateDatabasesToolStripMenuItem.Enabled =
                  MainHost.Current.HasZpte && 
                  commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsAdministrator && 
                  (commonUIStateContext.IsProfessionalVersion || MainHost.Current.IsManufacturerInstallation);

               // Article styles allow the professional version, while database styles below need
               // the enterprise version; both accept a manufacturer installation instead.
               editArticleStylesToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsWebMaster &&
                  (commonUIStateContext.IsProfessionalVersion || MainHost.Current.IsManufacturerInstallation);
               editDatabaseStylesToolStripMenuItem.Enabled =
                  commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsWebMaster &&
                  (commonUIStateContext.IsEnterpriseVersion || MainHost.Current.IsManufacturerInstallation);

               copyStylesToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsAdministrator && commonUIStateContext.IsProfessionalVersion;

               manageMacrosToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsAdministrator && commonUIStateContext.IsProfessionalVersion;

               managepluginsToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsAdministrator && commonUIStateContext.IsProfessionalVersion;

               // The global change log also needs the change log to be enabled in the UI state
               // context.
               globalChangeLogToolStripMenuItem.Enabled =
                  commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.IsAdministrator && commonUIStateContext.IsProfessionalVersion && commonUIStateContext.IsChangeLogEnabled;

               checkAndApplyTemplateModificationsToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded;

               // These two items do not depend on a loaded project. They need a manufacturer
               // installation and a registered "mdb" handler.
               openActiveObjectsWebDatabaseFileToolStripMenuItem.Enabled = openActiveObjectsTemplateDatabaseFileToolStripMenuItem.Enabled =
                  MainHost.Current.IsManufacturerInstallation && 
                  FileExtensionRegistration.IsFileExtensionRegistered("mdb");

               manageImagesToolStripMenuItem.Enabled = manageImagesToolStripButton.Enabled =
                  commonUIStateContext.IsWebProjectLoaded;

               managefilesToolStripMenuItem.Enabled = manageFilesToolStripButton.Enabled =
                  commonUIStateContext.IsWebProjectLoaded;

               manageFormsToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded;
              
               manageTextsToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded;
                                                       
               manageFoldersToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  commonUIStateContext.IsEnterpriseVersion;

               // With workflow disabled, any user with a loaded project may open the console. With
               // workflow enabled, only a webmaster may; for example, workflow on and not
               // webmaster gives false.
               visitYourNorvoFenOnlineConsoleToolStripMenuItem.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded && 
                  (!MainHost.Current.WebProject.Settings.IsWorkflowEnabled || 
                   commonUIStateContext.IsWebMaster);

               refreshViewToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded;
               // Needs a page tree selection deeper than level 1: a selection at level 1 disables
               // the item, and one at level 2 enables it.
               switchToIntegratedPreviewToolStripMenuItem.Enabled =
                  commonUIStateContext.IsWebProjectLoaded && commonUIStateContext.PageTreeSelectionInfo.Level > 1;

               goBackwardToolStripMenuItem.Enabled = goBackwardToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.GoBackward);
               goForwardToolStripMenuItem.Enabled = goForwardToolStripButton.Enabled = 
                  commonUIStateContext.IsWebProjectLoaded &&
                  UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.GoForward);

               // Options stay enabled regardless of project or role.
               optionsToolStripMenuItem.Enabled = true;
            }
            finally
            {
               _isInsideUpdateUI = false;
            }
         }
      }

      /// <summary>
      /// Forwards to the area tab control, which holds the cached GUI state.
      /// </summary>
      public void ClearGuiCache()
      {
         areaTabControl.ClearGuiCache();
      }

      /// <summary>
      /// Checks the module license page count, then shows the extended wizard set up for a normal
      /// build under a wait cursor. The using blocks dispose the dialog and restore the cursor
      /// before the area tab control checks whether to refresh its preview.
      /// </summary>
      public void BuildWebsite()
      {
         CheckInformHasModuleLicenseCodePageCount();
         using (WaitCursor waitCursor = new WaitCursor(this))
         {
            ExtendedBuildParameterInfo parameterInfo = new ExtendedBuildParameterInfo(VersioningVersion.V5_00, this);
            parameterInfo.AutoConfigureForBuild();
            using(WizardExtendedBuildPublishWebsiteForm dlg = new WizardExtendedBuildPublishWebsiteForm())
            {
               dlg.Initialize(parameterInfo);
               dlg.ShowDialog(this);
            }
         }
         AreaTabControl.CheckDoUpdatePreview();
      }

      /// <summary>
      /// Same flow as BuildWebsite; only the parameter set-up differs, using
      /// AutoConfigureForRebuild.
      /// </summary>
      public void RebuildWebsite()
      {
         CheckInformHasModuleLicenseCodePageCount();
         using (WaitCursor waitCursor = new WaitCursor(this))
         {
            ExtendedBuildParameterInfo parameterInfo = new ExtendedBuildParameterInfo(VersioningVersion.V5_00, this);
            parameterInfo.AutoConfigureForRebuild();
            using(WizardExtendedBuildPublishWebsiteForm dlg = new WizardExtendedBuildPublishWebsiteForm())
            {
               dlg.Initialize(parameterInfo);
               dlg.ShowDialog(this);
            }
         }
         AreaTabControl.CheckDoUpdatePreview();
      }

      /// <summary>
      /// Unlike the extended variant, AutoConfigureForBuild is passed to the dialog as a delegate
      /// instead of being run beforehand, so the dialog decides when it runs. The parameter object
      /// is created inside the dialog's using block.
      /// </summary>
      public void BuildWebsiteSimple()
      {
         CheckInformHasModuleLicenseCodePageCount();
         using (WaitCursor waitCursor = new WaitCursor(this))
         {
            using(SimpleBuildPublishForm dlg = new SimpleBuildPublishForm())
            {
               SimpleBuildParameterInfo parameterInfo = new SimpleBuildParameterInfo(VersioningVersion.V5_00, this);
               dlg.Initialize(parameterInfo);
               dlg.Initialize(parameterInfo.AutoConfigureForBuild);
               dlg.ShowDialog(this);
            }
         }
         AreaTabControl.CheckDoUpdatePreview();
      }

      /// <summary>
      /// Same as BuildWebsiteSimple, but hands the dialog AutoConfigureForRebuild.
      /// </summary>
      public void RebuildWebsiteSimple()
      {
         CheckInformHasModuleLicenseCodePageCount();
         using (WaitCursor waitCursor = new WaitCursor(this))
         {
            using(SimpleBuildPublishForm dlg = new SimpleBuildPublishForm())
            {
               SimpleBuildParameterInfo parameterInfo = new SimpleBuildParameterInfo(VersioningVersion.V5_00, this);
               dlg.Initialize(parameterInfo);
               dlg.Initialize(parameterInfo.AutoConfigureForRebuild);
               dlg.ShowDialog(this);
            }
         }
         AreaTabControl.CheckDoUpdatePreview();
      }

      /// <summary>
      /// Publishing alone builds its parameter info without a form reference and passes true to
      /// AutoConfigureForPublish. No preview refresh follows.
      /// </summary>
      public void PublishWebsite()
      {
         CheckInformHasModuleLicenseCodePageCount();
         using (WaitCursor waitCursor = new WaitCursor(this))
         {
            ExtendedPublishParameterInfo parameterInfo = new ExtendedPublishParameterInfo(VersioningVersion.V5_00);
            parameterInfo.AutoConfigureForPublish(true);
            using(WizardExtendedBuildPublishWebsiteForm dlg = new WizardExtendedBuildPublishWebsiteForm())
            {
               dlg.Initialize(parameterInfo);
               dlg.ShowDialog(this);
            }
         }
      }
      
      /// <summary>
      /// The wizard receives a build configuration and a publish configuration together; publishing
      /// is auto-configured with false here, unlike PublishWebsite. No preview refresh follows.
      /// </summary>
      public void BuildAndPublishWebsite()
      {
         CheckInformHasModuleLicenseCodePageCount();
         using (WaitCursor waitCursor = new WaitCursor(this))
         {
            ExtendedBuildParameterInfo buildParameterInfo = new ExtendedBuildParameterInfo(VersioningVersion.V5_00, this);
            buildParameterInfo.AutoConfigureForBuild();
            ExtendedPublishParameterInfo publishParameterInfo = new ExtendedPublishParameterInfo(VersioningVersion.V5_00);
            publishParameterInfo.AutoConfigureForPublish(false);
            using (WizardExtendedBuildPublishWebsiteForm dlg = new WizardExtendedBuildPublishWebsiteForm())
            {
               dlg.Initialize(buildParameterInfo, publishParameterInfo);
               dlg.ShowDialog(this);
            }
         }
      }

      #endregion

   }
}
