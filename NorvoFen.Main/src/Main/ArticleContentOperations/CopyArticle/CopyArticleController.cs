/*
 * Puts the selected articles on the application clipboard as copies, or puts their object ID
 * strings as lines of text on the system clipboard.
 */
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.App;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;




namespace NorvoFen.Main.Main.ArticleContentOperations.CopyArticle
{
	internal sealed class CopyArticleController
	{
		readonly IUpdateUI owner;

		public CopyArticleController(IUpdateUI owner)
		{
			this.owner = owner;
		}

		public void CopyArticles(WebArticle[] pageItems)
		{
			if (pageItems.Length > 0)
			{
				// The true flag marks the entry as a copy; the cut controller passes false, which
				// makes a later paste move the articles instead.
				ProducerClipboard.PutPageItemsOnClipboard(pageItems.Select(s => s.ID).ToIntCollection(), true);
				UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}

		public void CopyArticleUrls(WebArticle[] articles)
		{
			if (articles.Length > 0)
			{
				// Each ID string gets a trailing newline, and TrimEnd drops the last one, so two
				// articles give two lines with no empty line after them.
				string clip = articles.Select(WebHelper.BuildObjectIDString).Aggregate(string.Empty, (current, url) => current + (url + System.Environment.NewLine));
				clip = clip.TrimEnd();
				// SetText rejects an empty string, so it is called only when some text remains.
				if (!string.IsNullOrEmpty(clip))
				{
					Clipboard.SetText(clip);
				}
			}
		}
	}
}
