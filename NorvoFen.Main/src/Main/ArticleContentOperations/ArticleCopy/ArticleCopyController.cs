/*
 * Puts the selected articles' IDs on the application clipboard for a later paste, and separately
 * copies one object-ID string per article as plain text to the Windows clipboard. Both methods do
 * nothing for an empty array, and only the ID copy notifies the command routing engine.
 */
using System.Linq;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.App;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleCopy
{
   internal sealed class ArticleCopyController
   {
      private readonly IUpdateUI _owner;

      public ArticleCopyController(IUpdateUI owner)
      {
         _owner = owner;
      }

      public void CopyArticles(WebArticle[] articles)
      {
         if(articles.Length == 0)
         {
            return;
         }

         // The second argument is true here, while the cut controller passes false for the same
         // call.
         ProducerClipboard.PutArticlesOnClipboard(articles.Select(s => s.ID).ToIntCollection(), true);
         UICommandRoutingEngine.Current.NotifyStateDirty();
      }

      public void CopyArticleUrls(WebArticle[] articles)
      {
         if(articles.Length == 0)
         {
            return;
         }

         // Each string is followed by a newline, so two articles give "a", newline, "b", newline;
         // TrimEnd then strips the trailing newline along with any other trailing whitespace.
         string concatenatedUrls = articles.Select(WebHelper.BuildObjectIDString).Aggregate(string.Empty, (current, url) => current + url + System.Environment.NewLine);
         concatenatedUrls = concatenatedUrls.TrimEnd();

         // Clipboard.SetText is reached only when the joined text passes NotNullOrBlank.
         if(concatenatedUrls.NotNullOrBlank())
         {
            System.Windows.Forms.Clipboard.SetText(concatenatedUrls);
         }
      }
   }
}
