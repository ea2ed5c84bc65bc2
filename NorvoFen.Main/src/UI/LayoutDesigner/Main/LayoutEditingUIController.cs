/*
 * Lets the user edit the current project's layout in a modal designer dialog. When the dialog is
 * accepted, the chosen layout and optional variant are applied to the project's template under a
 * background progress window. Applying is done with the layout alone when no variant file name is
 * present, and with the layout plus its variant snapshot otherwise. Both the dialog path and the
 * settings-based re-apply end in the same private step. That step refreshes the project from its
 * template and, while a preview is shown, regenerates the current page and updates the preview.
 */
#region

using System;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Code.WebServer;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Template.Core.Entities;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts;
using NorvoFen.RuntimeBusinessLogic.Template.Layouts.Snapshots;
using NorvoFen.RuntimeGui.Progress;

#endregion

namespace NorvoFen.Main.UI.LayoutDesigner.Main
{
    internal static class LayoutEditingUIController
    {
        #region Methods

        public static void ConfigureLayout()
        {
            var webProject = MainHost.Current.WebProject;
            // When the settings forbid changing the layout, only a warning box is shown and
            // nothing is applied.
            if (webProject.SettingsGeneral.AllowChangingOfLayout)
            {
                // Held in a using block so it is disposed once the dialog and any apply work end,
                // including when an exception is thrown.
                using (var iconChanger = new UICommandRoutingIdlePauser())
                {
                    var layout = webProject.SettingsLayout.Layout;
                    var variant = webProject.SettingsLayout.Variant;

                    // A missing layout aborts with an exception that names the configured folder,
                    // before any dialog is created.
                    if (layout == null)
                    {
                        throw new Exception(string.Format(Resources.LayoutEditingUIController_ConfigureLayout_Layout_with_name___0___cannot_be_found_, webProject.SettingsLayout.LayoutFolderName));
                    }

                    using (var layoutDesignerMainForm = new LayoutDesignerMainForm())
                    {
                        layoutDesignerMainForm.Initialize(layout, variant);

                        // Only an OK result applies changes; on any other result the temporary
                        // files are still cleaned up below.
                        if (layoutDesignerMainForm.ShowDialog(MainHost.Current.ApplicationContext.MainForm) == DialogResult.OK)
                        {
                            var newLayout = layoutDesignerMainForm.GetNewLayout();
                            var newVariantFileName = layoutDesignerMainForm.GetNewVariantFileName();

                            // The using body is empty, so all the effect comes from constructing
                            // and disposing the progress object; the refresh is in the same
                            // delegate so it follows the apply.
                            using (new BackgroundWorkerLongProgressGui(MainHost.Current,
                                (sender, args) => {
                                    ApplyLayoutModificationsToTemplate(webProject, newLayout, newVariantFileName, true);

                                    applyTemplateModificationsToWebProject();
                                },
                                Resources.MainForm_editlayoutToolStripMenuItem_ItemClick_Neues_Layout_wird_angewendet_,
                                ProgressCancellationMode.NoCancellationAndNoCancelButton))
                            {
                            }
                        }

                        // Runs whether or not the dialog was accepted, but is skipped if applying
                        // throws.
                        layoutDesignerMainForm.CleanupTemporaryFiles();
                    }
                }
            }
            else
            {
                MainHost.Current.MessageBoxShow(
                    MainHost.Current.ApplicationContext.MainForm,
                    Resources.Str_UIMain_CannotSelectLayoutBecauseBeingForbidden,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Does not refresh the project afterwards; callers run the template refresh themselves.
        /// </summary>
        internal static void ApplyLayoutModificationsToTemplate(
            RuntimeBusinessLogic.Webbing.Projects.WebProject webProject,
            Layout newLayout,
            string newVariantFileName,
            bool isAlreadyTemporaryLayout)
        {
            if (string.IsNullOrEmpty(newVariantFileName))
            {
                var lc = new LayoutController();
                lc.ApplyLayoutToWebProject(MainHost.Current, newLayout, webProject, webProject.TemplateProjectsManager);
            }
            else
            {
                // The snapshot is looked up by the layout's folder name, the variant file name and
                // the project's local variants folder.
                var variant = LayoutSnapshotManager.GetSnapshotByName(
                    MainHost.Current,
                    newLayout.FolderNameIntelligent,
                    newVariantFileName,
                    webProject.SettingsGeneral.LocalVariantsFolder);

                LayoutSnapshotManager.ApplyLayoutAndVariantToWebProject(
                    MainHost.Current,
                    newLayout,
                    variant,
                    webProject,
                    webProject.TemplateProjectsManager,
                    null,
                    isAlreadyTemporaryLayout);
            }
        }

        /// <summary>
        /// Re-applies the layout and variant stored in the project settings. The template refresh
        /// at the end runs even when no layout folder name is set or the layout cannot be loaded.
        /// </summary>
        public static void HighLevelApplyTemplateModificationsToWebProject()
        {
            var webProject = MainHost.Current.WebProject;
            if (!string.IsNullOrEmpty(webProject.SettingsLayout.LayoutFolderName))
            {
                var layout = webProject.SettingsLayout.Layout;
                if (layout != null)
                {
                    if (string.IsNullOrEmpty(webProject.SettingsLayout.VariantFileName))
                    {
                        var lc = new LayoutController();
                        lc.ApplyLayoutToWebProject(MainHost.Current, layout, webProject, webProject.TemplateProjectsManager);
                    }
                    else
                    {
                        var variant = webProject.SettingsLayout.Variant;
                        // A variant file name with no loadable variant falls back to applying the
                        // layout alone.
                        if (variant == null)
                        {
                            // Variante wurde erst im Layout-Dialog angelegt!?!?!?
                            var lc = new LayoutController();
                            lc.ApplyLayoutToWebProject(MainHost.Current, layout, webProject, webProject.TemplateProjectsManager);
                        }
                        else
                        {
                            // Passes false for isAlreadyTemporaryLayout, unlike the dialog path,
                            // which passes true.
                            LayoutSnapshotManager.ApplyLayoutAndVariantToWebProject(
                                MainHost.Current,
                                layout,
                                variant,
                                MainHost.Current.WebProject,
                                MainHost.Current.WebProject.TemplateProjectsManager,
                                null,
                                false);
                        }
                    }
                }
            }

            applyTemplateModificationsToWebProject();
        }

        /// <summary>
        /// Works on MainHost.Current.WebProject rather than a passed project. The cast below throws
        /// if the application's main form is not a MainForm.
        /// </summary>
        static void applyTemplateModificationsToWebProject()
        {
            var controller = new TemplateRefreshController(MainHost.Current, MainHost.Current.WebProject, MainHost.Current.WebProject.TemplateProjectsManager);
            controller.ApplyTemplateModificationsToWebProject(false);

            var mainForm = (MainForm) MainHost.Current.ApplicationContext.MainForm;

            // Page generation and the preview update happen only while the preview is visible.
            if (mainForm.AreaTabControl.IsPreviewVisible)
            {
                // Zuerst Ausgabe generieren, damit die geänderten Dateien beim nachfolgenden Editvorgang aktualisiert wurden
                // Dies ist auch nicht so schlimm, das zusätzliche Rendern
                UICommandRoutingEngine.Current.ExecuteCommand(
                    AppCommandTypes.GenerateCurrentPage);

                mainForm.AreaTabControl.CheckDoUpdatePreview(null);
            }
        }

        #endregion
    }
}
