/*
 * Decides whether a fixed set of application commands is enabled, using the shared UI state
 * context and the current host's web project, license manager and external edit manager. For a
 * recognized command it writes the result into the ref argument and returns WasProcessed. For any
 * other command it leaves the argument untouched and returns ContinueRouting, so another handler
 * in the routing chain can decide.
 */
using System.Windows.Forms;

using Zeta.Internet.Website;
using Zeta.Internet.Ftp;
using Zeta.Internet.Website.Elements;
using EltaTor.Common;

using EltaTor.GuiHelpers;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Controls.Explorer;
using NorvoFen.Main.Helpers;
using NorvoFen.Main.Editors;
using NorvoFen.Main.Editors.MarkupEditor;
using ZetaLongPaths;
using ZetaHtmlEditor.Components.Catalog;
using ZetaHtmlEditor.Components.Controls.OpDialogs;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Controls.Editors;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.MainWindow
{
    /// <summary>
    /// Helperclass for Mainform
    /// Handles command routing and calculation if command is enabled and callings if command can be handled in any way at all.
    /// Exposes command-routing core API and pushes the actually route-ability management to the NorvoFen.Main.AppHost.MainHost class.
    /// </summary>
    class MainFormHelper
    {
        #region Command-Routing (Related) Stuff
        /// <summary>
        /// The caller's isEnabled is overwritten only when the command matches one of the branches
        /// below. An unmatched command keeps whatever value the caller passed in.
        /// </summary>
        public static UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            // The states and the web project are fetched once, before the branch is chosen, and
            // shared by every branch.
            AppCommandStateContext states = MainHost.Current.CommonUIStateContext;
            var webProject = MainHost.Current.WebProject;

            bool commandIsProcessed = true;
            if (command == CommandRouting.AppCommandTypes.ReadBackExternallyEditedArticle)
            {
                // The && chain short-circuits, so ExternEditManager is null-checked before
                // HasEditingItems is called on it. The command is enabled only while editing items
                // exist.
                isEnabled = states.IsWebProjectLoaded && MainHost.Current.ExternEditManager != null && MainHost.Current.ExternEditManager.HasEditingItems(false);
            }
            else if (command == CommandRouting.AppCommandTypes.EditWebSettings)
            {
                // Editing web settings and configuring the web project use the same rule: a loaded
                // project and the web master role.
                isEnabled = states.IsWebProjectLoaded && states.IsWebMaster;
            }
            else if (command == CommandRouting.AppCommandTypes.ConfigureWebProject)
            {
                isEnabled = states.IsWebProjectLoaded && states.IsWebMaster;
            }
            else if (command == CommandRouting.AppCommandTypes.CreateBackup)
            {
                // Backups need the administrator role rather than the web master role.
                isEnabled = states.IsWebProjectLoaded && states.IsAdministrator;
            }
            else if (command == CommandRouting.AppCommandTypes.ShowUserManagement)
            {
                // All four conditions must hold: a loaded project, the licensed feature, the
                // administrator role, and user management not disabled in the project's general
                // settings. Because && short-circuits, webProject's settings are read only after
                // the earlier checks pass.
                isEnabled = states.IsWebProjectLoaded &&
                                        MainHost.Current.LicenseManager.HasFeature(LicensingV12.FeatureTypes.UserManagement) &&
                                        states.IsAdministrator &&
                                        !webProject.SettingsGeneral.UserManagementDisabled;
            }
            else if (command == CommandRouting.AppCommandTypes.ConfigureLayout)
            {
                // Both the shared state flag and the project's own IsLoaded must be true before
                // the layout setting is consulted.
                isEnabled = states.IsWebProjectLoaded && webProject.IsLoaded && webProject.SettingsGeneral.AllowChangingOfLayout;
            }
            else if (command == CommandRouting.AppCommandTypes.PrintWebsite)
            {
                isEnabled = states.IsWebProjectLoaded && webProject.IsLoaded && MainHost.Current.LicenseManager.HasFeature(LicensingV12.FeatureTypes.PrintWebsite);
            }
            else
            {
                // Marks the command as unknown here so the method asks the router to keep looking.
                commandIsProcessed = false;
            }

            if (commandIsProcessed)
                return UICommandResultInformation.WasProcessed;
            else
                return UICommandResultInformation.ContinueRouting;
        }
        #endregion
    }
}
