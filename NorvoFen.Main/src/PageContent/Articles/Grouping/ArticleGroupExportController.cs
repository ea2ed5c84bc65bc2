/*
 * Shows a modal export wizard for one page, owned by the caller's window, and disposes it
 * afterwards.
 */
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.Grouping
{
    static class ArticleGroupExportController
    {
        public static void Export(IWin32Window owner, int pageID)
        {
            using (ExportArticleGroupWizardForm form = new ExportArticleGroupWizardForm())
            {
                form.Initialize(pageID);
                // ShowDialog blocks until the wizard closes, so the form is disposed only
                // afterwards.
                form.ShowDialog(owner);
            }
        }
    }
}
