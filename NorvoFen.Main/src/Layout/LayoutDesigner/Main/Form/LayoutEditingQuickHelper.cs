/*
 * Opens layout configuration for the current project, pre-selecting one named settings category.
 * Each public method passes a fixed category string to doEditCategory, and EditLogoSettings and
 * EditTitleSettings pass the same "logo" category. doEditCategory first waits for any
 * build-and-publish run to finish, then opens the configuration.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.BuildPublish.Helper;

namespace NorvoFen.Main.Layout.LayoutDesigner.Main.Form
{
    internal static class LayoutEditingQuickHelper
    {
        public static void EditLogoSettings()
        {
            doEditCategory("logo");
        }
        public static void EditSearchSettings()
        {
            doEditCategory("suche");
        }
        public static void EditBreadCrumbSettings()
        {
            doEditCategory("navigationspfad");
        }
        public static void EditExtraMenuSettings()
        {
            doEditCategory("extramenü");
        }
        public static void EditFreewareSettings()
        {
            doEditCategory("fußzeile");
        }
        public static void EditTitleSettings()
        {
            doEditCategory("logo");
        }
        private static void doEditCategory(string category)
        {
            // Blocks until build-and-publish is done, before the layout configuration is opened
            // for the project.
            BuildPublishWaitHelper.WaitUntilBuildPublishFinished();
            LayoutEditingUIController.ConfigureLayout(MainHost.Instance.Project, new LayoutConfigurationInformation()
            {
                InitialCategory = category
            });
        }
    }
}
