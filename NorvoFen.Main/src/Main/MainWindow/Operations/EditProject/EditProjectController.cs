/*
 * Runs the main window's project editing commands: each shows a modal dialog over the current
 * active form and, when confirmed, stores settings, marks pages dirty and asks for a rebuild. The
 * methods share one shape: show the form, act on its result flags, then refresh the owner through
 * the injected IUpdateUI or tell the command routing engine that command state changed. Pages are
 * always marked dirty before BuildWebsiteCurrentPage is executed, so the build runs with the pages
 * already flagged. Instance methods need the owner given to the constructor; the static ones do
 * not use it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using EltaTor.Logging;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Layout.LayoutDesigner.Main.Form;
using NorvoFen.Main.Project.Configuration;
using NorvoFen.Main.Project.Configuration.Configure;
using NorvoFen.Main.Project.PublishingSettings;
using NorvoFen.Main.Project.Settings;
using NorvoFen.Main.Project.Settings.WebSettings;
using NorvoFen.Main.Shop;
using NorvoFen.Main.UserManagement.Main;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.InlineEditing;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.UrlRewriting;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Main.MainWindow.Operations.EditProject
{
    internal sealed class EditProjectController
    {
        /// <summary>
        /// Owner refreshed with PerformUpdateUI(null) after a confirmed change; it is not checked
        /// for null here.
        /// </summary>
        private readonly IUpdateUI _owner;

        public EditProjectController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void EditWebProjectTitle()
        {
            using (var frm = new EditWebProjectTitleForm())
            {
                // The dialog is owned by the form from GetIntelligentActiveForm, so it stays modal
                // over whatever window is active.
                var dr = frm.ShowDialog(MainHost.GetIntelligentActiveForm());
                // Pages are marked dirty only when the dialog is confirmed and reports a real
                // change; confirming without changes skips both the dirty marking and the build.
                if (dr == DialogResult.OK && frm.AnythingChanged)
                {
                    var project = MainHost.Instance.Project;
                    project.DependencyManager.SetAllPagesDirty("Web-Projekt-Titel wurde geändert.",
                        PageSetDirtyMode.OnlyPhysicalFile);
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                    _owner.PerformUpdateUI(null);
                }

                // This is independent of AnythingChanged, so a confirmed dialog can both apply a
                // title change and then open the title settings, in that order.
                if (dr == DialogResult.OK && frm.WantSettings)
                {
                    LayoutEditingQuickHelper.EditTitleSettings();
                }
            }
        }

        public void TogglePreviewVisibility()
        {
            var helper = new PreviewVisibilityHelper(MainHost.Instance.Project);

            // Only the two known modes are toggled; any other value throws before anything is
            // marked dirty or rebuilt.
            switch (helper.Mode)
            {
                case MainWindowInlineEditingMode.PreviewVisible:
                    helper.Mode = MainWindowInlineEditingMode.PreviewHidden;
                    break;
                case MainWindowInlineEditingMode.PreviewHidden:
                    helper.Mode = MainWindowInlineEditingMode.PreviewVisible;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }


            // Unlike the title and settings changes, this uses LayoutOnly mode, and the message
            // records the new mode after the toggle.
            MainHost.Instance.Project.DependencyManager.SetAllPagesDirty(
                $"Inline-Editing-Sichtbarkeit wurde geändert (Modus: „{helper.Mode}“).",
                PageSetDirtyMode.LayoutOnly);

            // The cast to the concrete MainForm is needed to reach AreaTabControl; a main form of
            // another type throws InvalidCastException.
            var mainForm = (Main.MainWindow.Core.MainForm) MainHost.Instance.ApplicationContext.MainForm;
            // The preview tab is activated before the build command runs.
            mainForm.AreaTabControl.ActivatePreviewTabPage();
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
            _owner.PerformUpdateUI(null);
        }

        public void EditWebSettings()
        {
            var project = MainHost.Instance.Project;
            // Reloading first makes the dialog start from stored values rather than unsaved
            // in-memory edits.
            project.SettingsGeneral.Load();

            // Snapshots of cloud mode, lock mode and URL rewriting are taken before the dialog, so
            // after saving only the subsystems whose state flipped are reinitialized.
            var before_cloudMode = project.CloudManager.IsCloudMode;
            var before_lockMode = project.ProjectLockManager.IsLockMode;
            var beforeUrlRewritingActive = new UrlRewritingSettings(project).IsActive;

            using (var frm = new EditWebSettingsForm())
            {
                var dr = frm.ShowDialog(MainHost.GetIntelligentActiveForm());
                if (dr == DialogResult.OK)
                {
                    // All settings groups are stored or flushed before the comparisons below,
                    // which read the saved state.
                    project.SettingsGeneral.Store();
                    project.SettingsOutput.Store();
                    project.SettingsLayout.Store();
                    project.SettingsDynamic.Flush();
                    if (before_cloudMode != project.CloudManager.IsCloudMode)
                    {
                        project.CloudManager.Reinitialize();
                    }

                    if (before_lockMode != project.ProjectLockManager.IsLockMode)
                    {
                        project.ProjectLockManager.Reinitialize();
                    }

                    var afterUrlRewritingActive = new UrlRewritingSettings(project).IsActive;
                    // Only the switch from inactive to active starts the initial fill; turning
                    // rewriting off or leaving it on does nothing here.
                    if (!beforeUrlRewritingActive && afterUrlRewritingActive)
                    {
                        var helper = new UrlRewritingInitialDBFiller(project);
                        // MustFill lets the progress window be skipped entirely when there is
                        // nothing to fill.
                        if (helper.MustFill)
                        {
                            var wp = new BackgroundWorkerLongProgressGuiParameters
                            {
                                OwnerForm = MainHost.GetIntelligentActiveForm(),
                                Worker = (sender, _) =>
                                {
                                    var worker = (BackgroundWorkerLongProgress) sender;
                                    try
                                    {
                                        // Cancelling from the progress window surfaces as
                                        // OperationCanceledException, which is swallowed so a
                                        // cancelled fill just ends the worker without an error.
                                        helper.CheckFill(AsynchronousCancelHelper.ToCancelable(worker));
                                    }
                                    catch (OperationCanceledException)
                                    {
                                    }
                                },
                                Text = "Bereite Apache-URL-Rewrite vor.",
                                CancellationMode = ProgressCancellationMode.CancelOptional
                            };
                            // ReSharper disable once ObjectCreationAsStatement
                            using (new BackgroundWorkerLongProgressGui(wp))
                            {
                            }
                        }
                    }

                    // Activation and deactivation are handled as exclusive; if both flags were
                    // set, only activation runs.
                    if (frm.ShopWasActivated)
                    {
                        EditShopController.ActivateShop(wantBuildIfModified: true);
                    }
                    else if (frm.ShopWasDeactivated)
                    {
                        EditShopController.DeactivateShop(wantBuildIfModified: true);
                    }

                    // The owner is refreshed before the rebuild check, so it happens whether or
                    // not a rebuild is forced.
                    _owner.PerformUpdateUI(null);
                    if (frm.NeedsRebuild)
                    {
                        project.DependencyManager.SetAllPagesDirty(
                            "Web-Settings wurden geändert („" + frm.NeedsRebuildReason +
                            "“) und ein Rebuild wurde erzwungen.",
                            PageSetDirtyMode.OnlyPhysicalFile);

                        // The current page build is skipped when the shop was activated in this
                        // call, because ActivateShop was already called with wantBuildIfModified:
                        // true.
                        if (!frm.ShopWasActivated)
                        {
                            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                        }
                    }
                }
                else
                {
                    // On cancel the general settings are reloaded, discarding anything the dialog
                    // may have changed in memory.
                    project.SettingsGeneral.Load();
                }
            }

            // Runs after both OK and cancel, so command availability is always re-evaluated once
            // the dialog closes.
            UICommandRoutingEngine.Current.NotifyStateDirty();
        }

        /// <summary>
        /// Static because it uses only MainHost state; jumpDirectlyCssStyles is handed to the form
        /// before it is shown.
        /// </summary>
        public static void ConfigureWebProject(bool jumpDirectlyCssStyles = false)
        {
            var project = MainHost.Instance.Project;
            project.SettingsGeneral.Load();

            using (var frm = new ConfigureWebProjectForm())
            {
                frm.JumpDirectlyCssStyles = jumpDirectlyCssStyles;
                var dr = frm.ShowDialog(MainHost.GetIntelligentActiveForm());
                if (dr == DialogResult.OK)
                {
                    // A forced rebuild takes precedence; otherwise only the build state is flagged
                    // and the dynamic settings are flushed, without executing a build.
                    if (frm.NeedsRebuild)
                    {
                        project.DependencyManager.SetAllPagesDirty(
                            "Web-Projekt-Konfiguration wurden geändert und ein Rebuild wurde erzwungen: „" +
                            frm.NeedsRebuildReason + "“",
                            PageSetDirtyMode.OnlyPhysicalFile);
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
                    }
                    else if (frm.NeedsSetProjectBuildStateModified)
                    {
                        project.BuildStateModified = true;
                        LogCentral.Current["WebDep"].Info("Build-State wurde geändert, weil Web-Projekt-Konfiguration geändert wurde: „" +
                                                          frm.NeedsSetProjectBuildStateModifiedReason + "“.");
                        // The flush follows setting BuildStateModified.
                        project.SettingsDynamic.Flush();
                    }
                }
                else
                {
                    // Cancel reloads the general settings, mirroring EditWebSettings.
                    project.SettingsGeneral.Load();
                }
            }

            UICommandRoutingEngine.Current.NotifyStateDirty();
        }

        public static void ShowUserManagement()
        {
            using (var frm = new UserManagementForm())
            {
                // ReSharper disable once UnusedVariable
                var dr = frm.ShowDialog(MainHost.GetIntelligentActiveForm());
                // Command state is refreshed whatever the dialog result, which is never read.
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }

        public void ConfigurePublishing()
        {
            using (var frm = new ConfigurePublishingSkinnedWizardForm())
            {
                var dr = frm.ShowDialog(MainHost.GetIntelligentActiveForm());
                // Only OK refreshes the owner; no settings are stored or pages marked dirty here.
                if (dr == DialogResult.OK)
                {
                    _owner.PerformUpdateUI(null);
                }
            }
        }
    }
}
