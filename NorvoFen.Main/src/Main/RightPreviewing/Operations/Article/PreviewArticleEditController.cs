/*
 * Opens the article editor for an article picked in the preview, optionally on a given form field
 * (0 by default). Only when the edit reports success is a thread-pool job queued. That job sends a
 * fast-update notification when the article's style allows it, or otherwise rebuilds the current
 * page, and the owner's UI is refreshed right away.
 */
using System.Diagnostics.CodeAnalysis;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Article.Edit;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.Main.Main.RightPreviewing.Operations.Article.FastUpdateInsertDelete;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
	#region PreviewArticleEditController

	[SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
	internal sealed class PreviewArticleEditController
	{
		#region Fields

		/// <summary>
		/// Handed to ArticleEditController and refreshed after a successful edit.
		/// </summary>
		private readonly IUpdateUI _owner;

		#endregion

		#region Ctor

		public PreviewArticleEditController(IUpdateUI owner)
		{
			_owner = owner;
		}

		#endregion

		#region Methods

		public void EditArticle(int articleID, long formFieldID = 0)
		{
			var project = MainHost.Instance.Project;
			var article = project.ArticleManager.GetArticleByID(articleID);
			PreviewArticleCutController.CheckArticleExists(articleID, article);

			var articleEditController = new ArticleEditController(_owner);

			// A false result, such as a cancelled edit, leaves the preview and UI untouched.
			if (articleEditController.EditArticle(article, formFieldID))
			{
				ThreadPoolManager.Instance.QueueWorkItem("Generierung der Seite oder des Artikels nach Artikel-Bearbeitung.", (participant) =>
																																					  {
																																						  var wasFastUpdate = false;

																																						  if (PreviewFastUpdateOrInsertOrDeleteNotificationController.CanFastUpdate(article))
																																						  {
																																							  wasFastUpdate = PreviewFastUpdateOrInsertOrDeleteNotificationController.NotifyPreviewAboutFastUpdateArticleEdited(article);
																																						  }

																																						  if (!wasFastUpdate)
																																						  {
																																							  // Unlike the delete path, the page build receives
																																							  // the edited article under the key "article".
																																							  UICommandArgs commandArgs = new UICommandArgs().SetValue("article", article);
																																							  UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, commandArgs);
																																						  }
																																					  });
				_owner.PerformUpdateUI(null);
			}
		}

		#endregion
	}

	#endregion
}
