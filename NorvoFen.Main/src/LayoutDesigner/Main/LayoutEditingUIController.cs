/*
 * Lets the user pick or edit the web project's layout in a modal designer dialog and then rebuilds
 * the project's templates from the choice. ConfigureLayout first checks whether the project allows
 * layout changes. It then resolves what to do when the stored layout is missing, shows the
 * designer, and applies the result on a background progress worker. When a missing layout is being
 * replaced, that worker first writes a zip backup of a second copy of the project. The apply
 * helpers are shared with other callers: layout or variant onto the template first, then template
 * changes onto the project and, if visible, its preview.
 */
#region  ================== Namespaces ==================

using System;
using System.Windows.Forms;
using NorvoFen.Main.Project.WebsiteGeneration;
using NorvoFen.Main.LayoutDesigner.Main;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Common.RuntimeHost.UIHelpers;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.RuntimeBusinessLogic.AppHost;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.Exceptions;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup.Targets;
using ZetaLongPaths;
using NorvoFen.RuntimeBase;
using NorvoFen.Main.Properties;

#endregion

namespace NorvoFen.Main.LayoutDesigner.Main
{
    internal static class LayoutEditingUIController
    {
        #region enums

        /// <summary>
        /// Outcome of checkAskLayoutNotFound, which decides whether ConfigureLayout goes on and in
        /// which mode it opens the designer.
        /// </summary>
        private enum LayoutNotFoundWhatToDo
        {
            LayoutWasFoundDoNothing = 0,
            LayoutNotFoundCancel = 1,
            LayoutNotFoundSelectNewOne = 2
        } ;

        #endregion

        #region layout switching

        /// <summary>
        /// information is optional and passed unchanged to the designer form's Initialize. When the
        /// project forbids layout changes, only a warning box is shown.
        /// </summary>
        public static void ConfigureLayout(LayoutConfigurationInformation information = null)
        {
            WebProject webProject = MainHost.Current.WebProject;
            if (webProject.SettingsGeneral.AllowChangingOfLayout)
            {
                // Pauses command-routing idle processing for as long as the prompts, the designer
                // dialog and the apply step are running.
                using (new UICommandRoutingIdlePauser())
                {
                    LayoutNotFoundWhatToDo cont = checkAskLayoutNotFound(webProject);
                    switch (cont)
                    {
                        case LayoutNotFoundWhatToDo.LayoutNotFoundCancel:
                            return;
                        case LayoutNotFoundWhatToDo.LayoutWasFoundDoNothing:
                        case LayoutNotFoundWhatToDo.LayoutNotFoundSelectNewOne:
                            // Layout and variant are read only when the settings report an
                            // existing layout; otherwise both stay null and the designer opens in
                            // select-new mode.
                            Layout layout = webProject.SettingsLayout.ExistsLayout ? webProject.SettingsLayout.Layout : null;
                            LayoutSnapshot variant = webProject.SettingsLayout.ExistsLayout ? webProject.SettingsLayout.Variant : null;

                            // A null layout is accepted only when the user chose to pick a
                            // different one. In every other case it is treated as an error naming
                            // the configured layout folder.
                            if (layout == null && cont != LayoutNotFoundWhatToDo.LayoutNotFoundSelectNewOne)
                            {
                                throw new Exception(string.Format(Properties.Resources.LayoutWithNameNotFound, webProject.SettingsLayout.LayoutFolderName));
                            }

                            // Runs even when layout is null, which happens in the select-new case.
                            LayoutDownloadUIController.CheckDownloadLayout(webProject, layout, null, false);

                            using (var form = new LayoutDesignerMainForm())
                            {
                                // The third argument tells the designer that no current layout
                                // exists and a new one must be chosen.
                                form.Initialize(layout, variant, (cont == LayoutNotFoundWhatToDo.LayoutNotFoundSelectNewOne), information);
                                if (form.ShowDialog(MainHost.Current.ApplicationContext.MainForm) == DialogResult.OK)
                                {
                                    // Both values are read before the worker starts, and the
                                    // worker lambda captures them. Per
                                    // ApplyLayoutModificationsToTemplate, an empty variant file
                                    // name means "apply the plain layout".
                                    Layout newLayout = form.GetNewLayout();
                                    string newVariantFileName = form.GetNewVariantFileName();

                                    var parameters = new BackgroundWorkerLongProgressGuiParameters
                                                     {
                                                         Host = MainHost.Current,
                                                         Worker =
                                                             ((sender, context) =>
                                                                 {
                                                                     // Applies the host's culture on the worker's thread,
                                                                     // so resource strings reported from here are in the
                                                                     // UI language.
                                                                     MainHost.Current.ApplyCulture();
                                                                     var worker = (BackgroundWorkerLongProgress)sender;
                                                                     // A backup is made only when a missing layout is
                                                                     // being replaced. Selecting a new layout for a
                                                                     // project whose layout exists skips it.
                                                                     if(cont == LayoutNotFoundWhatToDo.LayoutNotFoundSelectNewOne)
                                                                     {
                                                                        worker.ReportProgress(0, Resources.CreatingBackup);

                                                                        // The backup is taken from a separately manufactured
                                                                        // project loaded from the same base folder, not from
                                                                        // the open webProject instance.
                                                                        WebProject newWebProject = MainHost.Current.ManufactureNewWebProject(false);
                                                                        // Hooks allowOpenHelper so this second load is not
                                                                        // refused by the project's open check.
                                                                        newWebProject.Events.CheckOpen.Add(allowOpenHelper);
                                                                        newWebProject.Load(new ZlpFileOrDirectoryInfo(webProject.SettingsGeneral.BaseFolder)); 


                                                                        var backupController = new CoreBackupController(newWebProject, MainHost.Current, MainHost.Current, new ZipFileBackupTargetWriter(newWebProject, MainHost.Current, null));
                                                                        var webProjectBackupSettings = new WebProjectBackupSettings(newWebProject, MainHost.Current);

                                                                        // The backup includes media, templates and the
                                                                        // current layout. It skips the output folder, does
                                                                        // not download online data and does not publish to a
                                                                        // web server.
                                                                        backupController.CreateBackup(new CoreBackupInformation
                                                                                                      {
                                                                                                          BackupDestinationFolderPath = webProjectBackupSettings.DestinationFolderPath,
                                                                                                          DownloadOnlineData = false,
                                                                                                          IncludeMedia = true,
                                                                                                          IncludeTemplates = true,
                                                                                                          IncludeOutputFolder = false,
                                                                                                          IncludeCurrentLayout = true,
                                                                                                          WantPublishToWebServer = false
                                                                                                      }
                                                                                     );
                                                                     }
                                                                     worker.ReportProgress(0, Resources.ApplyingNewLayout);
                                                                     // Always runs in this order: the layout or variant
                                                                     // is written into the template first, then template
                                                                     // changes are pushed into the project. The true
                                                                     // argument tells the snapshot path the layout is
                                                                     // already a temporary copy.
                                                                     LayoutEditingUIController.ApplyLayoutModificationsToTemplate(webProject, newLayout, newVariantFileName, true);
                                                                     LayoutEditingUIController.ApplyTemplateModificationsToWebProject(webProject);
                                                                 }),
                                                         ProgressChanged =
                                                             (sender, args) =>
                                                                 {
                                                                     // Only non-empty string states change the dialog
                                                                     // text; progress reports without a message leave the
                                                                     // previous text in place.
                                                                     var progress = (args.UserState) as string;
                                                                     if (!string.IsNullOrEmpty(progress))
                                                                     {
                                                                         var worker = (BackgroundWorkerLongProgress)sender;
                                                                         worker.OwningForm.ProgressText = progress;
                                                                     }
                                                                 },
                                                         CancellationMode = ProgressCancellationMode.DisabledAlwaysAndAllowDoWorkerToCancel,
                                                         Text = Resources.ApplyingNewLayout
                                                     };

                                    // The block body is empty, so everything this does happens in
                                    // the GUI object's construction and disposal.
                                    using (var gui = new BackgroundWorkerLongProgressGui(parameters))
                                    {
                                    }
                                }
                                // Runs after a Cancel as well as after an applied layout. It is
                                // skipped if anything above throws, because it is not in a finally
                                // block.
                                form.CleanupTemporaryFiles();
                            }
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            else MainHost.Current.MessageBoxShow(MainHost.Current.ApplicationContext.MainForm, Properties.Resources.LayoutSelectionForbidden, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Forces every open check on the backup copy to succeed, so the project's normal open
        /// check cannot block the load.
        /// </summary>
        private static void allowOpenHelper(object s, WebProjectCheckOpenEventArgs a)
        {
            a.Success = true;
        }

        /// <summary>
        /// Asks a question only when the settings report no existing layout. Yes maps to selecting
        /// a new layout, and No or closing the box maps to cancel. An existing layout returns
        /// LayoutWasFoundDoNothing without any prompt.
        /// </summary>
        private static LayoutNotFoundWhatToDo checkAskLayoutNotFound(WebProject webProject)
        {
            if (!webProject.SettingsLayout.ExistsLayout)
            {
                // Yes is the default button and is relabelled as "select different layout"; No is
                // relabelled as cancel.
                var dialogResult = MainHost.Current.MessageBoxShow(
                    new MyMessageBoxInformation
                    {
                        Owner = MainHost.GetIntelligentActiveForm(null),
                        Text = Properties.Resources.LayoutEditingUIController_CheckAskLayoutNotFound,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Warning,
                        DefaultButton = MessageBoxDefaultButton.Button1
                    }
                        .SetButtonText(DialogResult.Yes, Properties.Resources.ButtonSelectDifferentLayout)
                        .SetButtonText(DialogResult.No, Properties.Resources.CancelButton)
                    );

                if (dialogResult == DialogResult.Yes)
                {
                    return LayoutNotFoundWhatToDo.LayoutNotFoundSelectNewOne;
                }

                return LayoutNotFoundWhatToDo.LayoutNotFoundCancel;
            }

            return LayoutNotFoundWhatToDo.LayoutWasFoundDoNothing;
        }

        /// <summary>
        /// Chooses between two apply paths based on the variant name. Null or empty applies
        /// newLayout as-is through LayoutController. Any other value looks up the named snapshot in
        /// the layout's folder and the project's local variants folder, then applies layout and
        /// variant together. Both paths pass DoNotOverride.
        /// </summary>
        internal static void ApplyLayoutModificationsToTemplate(WebProject webProject, Layout newLayout, string newVariantFileName, bool isAlreadyTemporaryLayout)
        {
            if (string.IsNullOrEmpty(newVariantFileName))
            {
                var layoutController = new LayoutController();
                layoutController.ApplyLayoutToWebProject(MainHost.Current, newLayout, webProject, webProject.TemplateProjectsManager, OverrideAllowApplyLayout.DoNotOverride);
            }
            else
            {
                LayoutSnapshot variant = LayoutSnapshotManager.GetSnapshotByName(MainHost.Current, webProject, newLayout.FolderNameIntelligent,
                                                                               newVariantFileName, webProject.SettingsGeneral.LocalVariantsFolder);

                LayoutSnapshotManager.ApplyLayoutAndVariantToWebProject(MainHost.Current, newLayout, variant, webProject, webProject.TemplateProjectsManager, null, isAlreadyTemporaryLayout, OverrideAllowApplyLayout.DoNotOverride);
            }
        }

        /// <summary>
        /// Convenience overload bound to the current host and its open web project.
        /// </summary>
        public static void HighLevelApplyTemplateModificationsToWebProject()
        {
            MainHost host = MainHost.Current;
            WebProject webProject = host.WebProject;
            LayoutEditingUIController.HighLevelApplyTemplateModificationsToWebProject(host, webProject);
        }

        /// <summary>
        /// Unlike ApplyLayoutModificationsToTemplate, this runs the layout controller with Override
        /// before refreshing the project from the template.
        /// </summary>
        public static void HighLevelApplyTemplateModificationsToWebProject(IRuntimeBusinessLogicHost host, WebProject webProject)
        {
            var layoutController = new LayoutController();
            layoutController.HighLevelApplyTemplateModificationsToWebProject(host, webProject, OverrideAllowApplyLayout.Override);
            ApplyTemplateModificationsToWebProject(webProject);
        }

        /// <summary>
        /// Refreshes the project from its templates with Override, then regenerates the current
        /// page and updates the preview only while it is visible. The cast assumes the
        /// application's main form is a MainForm and throws if it is not.
        /// </summary>
        internal static void ApplyTemplateModificationsToWebProject(WebProject webProject)
        {
            var templateRefreshController = new TemplateRefreshController(MainHost.Current, webProject, webProject.TemplateProjectsManager);
            templateRefreshController.ApplyTemplateModificationsToWebProject(false, OverrideAllowApplyLayout.Override);

            var mainForm = (MainForm)MainHost.Current.ApplicationContext.MainForm;
            if (mainForm.AreaTabControl.IsPreviewVisible)
            {
                // Generation runs before CheckDoUpdatePreview, so the preview is refreshed from
                // the freshly generated page.
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
                mainForm.AreaTabControl.CheckDoUpdatePreview(null);
            }
        }

        #endregion
    }
}
