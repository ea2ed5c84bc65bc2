/*
 * Deletes an article picked in the preview through ArticleDeleteController. Unless the user
 * cancels, it queues a thread-pool job that either sends a fast-delete notification or rebuilds
 * the current page, then refreshes the owner's UI. Afterwards a WantGoto result moves the tree
 * selection to the page and article the delete reported.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.RightPreviewing.Operations.Article.FastUpdateInsertDelete;
using NorvoFen.Main.Main.ContentOperations.Article.Delete;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
	#region PreviewArticleDeleteController

	[SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
	internal sealed class PreviewArticleDeleteController
	{
		#region Fields

		/// <summary>
		/// Handed to ArticleDeleteController for its dialogs and refreshed once the delete has gone
		/// through.
		/// </summary>
		private readonly IUpdateUI _owner;

		#endregion

		#region Ctor

		public PreviewArticleDeleteController(IUpdateUI owner)
		{
			_owner = owner;
		}

		#endregion

		#region Methods

		public void DeleteArticle(int articleID)
		{
			var project = MainHost.Instance.Project;
			var article = project.ArticleManager.GetArticleByID(articleID);
			PreviewArticleCutController.CheckArticleExists(articleID, article);

			// An ID with no article skips deletion and navigation altogether.
			if (article != null)
			{
				var articleDeleteController = new ArticleDeleteController(_owner);
				var deleteResultInformation = articleDeleteController.DeleteArticles(new[] { article }, null);

				// A cancelled delete changed nothing, so neither the preview nor the UI is
				// refreshed.
				if (deleteResultInformation.DeleteResult != ArticleDeleteResult.WasCanceled)
				{
					// Gucke, ob der Artikel per Fast-Update (1 => 1) gelöscht werden kann.
					// Wenn das geht, dann ist kein weiterer BuildWebsiteUpdate-Befehl erforderlich, sondern dem PreviewControl genügen die notwendigen Informationen.

					ThreadPoolManager.Instance.QueueWorkItem("Generierung der Seite nach Artikel-Löschen.", (participant) =>
																																	{
																																		// A full page build runs whenever the style does not
																																		// allow fast deletes or the notification reports no
																																		// success.
																																		var wasFastDelete = false;

																																		if (PreviewFastUpdateOrInsertOrDeleteNotificationController.CanFastDelete(article))
																																		{
																																			wasFastDelete = PreviewFastUpdateOrInsertOrDeleteNotificationController.NotifyPreviewAboutFastUpdateArticleDeleted(article);
																																		}

																																		if (!wasFastDelete)
																																		{
																																			UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
																																		}
																																	});

					// Runs right after queueing, without waiting for the preview job to finish.
					_owner.PerformUpdateUI(null);
				}

				// Any result other than the three listed throws ArgumentOutOfRangeException, so a
				// new result value must be added here.
				switch (deleteResultInformation.DeleteResult)
				{
					case ArticleDeleteResult.WantGoto:
					{
						var info = new SelectInfo
							{
								PageID = deleteResultInformation.PageID,
								ID     = deleteResultInformation.ArticleID,
								Type   = AreaNodeType.Article
							};

						TreeGotoController.Goto(info);
						break;
					}
					case ArticleDeleteResult.WasCanceled:
						break;
					case ArticleDeleteResult.EverythingFine:
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		#endregion
	}

	#endregion
}
