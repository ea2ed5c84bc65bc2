/*
 * Fills the options form's list box with maintenance actions for the current web project and runs
 * whichever entry the user picks. Fill reads the project from MainHost once and adds entries
 * depending on whether a project is loaded, its publishing protocol, whether it was ever
 * published, a licence feature and whether the installation is the manufacturer's. Each entry is a
 * WebProjectSimpleActionToPerform with up to three delegates: a foreground step before, a
 * background step and a foreground step after. The delegates pass data to each other through local
 * variables captured in Fill or through the Tag of result objects. PerformAction takes a selected
 * list item, asks for confirmation when the entry wants it, runs the three steps in that order
 * with the background step under a progress GUI, and then refreshes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EltaTor.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.StatusIndicator;
using NorvoFen.Main.BuildPublish.UserInformation;
using NorvoFen.Main.DynamicModules;
using NorvoFen.Main.Html.Common;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.Project.PublishingSettings.WebServerCapabilities;
using NorvoFen.Main.Project.PublishingSettings.WebSettingsPublishingWizardUCs;
using NorvoFen.Main.Project.WebsiteGeneration;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Tools.Portable;
using NorvoFen.Main.Upgrading;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Images;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Downloading;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching;
using NorvoFen.RuntimeBusinessLogic.Publishing;
using NorvoFen.RuntimeBusinessLogic.Publishing.Requirements;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Actions;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomListBox.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using SyvaZa.Runtime.Main;
using SyvaZa.Runtime.Protocols.Base;


namespace NorvoFen.Main.Tools
{
    /// <summary>
    /// Binds one form and one list box together. Fill puts wrapper items into the list box, and
    /// PerformAction expects one of those same items back, so Fill has to run before any entry can
    /// be performed.
    /// </summary>
    internal sealed class OptionsFormActions
    {
        /// <summary>
        /// Owner of every dialog and message box the actions open. PerformAction also calls
        /// PerformUpdateUI on it after each performed entry, and the portable wizard calls it
        /// directly.
        /// </summary>
        private readonly DevExpressXtraFormBase _form;
        /// <summary>
        /// Receives the wrapped actions. Fill only adds and never clears, so calling Fill twice on
        /// the same instance lists every entry twice.
        /// </summary>
        private readonly ListBoxWithoutFocusRectangle _listBox;

        /// <summary>
        /// Both references are stored as given, without null checks; a null argument shows up only
        /// later, when Fill or PerformAction first uses the field.
        /// </summary>
        public OptionsFormActions(DevExpressXtraFormBase form, ListBoxWithoutFocusRectangle listBox)
        {
            _form = form;
            _listBox = listBox;
        }

        /// <summary>
        /// Builds the list in a fixed order, because each addActionToList call appends at the end.
        /// The first entry is always added. Every other entry needs a loaded project, and some also
        /// need a publishing protocol, a licence feature or a manufacturer installation. Conditions
        /// are checked once here, so the list does not change if the project or its settings change
        /// while the form stays open.
        /// </summary>
        public void Fill()
        {
            // Read once and captured by most delegates below, so they work on this project object
            // even if MainHost later holds another one. The requirements check, the boilerplate
            // conversion and the preparation entry read MainHost.Instance.WebProject again when
            // they run, not this variable. The value may be null, which only the first entry
            // tolerates.
            var project = MainHost.Instance.WebProject;

            // Added even without a project, since its background step never touches the project.
            // It resets stored UI state: persisted alert dismissals, the usage of the hosting
            // information message box, the shown flag of the editor's Enter tooltip and the page
            // item selection history. It has no foreground steps.
            addActionToList(new WebProjectSimpleActionToPerform(
                project,
                Resources.OptionsForm_initializeTab_Action01_Name,
                Resources.OptionsForm_initializeTab_Action01_Description, null,
                (p0, p1) =>
                    {
                        new BuildPublishAlertController().DeleteAllPersistedDismisses();
                        ProducerHostingInformationMessageBoxForm.ResetUsage();
                        HtmlEditorEnterToolTipHelper.ResetEnterToolTipShownFlag();

                        // The history is keyed by the fixed name "pageItemSelectForm". Clear comes
                        // before Save so that the state written out is the emptied history.
                        var historyController = new ArticleSelectHistoryController(true,
                                                                                   @"pageItemSelectForm");
                        historyController.Clear();
                        historyController.Save();
                        return new BackgroundThreadActionResult();
                    }, null, false, true));

            // Guards the server-related entries. IsLoaded is read only after the null check, so a
            // missing project skips the whole block instead of throwing.
            if (project != null
                && project.IsLoaded)
            {
                // Taken from the settings at fill time and captured by the delegates below. A
                // server changed in the settings afterwards is not seen until the list is filled
                // again. It can be null, which the conditions below check before use.
                var publishingServer = project.SettingsPublishing.PublishingServer;
                // Removing all published data is offered only for the producer hosting protocol
                // and only if the project was published at least once, so there is something on
                // the server to remove.
                if (publishingServer != null
                    && publishingServer.WebPublishingProtocol == WebPublishingProtocolType.ProducerHosting
                    && project.WasEverPublished)
                {
                    // Shared by the background step and the after step of this entry. It turns
                    // true only once RemoveAllFromServer returns; if that call throws, it stays
                    // false and no success message appears. It is never reset, so after one
                    // successful run it stays true for later runs of the same list entry.
                    var success = false;
                    addActionToList(new WebProjectSimpleActionToPerform(
                                        project,
                                        Resources.SR_AdvancedWebSettingsForm_Action15, string.Empty, null,
                        (p0, p1) =>
                            {
                                // Works on the server captured at fill time, not on whatever the
                                // project settings hold when the entry runs.
                                PublishingHelper.RemoveAllFromServer(
                                    publishingServer);
                                success = true;
                                return new BackgroundThreadActionResult();
                            }, (p0, p1, p2) =>
                                {
                                    // The background step reports success only through the
                                    // captured flag, so the after step reads that flag instead of
                                    // a result object.
                                    if (success)
                                    {
                                        // Shown in the after step, owned by the options form, with
                                        // the application title as caption and OK only.
                                        MainHost.Instance.MessageBoxShow(_form,
                                                                         Resources
                                                                             .OptionsFormActions_DataRemovedSuccessfully,
                                                                         RuntimeBaseConfiguration.
                                                                             ApplicationTitle,
                                                                         MessageBoxButtons.OK,
                                                                         MessageBoxIcon.Information);
                                    }
                                }, true, true));
                }

                // Recalculates article inheritance across the project in the background. It passes
                // an empty after step where other entries pass null. The object initializer makes
                // it the only entry here that sets CancellationMode, so it is the one entry whose
                // progress can be cancelled; the other entries leave the property as it is, and
                // PerformAction passes NotCancelable as the fallback of its conversion.
                addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                    Resources.
                                                                        SR_AdvancedWebSettingsForm_Action16,
                                                                    string.Empty, null,
                                                                    (p0, p1) =>
                                                                        {
                                                                            // The method name RealculateAll is used as declared;
                                                                            // the controller gets null as its first argument and
                                                                            // the captured project.
                                                                            new RecalculateAllInheritanceArticleController(
                                                                                null,
                                                                                project).RealculateAll();
                                                                            return new BackgroundThreadActionResult();
                                                                        }, (p0, p1, p2) => { }, true, true)
                                    {
                                        CancellationMode =
                                            ProgressCancellationMode.Cancelable
                                    });

                // Checked again because the earlier condition combined the null check with
                // protocol and publish state; this block is needed for any server, published or
                // not.
                if (publishingServer != null)
                {
                    // The requirements check is offered only for FTP, ZetaFileTransfer and UNC
                    // servers, the three protocols this code opens through a configured publishing
                    // engine and tests on the server folder.
                    if (publishingServer.WebPublishingProtocol == WebPublishingProtocolType.Ftp
                        || publishingServer.WebPublishingProtocol == WebPublishingProtocolType.ZetaFileTransfer
                        || publishingServer.WebPublishingProtocol == WebPublishingProtocolType.Unc)
                    {
                        // Passes the formatted test result from the background step to the after
                        // step. It stays null until formatting finishes, and the after step treats
                        // null like an empty array, as nothing to report.
                        WebServerAvailableCapabilitiesResultUIFormatter.ResultItem[] items = null;

                        addActionToList(
                            new WebProjectSimpleActionToPerform(project,
                                                                Resources.OptionsFormActions_Fill_Check_PHP,
                                                                string.Empty, null,
                                (p0, p1) =>
                                    {
                                        // The engine is configured from the captured server and
                                        // disposed by the using block once the test and formatting
                                        // are done. Open is called before the test controller uses
                                        // it.
                                        var factory = new PublishingEngineConfigFactory(publishingServer, null);
                                        using (var engine = factory.GetConfiguredPublishingEngine())
                                        {
                                            engine.Open(new OpenInformation());

                                            // The WWW address comes from
                                            // MainHost.Instance.WebProject at run time rather than
                                            // from the captured project, and web requests go
                                            // through an abstraction bound to the options form.
                                            var testController =
                                                new WebServerRequirementsTestController(
                                                    publishingServer,
                                                    new SimpleWwwAddressHolder(
                                                        MainHost.Instance.WebProject.SettingsGeneral.WwwAddress),
                                                    new WebRequestAbstractor(_form));

                                            // Tests the server's configured folder through the
                                            // opened engine; the third argument is null.
                                            var capabilities =
                                                testController.Test(publishingServer.ServerFolder, engine, null);
                                            // Prepare turns the raw capabilities into items for
                                            // display. The after step reads an empty array as
                                            // every requirement being met.
                                            items =
                                                new WebServerAvailableCapabilitiesResultUIFormatter(capabilities)
                                                    .Prepare();

                                            return new BackgroundThreadActionResult();
                                        }
                                    }, (p0, p1, p2) =>
                                        {
                                            // Null and an empty array both lead to a fixed German
                                            // message saying all requirements are met, with OK as
                                            // the default button; the return skips the result
                                            // form.
                                            if (items == null || items.Length <= 0)
                                            {
                                                MainHost.Instance.MessageBoxShow(
                                                    new MyMessageBoxInformation
                                                        {
                                                            Owner = _form,
                                                            Text = "Alle Anforderungen sind erfüllt.",
                                                            Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                                            Buttons = MessageBoxButtons.OK,
                                                            Icon = MessageBoxIcon.Information,
                                                            DefaultButton = MessageBoxDefaultButton.Button1
                                                        });
                                                return;
                                            }

                                            // Otherwise the items go to a modal result form owned
                                            // by the options form, which is disposed when the
                                            // dialog closes.
                                            using (var form = new WebServerCapabilitiesResultForm())
                                            {
                                                form.Initialize(items);
                                                form.ShowDialog(_form);
                                            }
                                        }, false, true));
                    }
                }
            }

            // Foreground-only entries for a loaded project. They pass null for the background and
            // after steps, so PerformAction skips the progress GUI for them.
            if (project != null
                && project.IsLoaded)
            {
                // The portable package entry is listed only when the licence includes the
                // MakePortable feature.
                if (LicenseManager.Instance.HasFeature(FeatureTypes.MakePortable))
                {
                    addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                        Resources.
                                                                            SR_AdvancedWebSettingsForm_Action17Name,
                                                                        Resources.
                                                                            SR_AdvancedWebSettingsForm_Action17Description,
                                                                        (p0) =>
                                                                            {
                                                                                // The wizard runs modally. PerformUpdateUI is called
                                                                                // right after it closes, before PerformAction
                                                                                // refreshes the form once more at its end.
                                                                                using (var form = new MakePortablePackageSkinnedWizardForm())
                                                                                {
                                                                                    form.ShowDialog(_form);
                                                                                    _form.PerformUpdateUI(null);
                                                                                }
                                                                                return
                                                                                    new
                                                                                        ForegroundThreadBeforeActionResult
                                                                                        ();
                                                                            }, null, null, false, false));
                }

                addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                    Resources.SR_AdvancedWebSettingsForm_Action18Name,
                                                                    Resources.
                                                                        SR_AdvancedWebSettingsForm_Action18Description,
                                                                    (p0) =>
                                                                        {
                                                                            // Opens the replace dialog, seeded from the page
                                                                            // tree's selection when there is one, and jumps to
                                                                            // the hit the user picks.
                                                                            using (var form = new ReplaceForm())
                                                                            {
                                                                                // Direct cast of the application's main form, so it
                                                                                // throws InvalidCastException if that form is not a
                                                                                // MainForm.
                                                                                var mainForm =
                                                                                    (MainForm)MainHost.Instance.
                                                                                        ApplicationContext.MainForm;
                                                                                // A selected project folder takes precedence over a
                                                                                // selected page. With neither selected, the form is
                                                                                // shown without any initialization call.
                                                                                if (
                                                                                    mainForm.PageTreeControl.TreeView.
                                                                                        IsProjectFolderSelected)
                                                                                {
                                                                                    form.InitializeWithProjectFolder(
                                                                                        mainForm.PageTreeControl.TreeView
                                                                                            .SelectedProjectFolder);
                                                                                }
                                                                                else if (
                                                                                    mainForm.PageTreeControl.TreeView.
                                                                                        IsPageSelected)
                                                                                {
                                                                                    form.InitializeWithPage(mainForm
                                                                                                                .
                                                                                                                PageTreeControl
                                                                                                                .
                                                                                                                TreeView.
                                                                                                                SelectedPage);
                                                                                }

                                                                                // Only OK navigates; the selected page ID and page
                                                                                // item ID are passed to TreeGotoController together
                                                                                // with the three flags as given.
                                                                                if (
                                                                                    form.ShowDialog(_form) ==
                                                                                    DialogResult.OK)
                                                                                {
                                                                                    TreeGotoController.Goto(
                                                                                        form.SelectedPageID,
                                                                                        form.SelectedPageItemID,
                                                                                        true,
                                                                                        false,
                                                                                        true);
                                                                                }
                                                                            }
                                                                            return
                                                                                new
                                                                                    ForegroundThreadBeforeActionResult
                                                                                    ();
                                                                        }, null, null, false, false));
            }

            // The boilerplate conversion is offered only to manufacturer installations with a
            // loaded project.
            if (LicenseManager.Instance.IsManufacturerInstallation
                && project != null
                && project.IsLoaded)
            {
                // The window handle is taken from the active form when the list is filled, not
                // when the entry runs, and is captured for the creation context below.
                var handle = MainHost.GetIntelligentActiveForm().Handle;

                addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                    Resources.
                                                                        OptionsForm_initializeTab_Action03_Name,
                                                                    Resources.
                                                                        OptionsForm_initializeTab_Action03_Description,
                                                                    null,
                                                                    (p0, p1) =>
                                                                        {
                                                                            // Asks for all folders in ascending order with an
                                                                            // empty string array as the last argument.
                                                                            FolderScopeSearchFolders folders =
                                                                                MainHost.Instance.
                                                                                    FolderScopeSearchHelper.
                                                                                    GetFolders(
                                                                                        FolderKind.AllFolders,
                                                                                        FolderSortOrder.Ascending,
                                                                                        new string[0]);
                                                                            // The layouts serve only as a gate: a null result
                                                                            // skips the conversion, while a non-null result is
                                                                            // not passed on.
                                                                            IEnumerable<Layout> boilerplateLayouts =
                                                                                LayoutSelectionController.
                                                                                    GetAllLayouts(folders);
                                                                            if (boilerplateLayouts != null)
                                                                            {
                                                                                // Context comes from MainHost.Instance.WebProject at
                                                                                // run time. The upgrade module is fetched only if
                                                                                // the creation controller calls the delegate, since
                                                                                // the "upgrade" download sits inside a lambda. The
                                                                                // target is the boilerplate new-project folder;
                                                                                // reaching it casts MainHost.Instance to
                                                                                // IGlobalFolderEnvironment directly, which throws
                                                                                // InvalidCastException if that interface is not
                                                                                // implemented.
                                                                                new WebProjectCreationController(
                                                                                    new WebProjectCreateContext
                                                                                        {
                                                                                            Context =
                                                                                                MainHost.Instance.
                                                                                                    WebProject.Context,
                                                                                            UpgradeModuleDownloader =
                                                                                                () =>
                                                                                                DynamicModulesHelper.
                                                                                                    CheckAndDownloadModule(
                                                                                                        @"upgrade",
                                                                                                        null),
                                                                                            LayoutDownloadProcessImplementer
                                                                                                =
                                                                                                new LayoutDownloadController(),
                                                                                            BackupEnvironment =
                                                                                                MainHost.Instance,
                                                                                            ParentWindowHandle = handle
                                                                                        }).
                                                                                    UpgradeAndConvertWebProject(
                                                                                        ((IGlobalFolderEnvironment)
                                                                                         MainHost.Instance).
                                                                                            FolderStorageManager.
                                                                                            BoilerplateNewProjectFolder);
                                                                            }
                                                                            return
                                                                                new
                                                                                    BackgroundThreadActionResult
                                                                                    ();
                                                                        }, null, false, true));
            }

            // General entries for a loaded project; two manufacturer-only groups sit in the middle
            // of them.
            if (project != null
                && project.IsLoaded)
            {
                // Sends the captured project from the foreground step with both flags true. It
                // runs on the calling thread with no background step.
                addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                    Resources.
                                                                        SR_AdvancedWebSettingsForm_Action16Name,
                                                                    string.Empty,
                                                                    p0 =>
                                                                        {
                                                                            new ProjectSendingActionController().
                                                                                SendProject(project, true, true);
                                                                            return
                                                                                new
                                                                                    ForegroundThreadBeforeActionResult
                                                                                    ();
                                                                        }, null, null, false, false));
                // Marks every page of the captured project as built, in the background. Together
                // with the next entry it gives both directions: all built, or all dirty.
                addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                    Resources.
                                                                        SR_AdvancedWebSettingsForm_Action01Name,
                                                                    Resources.
                                                                        SR_AdvancedWebSettingsForm_Action01Description,
                                                                    null,
                                                                    (p0, p1) =>
                                                                        {
                                                                            project.SetAllPagesBuilt();
                                                                            return
                                                                                new BackgroundThreadActionResult
                                                                                    ();
                                                                        }, null, true, true));
                // Marks every page dirty through the project's dependency manager, the opposite of
                // the previous entry.
                addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                    Resources.
                                                                        SR_AdvancedWebSettingsForm_Action02Name,
                                                                    Resources.
                                                                        SR_AdvancedWebSettingsForm_Action02Description,
                                                                    null,
                                                                    (p0, p1) =>
                                                                        {
                                                                            project.DependencyManager.SetAllPagesDirty();
                                                                            return
                                                                                new BackgroundThreadActionResult
                                                                                    ();
                                                                        }, null, true, true));

                // Manufacturer-only entries.
                if (LicenseManager.Instance.IsManufacturerInstallation)
                {
                    addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                        Resources.
                                                                            SR_AdvancedWebSettingsForm_Action06Name,
                                                                        Resources.
                                                                            SR_AdvancedWebSettingsForm_Action06Description,
                                                                        null,
                                                                        (p0, p1) =>
                                                                            {
                                                                                // Queues a work item that throws an Exception
                                                                                // carrying Resources.ManualException text and
                                                                                // returns without waiting for it. The throw
                                                                                // therefore happens on a thread pool thread, outside
                                                                                // the progress GUI, and possibly after PerformAction
                                                                                // has already returned.
                                                                                ThreadPoolManager.Instance.QueueWorkItem
                                                                                    (p2 =>
                                                                                         {
                                                                                             throw
                                                                                                 new
                                                                                                     Exception
                                                                                                     (
                                                                                                     Resources.
                                                                                                         ManualException);
                                                                                         });
                                                                                return
                                                                                    new
                                                                                        BackgroundThreadActionResult
                                                                                        ();
                                                                            }, null, false, true));

                    addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                        Resources.
                                                                            SR_AdvancedWebSettingsForm_Action10Name,
                                                                        Resources.
                                                                            SR_AdvancedWebSettingsForm_Action10Description,
                                                                        null,
                                                                        (p0, p1) =>
                                                                            {
                                                                                // Both folder names are set to null before a single
                                                                                // Store, so the two cleared values are written
                                                                                // together.
                                                                                project.SettingsLayout.
                                                                                    LayoutFolderName =
                                                                                    null;
                                                                                project.SettingsLayout.
                                                                                    VariantFolderName =
                                                                                    null;
                                                                                project.SettingsLayout.
                                                                                    Store();
                                                                                return
                                                                                    new
                                                                                        BackgroundThreadActionResult();
                                                                            }, null, false, true));
                }

                // Replaces non-breaking spaces in all articles of the captured project through
                // HtmlCleanupController.
                addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                    Resources.
                                                                        SR_AdvancedWebSettingsForm_Action13Name,
                                                                    Resources.
                                                                        SR_AdvancedWebSettingsForm_Action13Description,
                                                                    null,
                                                                    (p0, p1) =>
                                                                        {
                                                                            new
                                                                                HtmlCleanupController(
                                                                                project).
                                                                                ReplaceNbspInAllArticles();
                                                                            return
                                                                                new
                                                                                    BackgroundThreadActionResult
                                                                                    ();
                                                                        }, null, true, true));
                // The name is a fixed German text meaning "delete empty paragraphs and columns in
                // LiveView", with an empty description; the deletion runs in the background over
                // the captured project.
                addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                    "Leere Absätze und Spalten in LiveView löschen",
                                                                    string.Empty,
                                                                    null,
                                                                    (p0, p1) =>
                                                                        {
                                                                            ParagraphDeletionController.
                                                                                DeleteAllEmptyParagraphsAndColumns(
                                                                                project);
                                                                            return
                                                                                new BackgroundThreadActionResult
                                                                                    ();
                                                                        }, null, true, true));
                // Edits the web service proxy in the foreground. The form is preloaded with the
                // current proxy and may center on its parent. Only OK applies the new proxy. The
                // result sets Continue to false, the only entry here that sets this flag.
                addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                    Resources.
                                                                        SR_AdvancedWebSettingsForm_Action130Name,
                                                                    string.Empty,
                                                                    (p0) =>
                                                                        {
                                                                            using (
                                                                                var form =
                                                                                    new
                                                                                        ConfigureWebServiceProxyServerForm
                                                                                        ())
                                                                            {
                                                                                form.SetProxySettings
                                                                                    (WebServiceManager.Current.
                                                                                         WebProxy);
                                                                                form.CanCenterToParent = true;

                                                                                if (
                                                                                    form.ShowDialog(_form) ==
                                                                                    DialogResult.OK)
                                                                                {
                                                                                    WebServiceManager.Current.
                                                                                        SetProxySettings(
                                                                                        form.WebProxy);
                                                                                }
                                                                            }
                                                                            return
                                                                                new
                                                                                    ForegroundThreadBeforeActionResult
                                                                                    () {Continue = false};
                                                                        }, null, null, false, true));

                if (LicenseManager.Instance.IsManufacturerInstallation)
                {
                    // Like the handle for the boilerplate conversion, it is taken at fill time and
                    // captured for the preparation context below.
                    var handle = MainHost.GetIntelligentActiveForm().Handle;

                    // Prepares every project in a chosen folder. The foreground step picks the
                    // folder, starting in the user's Personal folder with no new-folder button,
                    // and stores it in the result's Tag only on OK. Cancelling leaves Tag null, so
                    // the background step does nothing.
                    addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                        Resources.
                                                                            SR_AdvancedWebSettingsForm_Action09Name,
                                                                        Resources.
                                                                            SR_AdvancedWebSettingsForm_Action09Description,
                                                                        (p0) =>
                                                                            {
                                                                                ForegroundThreadBeforeActionResult
                                                                                    result =
                                                                                        new
                                                                                            ForegroundThreadBeforeActionResult
                                                                                            ();
                                                                                using (
                                                                                    var dlg =
                                                                                        new
                                                                                            FolderBrowserDialog())
                                                                                {
                                                                                    dlg.
                                                                                        ShowNewFolderButton = false;
                                                                                    string folder =
                                                                                        Environment.GetFolderPath
                                                                                            (
                                                                                            Environment.
                                                                                                SpecialFolder.
                                                                                                Personal);
                                                                                    dlg.SelectedPath = folder;
                                                                                    dlg.Description =
                                                                                        Resources.
                                                                                            Str_UIHelper_PleaseSelectAFolder;
                                                                                    if (
                                                                                        dlg.ShowDialog(_form) ==
                                                                                        DialogResult.
                                                                                            OK)
                                                                                    {
                                                                                        result.Tag = dlg.SelectedPath;
                                                                                    }
                                                                                }

                                                                                return result;
                                                                            }, (p0, p1) =>
                                                                                   {
                                                                                       // p0 is the foreground step's result, so its Tag is
                                                                                       // the folder chosen in the dialog or null after a
                                                                                       // cancel.
                                                                                       if (
                                                                                           p0.Tag != null)
                                                                                       {
                                                                                           // The context is built with the current MainHost
                                                                                           // project's Context, a new LayoutDownloadController,
                                                                                           // MainHost as backup environment, a lazy "upgrade"
                                                                                           // module download and the handle captured at fill
                                                                                           // time. WidgetDownloader and GetOnlineCommandUrl are
                                                                                           // not set here, so they stay null in the context.
                                                                                           // The as-cast yields the folder string that the
                                                                                           // foreground step stored.
                                                                                           new
                                                                                               WebProjectPreparationController
                                                                                               (new
                                                                                                    WebProjectPreparationControllerContext
                                                                                                    ()
                                                                                                    {
                                                                                                        Context
                                                                                                            =
                                                                                                            MainHost
                                                                                                                .
                                                                                                                Instance.
                                                                                                                WebProject
                                                                                                                .
                                                                                                                Context,
                                                                                                        LayoutDownloader
                                                                                                            =
                                                                                                            new
                                                                                                            LayoutDownloadController
                                                                                                            (),
                                                                                                        BackupEnvironment
                                                                                                            =
                                                                                                            MainHost
                                                                                                                .
                                                                                                                Instance,
                                                                                                        UpgradeModuleDownloader
                                                                                                            =
                                                                                                            () =>
                                                                                                            DynamicModulesHelper.
                                                                                                                CheckAndDownloadModule(
                                                                                                                    @"upgrade",
                                                                                                                    null),
                                                                                                        ParentWindowHandle
                                                                                                            =
                                                                                                            handle
                                                                                                    }).
                                                                                               PrepareProjectsForPackagingByManufacturerToCustomer
                                                                                               (p0.Tag as
                                                                                                string);
                                                                                       }

                                                                                       return
                                                                                           new
                                                                                               BackgroundThreadActionResult
                                                                                               ();
                                                                                   }, null, false, true));

                    // Compresses PNG images below a folder the user picks, starting at the
                    // project's base folder. As in the previous entry, Tag is set only on OK, and
                    // a null Tag makes the background step return an empty result.
                    addActionToList(new WebProjectSimpleActionToPerform(project,
                                                                        Resources.
                                                                            SR_AdvancedWebSettingsForm_Action14Name,
                                                                        Resources.
                                                                            SR_AdvancedWebSettingsForm_Action14Description,
                                                                        (p0) =>
                                                                            {
                                                                                ForegroundThreadBeforeActionResult
                                                                                    result =
                                                                                        new
                                                                                            ForegroundThreadBeforeActionResult
                                                                                            ();
                                                                                using (
                                                                                    var dlg =
                                                                                        new
                                                                                            FolderBrowserDialog())
                                                                                {
                                                                                    dlg.
                                                                                        ShowNewFolderButton = false;
                                                                                    dlg.SelectedPath =
                                                                                        project.BaseFolderPath.FullName;
                                                                                    dlg.Description =
                                                                                        Resources.
                                                                                            Str_UIHelper_PleaseSelectAFolder;
                                                                                    if (
                                                                                        dlg.ShowDialog(_form) ==
                                                                                        DialogResult.
                                                                                            OK)
                                                                                    {
                                                                                        result.Tag = dlg.SelectedPath;
                                                                                    }
                                                                                }

                                                                                return result;
                                                                            }, (p0, p1) =>
                                                                                   {
                                                                                       if (p0.Tag != null)
                                                                                       {
                                                                                           // Starts empty and is filled by reference with
                                                                                           // failure text. After the call, an empty string
                                                                                           // means no compression failed.
                                                                                           var failedCompressions =
                                                                                               string.Empty;
                                                                                           // The chosen folder is passed with the failure text
                                                                                           // by reference and false as the third argument.
                                                                                           PngImageCompressor.
                                                                                               CompressImagesInFolder
                                                                                               (p0.Tag as string,
                                                                                                ref failedCompressions,
                                                                                                false);
                                                                                           // The failure text becomes the background result's
                                                                                           // Tag, which the after step reads as p1.Tag.
                                                                                           return
                                                                                               new
                                                                                                   BackgroundThreadActionResult
                                                                                                   (failedCompressions);
                                                                                       }
                                                                                       return
                                                                                           new
                                                                                               BackgroundThreadActionResult
                                                                                               ();
                                                                                   }, (p0, p1, p2) =>
                                                                                          {
                                                                                              // An empty or null Tag means nothing to report.
                                                                                              // Otherwise the after step throws an Exception whose
                                                                                              // message is the collected failure text, and that
                                                                                              // exception leaves PerformAction from its
                                                                                              // ExecuteForegroundAfterAction call, before the form
                                                                                              // is refreshed.
                                                                                              var failedCompressions
                                                                                                  =
                                                                                                  p1.Tag as string;
                                                                                              if (
                                                                                                  !string.IsNullOrEmpty
                                                                                                       (
                                                                                                           failedCompressions))
                                                                                              {
                                                                                                  throw
                                                                                                      new
                                                                                                          Exception(
                                                                                                          failedCompressions);
                                                                                              }
                                                                                          }, false, true));
                }
            }
        }

        /// <summary>
        /// Returns false only when the user declines the confirmation, before any step has run.
        /// Otherwise it runs the entry's steps and returns true. An exception from a step leaves
        /// the method without a return value and skips the refresh.
        /// </summary>
        public bool PerformAction(object rawAction)
        {
            // The direct cast throws InvalidCastException for an item that is not a wrapper; a
            // null item passes the cast and fails on the next line.
            var action = (WebProjectSimpleActionToPerformWrapper) rawAction;
            if (action.Action.NeedConfirm)
            {
                // The question uses Yes and No buttons relabeled as perform and cancel, with the
                // second button as default, so pressing Enter cancels. Any answer other than Yes
                // ends the method with false.
                if (
                    MainHost.Instance.MessageBoxShow(
                        new MyMessageBoxInformation
                            {
                                Owner = _form,
                                Text =
                                    Resources.
                                        SR_AdvancedWebSettingsForm_buttonPerformSelectedActionClick_Action,
                                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                                Buttons = MessageBoxButtons.YesNo,
                                Icon = MessageBoxIcon.Question,
                                DefaultButton = MessageBoxDefaultButton.Button2
                            }.SetButtonText(DialogResult.Yes, Resources.SR_Perform).SetButtonText(DialogResult.No,
                                Resources.SR_Cancel))
                    != DialogResult.Yes)
                {
                    return false;
                }
            }

            {
                // The foreground step before always runs first, on the calling thread.
                action.Action.ExecuteForegroundBeforeAction();
                // Entries built with a null background delegate skip the progress GUI entirely and
                // go straight to the after step.
                if (action.Action.HasBackgroundAction)
                {
                    // The using body is empty, so the background work happens while the progress
                    // object is constructed and disposed. The worker ignores its two arguments and
                    // calls the entry's background step. The progress window appears only if the
                    // work runs past the default delay. The entry's ShowProgress decides whether
                    // it runs asynchronously with the GUI, and its CancellationMode is converted
                    // with NotCancelable as the fallback.
                    using (
                        new BackgroundWorkerLongProgressGui(new BackgroundWorkerLongProgressGuiParameters
                                                                {
                                                                    Worker =
                                                                        (p0, p1) =>
                                                                        action.Action
                                                                            .ExecuteBackgroundAction(),
                                                                    ShowIfWorksLongerThan =
                                                                        BackgroundWorkerLongProgressGuiParameters.
                                                                        DefaultShowDelay,
                                                                    CallAsynchronWithGui =
                                                                        action.Action.ShowProgress,
                                                                    CancellationMode =
                                                                        ConvertHelper.ToEnum(
                                                                        action.Action.CancellationMode,
                                                                        ProgressCancellationMode.NotCancelable),

                                                                    OwnerForm = _form,
                                                                }))
                    {
                    }
                }
                // Runs after the using block has ended, so after steps can read what the
                // background step captured or returned.
                action.Action.ExecuteForegroundAfterAction();
            }
            // The form is refreshed after every performed entry, whatever that entry changed.
            _form.PerformUpdateUI(null);
            return true;
        }

        /// <summary>
        /// The wrapper is what the list holds; PerformAction casts the selected item back to it.
        /// </summary>
        private void addActionToList(WebProjectSimpleActionToPerform actionToPerform)
        {
            var wrapper = new WebProjectSimpleActionToPerformWrapper(actionToPerform);
            _listBox.Items.Add(wrapper);
        }

        /// <summary>
        /// Holds one action so the list box, which shows each item's ToString text when no display
        /// member is set, lists the action's name.
        /// </summary>
        internal class WebProjectSimpleActionToPerformWrapper
        {
            public WebProjectSimpleActionToPerformWrapper(WebProjectSimpleActionToPerform action)
            {
                Action = action;
            }

            /// <summary>
            /// Assigned only in the constructor, since the setter is private.
            /// </summary>
            internal WebProjectSimpleActionToPerform Action { get; private set; }

            public override string ToString()
            {
                // Returns the name given when the action was built: a resource string or, for one
                // entry, a fixed German text.
                return Action.Name;
            }
        }
    }
}
