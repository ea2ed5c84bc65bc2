using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Project.PublishingSettings;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.BuildPublish.Central
{
    /// <summary>
    /// What the build and publish commands share: which page a command means, and that the
    /// project can be published at all.
    /// </summary>
    internal static class BuildPublishCentralHelper
    {
        /// <summary>
        /// The page given, else the article's page, else the page selected in the page tree, else
        /// the first active page of the project.
        /// </summary>
        public static WebPage DetectPageIntelligent(WebPage page, WebArticle article)
        {
            if (page == null && article != null)
            {
                page = article.Page;
            }

            if (page == null)
            {
                page = ((MainForm)MainHost.Instance.ApplicationContext.MainForm).PageTreeControl.TreeView.SelectedPage;
            }

            if (page == null)
            {
                var manager = MainHost.Instance.Project.PageManager;
                page = manager.GetPageChildPages(manager.GetFirstProjectFolder(), PageActiveMode.ActiveOnly, PageVisibleMode.All).FirstOrDefault();
            }

            return page;
        }

        /// <summary>
        /// Lets the user set up the publishing when the project has no server to publish to yet;
        /// throws (a message to the user) when there is still none afterwards.
        /// </summary>
        public static void EnsurePublishSettingsPresent()
        {
            var project = MainHost.Instance.Project;
            if (project.SettingsPublishing.PrimaryPublishingServer != null) return;

            using (var form = new ConfigurePublishingSkinnedWizardForm())
            {
                form.ShowDialog(MainHost.Instance.ApplicationContext.MainForm);
            }

            if (project.SettingsPublishing.PrimaryPublishingServer == null)
            {
                throw new MessageBoxException(Resources.NoWwwAddress, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
