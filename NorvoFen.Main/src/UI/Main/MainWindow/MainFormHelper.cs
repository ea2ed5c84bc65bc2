/*
 * Static helpers for the main window, all working through the shared MainHost.Current state. They
 * launch the external template editor on an XML file and edit or delete page items through modal
 * dialogs under access-control checks. They also decide the enabled state of several routed
 * commands and edit the project title. CheckUpgradeAllProjects upgrades the web project, each
 * linked template project, the widgets project and the widgets template project, in that order. It
 * then stores settings, can write database views, and can start a complete website build.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.Main.Code.App;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Project.Configuration;
using NorvoFen.Main.UI.Tools;
using NorvoFen.Main.UI.PageItems.Articles;
using NorvoFen.Main.UI.PageItems.Databases;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Template.Core;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using NorvoFen.RuntimeBusinessLogic.Template.Upgrading;
using NorvoFen.RuntimeBusinessLogic.TemplateWebbingConnection;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Upgrading;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.LicensingV11;
using NorvoFen.Main.Code;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Common.IO;

namespace NorvoFen.Main.UI.Main.MainWindow
{
    internal class MainFormHelper
    {
        /// <summary>
        /// The executable is looked up in the template editor folder, and the working directory is
        /// the folder that contains the XML file.
        /// </summary>
        internal static void StartZpte(string templateXmlFilePath)
        {
            var folderTemplateEditorFolder = MainHost.Current.FolderStorageManager.TemplateEditorFolderPath;
            string zpteExe =
                Zeta.EnterpriseLibrary.Common.IO.PathHelper.Combine(folderTemplateEditorFolder.FullName, "NorvoFenTemplateEditor.exe");
            // Quoting keeps a path that contains spaces as a single argument.
            string arguments = "\"" + templateXmlFilePath + "\"";
            string workingDirectory =
                ZetaLongPaths.ZlpPathHelper.GetDirectoryPathNameFromFilePath(templateXmlFilePath);

            // CompletePaths is applied to the executable, the arguments and the working directory
            // only when a web project is loaded; otherwise the raw strings are used.
            if (!MainHost.Current.WebProject.IsEmpty)
            {
                zpteExe = MainHost.Current.WebProject.CompletePaths(zpteExe);
                arguments = MainHost.Current.WebProject.CompletePaths(arguments);
                workingDirectory = MainHost.Current.WebProject.CompletePaths(workingDirectory);
            }

            var shellExecuteInfo = new ShellExecuteInformation
            {
                FileName = zpteExe,
                UseHttpPostIfApplicable = false,
                Arguments = arguments,
                WorkingDirectory = workingDirectory
            };
            shellExecuteInfo.Execute();
        }

        /// <summary>
        /// The dialog works on a clone, so Cancel leaves the original untouched. Only on OK are the
        /// edits copied back and then stored through the form. The access check's scope covers the
        /// whole dialog and ends when the using block disposes it. Page item types other than
        /// article and database throw.
        /// </summary>
        public static DialogResult EditPageItem(WebPageItem pageItem)
        {
            using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
            {
                var clone = pageItem.Clone(OutputInformation.All) as WebPageItem;
                switch (pageItem.Type)
                {
                    // Artikel
                    case PageItemType.Article:
                        using (var form = new ArticleEditForm())
                        {
                            form.PageItem = clone as WebArticle;
                            DialogResult result = form.ShowDialog(Form.ActiveForm);
                            if (result == DialogResult.OK)
                            {
                                // Copying back comes before DecideAndStore, so the form stores the
                                // original item with the edits already applied.
                                pageItem.CopyFrom(clone, OutputInformation.All);
                                form.DecideAndStore(pageItem);
                            }

                            return result;
                        }

                    // Datenbank
                    case PageItemType.Database:
                        using (var form = new DatabaseEditForm())
                        {
                            form.PageItem = clone as WebDatabase;
                            DialogResult result = form.ShowDialog(Form.ActiveForm);
                            if (result == DialogResult.OK)
                            {
                                pageItem.CopyFrom(clone, OutputInformation.All);
                                form.DecideAndStore(pageItem);
                            }

                            return result;
                        }

                    // sonst 'ne Exception
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// The delete dialog is given a one-item collection. OK deletes the item and removes it
        /// from the main form's area lists. Retry navigates to the page and item that the form
        /// reports through PageID and PageItemID. Any other result changes nothing. The result is
        /// returned so the caller can react to it.
        /// </summary>
        public static DialogResult DeletePageItem(WebPageItem pageItem)
        {
            using (var form = new DeleteUsedElementForm())
            {
                var list = new WebPageItemCollection();
                list.Add(pageItem);
                form.SetElement(list);
                DialogResult result = form.ShowDialog(Form.ActiveForm);
                switch (result)
                {
                    case DialogResult.OK:
                        // The delete permission is checked only after the user has confirmed, and
                        // only around the delete call. Removing the item from the area lists
                        // happens outside that scope.
                        using (MainHost.Current.WebProject.AccessControlCentral.Check(AccessOperation.Delete, pageItem))
                        {
                            pageItem.Delete(OutputInformation.All);
                        }

                        ((MainForm) MainHost.Current.ApplicationContext.MainForm).AreaTabControl.CombinedAreaLists.RemoveItem(
                            pageItem);
                        break;
                    case DialogResult.Retry:
                        DeleteUsedElementForm.Goto(form.PageID, form.PageItemID);
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Routing callback: for each command it recognises, it sets isEnabled and returns
        /// WasProcessed. For any other command it leaves isEnabled untouched and returns
        /// ContinueRouting, so later handlers can decide.
        /// </summary>
        public static UICommandResultInformation CheckCommandEnabled(ref bool isEnabled,
            UICommand command, UICommandArgs args)
        {
            AppCommandStateContext appCommandStateContext = MainHost.Current.CommonUIStateContext;
            if (command == AppCommandTypes.ReadBackExternallyEditedArticle)
            {
                // ExternEditManager is null-checked before HasEditingItems is called; without a
                // loaded project the command is disabled.
                isEnabled = appCommandStateContext.IsWebProjectLoaded && (MainHost.Current.ExternEditManager != null) &&
                            MainHost.Current.ExternEditManager.HasEditingItems(false);
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.EditWebSettings)
            {
                isEnabled = appCommandStateContext.IsWebProjectLoaded && appCommandStateContext.IsWebMaster;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.ConfigureWebProject)
            {
                isEnabled = appCommandStateContext.IsWebProjectLoaded && appCommandStateContext.IsWebMaster;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.CreateBackup)
            {
                isEnabled = appCommandStateContext.IsWebProjectLoaded && appCommandStateContext.IsAdministrator;
                return UICommandResultInformation.WasProcessed;
            }

            // The four checks above do not use the project, so it is read only from here on.
            WebProject webProject = MainHost.Current.WebProject;

            if (command == AppCommandTypes.ShowUserManagement)
            {
                // Short-circuit evaluation means the project's SettingsGeneral is read only when a
                // project is loaded. Besides that, the command needs the AccessControlManagement
                // license feature, administrator rights, and user management not disabled in the
                // project settings.
                isEnabled = appCommandStateContext.IsWebProjectLoaded &&
                            MainHost.Current.LicenseManager.HasFeature(FeatureTypes.AccessControlManagement) &&
                            appCommandStateContext.IsAdministrator && !webProject.SettingsGeneral.UserManagementDisabled;
                return UICommandResultInformation.WasProcessed;

            }

            if (command == AppCommandTypes.ImportWebsite)
            {
                // Importing does not depend on a loaded project, so this command is always
                // enabled.
                isEnabled = true;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.ConfigureLayout)
            {
                // Also requires the project object itself to report IsLoaded, layout changes to be
                // allowed, and a non-empty layout folder name.
                isEnabled = appCommandStateContext.IsWebProjectLoaded && webProject.IsLoaded &&
                            webProject.SettingsGeneral.AllowChangingOfLayout &&
                            !string.IsNullOrEmpty(webProject.SettingsLayout.LayoutFolderName);
                return UICommandResultInformation.WasProcessed;
            }

            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Returns true only when the user clicked OK and the form reports a change. The form is
        /// disposed on every path.
        /// </summary>
        public static bool EditWebProjectTitle()
        {
            using (var form = new EditWebProjectTitleForm())
            {
                if (form.ShowDialog(Form.ActiveForm) == DialogResult.OK && form.AnythingChanged)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The force flag is passed unchanged to every upgrade converter. Because the wait cursor
        /// is disposed in the finally block, the cursor is restored even when a declined
        /// confirmation aborts the method with SilentException.
        /// </summary>
        internal static void CheckUpgradeAllProjects(Form form, WebProject webProject, bool force)
        {
            var waitCursor = new WaitCursor(form);
            try
            {
                // Set only when confirmation is asked for a major version upgrade, and used at the
                // end to start a complete build.
                bool isMajorUpgrade = false;
                // website project
                using (var upgradeConverter = new WebProjectUpgradeConverter(MainHost.Current, webProject, force))
                {
                    if (upgradeConverter.NeedUpgradeDatabase)
                    {
                        // A major upgrade asks with a freeware-specific or a general message; both
                        // default to No (Button2). Declining renames the web path back and then
                        // aborts the rest of the method.
                        if (upgradeConverter.ShouldAskConfirm && upgradeConverter.IsMajorVersionUpgrade)
                        {
                            isMajorUpgrade = true;
                            if (MainHost.Current.LicenseManager.CurrentVersion.VersionType == VersionTypes.Freeware)
                            {
                                if (MainHost.Current.MessageBoxShow(form,
                                    Resources.SR_ConfirmUpgradeMajorFreeware,
                                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    // rename back WebPath
                                    WebProjectUpgradeConverter.CheckRenameWebPathBackToVersion10(new FileOrDirectoryInfo(webProject.SettingsGeneral.BaseFolder));
                                    throw new SilentException();
                                }
                            }
                            else
                            {
                                if (MainHost.Current.MessageBoxShow(form, Resources.SR_ConfirmUpgradeMajor,
                                    RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                {
                                    // rename back WebPath
                                    WebProjectUpgradeConverter.CheckRenameWebPathBackToVersion10(new FileOrDirectoryInfo(webProject.SettingsGeneral.BaseFolder));
                                    throw new SilentException();
                                }
                            }
                        }
                        else if (upgradeConverter.ShouldAskConfirm &&
                                 MainHost.Current.MessageBoxShow(form, Resources.SR_ConfirmUpgradeMinor,
                                     RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question,
                                     MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        {
                            // Declining a minor upgrade aborts as well, but without renaming the
                            // web path back.
                            throw new SilentException();
                        }

                        // The upgrade is handed to the progress object as a delegate, with no
                        // cancellation offered. The block is empty, so the object is only created
                        // and then disposed before the settings are stored.
                        using (new BackgroundWorkerLongProgressGui(MainHost.Current,
                            delegate { upgradeConverter.UpgradeDatabase(); },
                            Resources.Str_MainForm_CheckUpgradeAllProjects_UpgradeProgressText,
                            ProgressCancellationMode.NoCancellation))
                        {
                        }

                        // These calls store the settings of MainHost.Current.WebProject rather
                        // than the webProject parameter.
                        MainHost.Current.WebProject.SettingsGeneral.Store();
                        MainHost.Current.WebProject.SettingsOutput.Store();
                        MainHost.Current.WebProject.SettingsLayout.Store();
                    }
                }

                // template projects
                WebSettingsTemplateLink[] templateLinks = webProject.SettingsTemplateLink.TemplateLinks;
                // With no template links, this loop is skipped entirely.
                if (templateLinks != null)
                {
                    foreach (var templateLink in templateLinks)
                    {
                        // Each linked template project is checked on its own and stored only when
                        // its database was upgraded.
                        TemplateProject templateProject = templateLink.GetTemplateProject();

                        using (var upgradeConverter = new TemplateProjectUpgradeConverter(MainHost.Current,
                            templateProject, force))
                        {
                            if (upgradeConverter.NeedUpgradeDatabase)
                            {
                                using (new BackgroundWorkerLongProgressGui(MainHost.Current,
                                    delegate { upgradeConverter.UpgradeDatabase(); },
                                    Resources.Str_MainForm_CheckUpgradeAllProjects_UpgradeProgressText,
                                    ProgressCancellationMode.NoCancellation))
                                {
                                }

                                templateProject.Store();
                            }
                        }
                    }
                }

                // widgets project
                WebProject widgetsWebProject = MainHost.Current.WebProject.WidgetsWebProject;
                // The widgets project comes from the current host project, not from the webProject
                // parameter.
                using (
                    var upgradeConverter = new WebProjectUpgradeConverter(MainHost.Current, widgetsWebProject, force))
                {
                    if (upgradeConverter.NeedUpgradeDatabase)
                    {
                        using (new BackgroundWorkerLongProgressGui(MainHost.Current,
                            delegate { upgradeConverter.UpgradeDatabase(); },
                            Resources.Str_MainForm_CheckUpgradeAllProjects_UpgradeProgressText,
                            ProgressCancellationMode.NoCancellation))
                        {
                        }

                        widgetsWebProject.SettingsGeneral.Store();
                        widgetsWebProject.SettingsGeneral.Store();
                        widgetsWebProject.SettingsOutput.Store();
                        widgetsWebProject.SettingsLayout.Store();
                    }
                }

                // widgets template project
                TemplateProject templateProjectFromWidget =
                    MainHost.Current.WebProject.TemplateProjectsManager.GetWidgetsTemplateProject();
                // The widgets template project goes through the same check, upgrade and store
                // steps as the linked template projects.
                using (
                    var upgradeConverter = new TemplateProjectUpgradeConverter(MainHost.Current,
                        templateProjectFromWidget, force))
                {
                    if (upgradeConverter.NeedUpgradeDatabase)
                    {
                        using (new BackgroundWorkerLongProgressGui(MainHost.Current,
                            delegate { upgradeConverter.UpgradeDatabase(); },
                            Resources.Str_MainForm_CheckUpgradeAllProjects_UpgradeProgressText,
                            ProgressCancellationMode.NoCancellation))
                        {
                        }

                        templateProjectFromWidget.Store();
                    }
                }

                // When the command line asked for it, database views are written only after all
                // projects have been upgraded.
                if (ProducerCommandLineInfo.Current.WantCreateDatabaseViews)
                {
                    var cla = new CommandLineProcessor(form);
                    cla.ProcessCommand(CommandLineCommands.WriteViewsToDatabase);
                }

                // These are stored on every run, whether or not anything was upgraded.
                webProject.SettingsGeneral.Store();
                webProject.SettingsOutput.Store();
                webProject.SettingsLayout.Store();

                // A project folder with no "Preview" subfolder triggers a complete website build.
                // The major-upgrade check below is independent, so both can issue the build
                // command.
                bool betaTesterFirstToSecond = (webProject.ProjectFolderPath.GetDirectories("Preview").Length == 0);
                if (betaTesterFirstToSecond)
                {
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
                }

                if (isMajorUpgrade)
                {
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteComplete);
                }
            }
            finally
            {
                // Runs on every exit path, including SilentException and upgrade failures.
                waitCursor.Dispose();
            }
        }
    }
}
