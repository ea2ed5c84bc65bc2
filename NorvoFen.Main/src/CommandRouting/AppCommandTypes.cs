/*
 * Defines the application's named UI commands as shared static instances, plus a context object
 * that takes a snapshot of the state those commands depend on. AppCommandStateContext reads the
 * main host, its main form and the loaded project. From them it derives flags for whether a
 * project is loaded, the user's roles, the page tree selection and whether inline editing permits
 * changes. The snapshot is taken in the constructor and refreshed only when Recalc is called
 * again, so callers must call Recalc after the state changes to see current values.
 */
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.UserManagement;

namespace NorvoFen.Main.CommandRouting
{
    /// <summary>
    /// Each command exists as a single static instance, created at type initialization and named by
    /// the string passed to UICommand.
    /// </summary>
    public static class AppCommandTypes
    {
        // ReSharper disable UnusedMember.Global

        public static readonly UICommand Cut = new UICommand("Cut");
        public static readonly UICommand Copy = new UICommand("Copy");
        public static readonly UICommand Paste = new UICommand("Paste");
        public static readonly UICommand PasteLink = new UICommand("PasteLink");
        public static readonly UICommand Delete = new UICommand("Delete");
        public static readonly UICommand Properties = new UICommand("Properties");
        public static readonly UICommand InsertNewPage = new UICommand("InsertNewPage");
        public static readonly UICommand MoveUp = new UICommand("MoveUp");
        public static readonly UICommand MoveDown = new UICommand("MoveDown");
        public static readonly UICommand SetActiveInactive = new UICommand("SetActiveInactive");
        public static readonly UICommand CopyUrl = new UICommand("CopyUrl");
        public static readonly UICommand InsertNewArticle = new UICommand("InsertNewArticle");
        public static readonly UICommand EditWebSettings = new UICommand("EditWebSettings");
        public static readonly UICommand ConfigureWebProjectCssStyles = new UICommand("ConfigureWebProjectCssStyles");
        public static readonly UICommand ConfigureWebProject = new UICommand("ConfigureWebProject");
        public static readonly UICommand ShowUserManagement = new UICommand("ShowUserManagement");
        public static readonly UICommand CreateBackup = new UICommand("CreateBackup");
        public static readonly UICommand ConfigurePublishing = new UICommand("ConfigurePublishing");
        public static readonly UICommand ConfigureLayout = new UICommand("ConfigureLayout");
        public static readonly UICommand PrintWebsite = new UICommand("PrintWebsite");
        public static readonly UICommand ShowWebsiteLocalPreview = new UICommand("ShowWebsiteLocalPreview");
        public static readonly UICommand ShowWebsiteServerPreview = new UICommand("ShowWebsiteServerPreview");
        public static readonly UICommand ShowPageInPreview = new UICommand("ShowPageInPreview");
        public static readonly UICommand ShowHtmlSource = new UICommand("ShowHtmlSource");
        public static readonly UICommand BuildWebsiteCurrentPage = new UICommand("BuildWebsiteCurrentPage");
        public static readonly UICommand BuildWebsiteSimple = new UICommand("BuildWebsiteSimple");
        public static readonly UICommand BuildDirtyShopItems = new UICommand("BuildDirtyShopItems");
        public static readonly UICommand BuildWebsiteComplete = new UICommand("BuildWebsiteComplete");
        public static readonly UICommand BuildWebsiteConfigurable = new UICommand("BuildWebsiteConfigurable");
        public static readonly UICommand BuildAndPublishWebsiteSimple = new UICommand("BuildAndPublishWebsiteSimple");
        public static readonly UICommand BuildAndPublishWebsiteComplete = new UICommand("BuildAndPublishWebsiteComplete");
        public static readonly UICommand BuildAndPublishWebsiteConfigurable = new UICommand("BuildAndPublishWebsiteConfigurable");

        public static readonly UICommand Generic = new UICommand("Generic");

        // ReSharper restore UnusedMember.Global
    }

    public sealed class AppCommandStateContext
    {
        public AppCommandStateContext()
        {
            Recalc();
        }

        public bool IsWebProjectLoaded { get; private set; }
        public bool IsAdministrator { get; private set; }
        public bool IsWebMaster { get; private set; }
        public bool IsShopMaster { get; private set; }
        public ExtendedPageTreeSelectionInformation PageTreeSelectionInfo { get; private set; }
        /// <summary>
        /// Starts as true and is set to true again at the start of every Recalc, so it becomes
        /// false only when a project is loaded and the main form's change preventer refuses
        /// changes.
        /// </summary>
        public bool InlineEditingAllowsChanges { get; private set; } = true;

        /// <summary>
        /// Every path through this method assigns every flag and the selection info, so no value
        /// from an earlier call survives unless the same inputs produce it again.
        /// </summary>
        public void Recalc()
        {
            var host = MainHost.Instance;
            // A null host gives a null form through the null-conditional operator, which sends the
            // method to the branch that clears everything.
            var form = (MainForm) host?.ApplicationContext.MainForm;

            InlineEditingAllowsChanges = true;

            // The form and both of its controls must exist; otherwise every flag is cleared as if
            // no project were loaded.
            if (form != null && form.PageTreeControl != null && form.AreaTabControl != null)
            {
                var proj = host.Project;
                // A project counts as loaded only when it is loaded, has a data querier and is not
                // empty. For example, an opened but empty project gives false and clears all role
                // flags.
                IsWebProjectLoaded = proj.IsLoaded && proj.HasDataQuerier && !proj.IsEmpty;
                if (IsWebProjectLoaded)
                {
                    PageTreeSelectionInfo = form.PageTreeControl.TreeView.SelectionInfo;

                    var user = proj.SettingsGeneral.CurrentUser;
                    IsAdministrator = user != null && user.IsAdministrator;
                    // Administrators are always treated as web masters and shop masters. A user
                    // with only IsShopMaster set gives IsAdministrator false, IsWebMaster false
                    // and IsShopMaster true. A null current user gives false for all three.
                    IsWebMaster = IsAdministrator || (user != null && user.IsWebMaster);
                    IsShopMaster = IsAdministrator || (user != null && user.IsShopMaster);
                    // Only this branch takes the inline editing flag from the form; the other
                    // branches keep the true set at the top of the method.
                    InlineEditingAllowsChanges = form.UIContextChangePreventer.ChangeAllowed;
                }
                else
                {
                    PageTreeSelectionInfo = null;
                    IsAdministrator = false;
                    IsWebMaster = false;
                    IsShopMaster = false;
                }
            }
            else
            {
                PageTreeSelectionInfo = null;
                IsWebProjectLoaded = false;
                IsAdministrator = false;
                IsWebMaster = false;
                IsShopMaster = false;
            }
        }
    }
}
