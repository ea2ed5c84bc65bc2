/*
 * Shows the article-group export wizard modally over the owner window for the given page ID, and
 * disposes the form once the dialog closes.
 */
#region Using directives

using System.Windows.Forms;

#endregion

namespace NorvoFen.Main.Articles.Grouping
{
  internal static class ArticleGroupExportController
  {
    #region Public Members

    public static void Export(IWin32Window owner, int pageID)
    {
      using (var form = new ExportArticleGroupWizardForm())
      {
        form.Initialize(pageID);
        form.ShowDialog(owner);
      }
    }

    #endregion
  }
}
