/*
 * Checks whether articles may be pasted into a page area, and pastes articles from the producer
 * clipboard. The public check overloads flatten containers, paragraphs, columns or article models
 * into articles, active and inactive. Each article is counted as forbidden by area style rules,
 * forbidden by inheritance rules, or allowed, and a message-box exception is thrown when the
 * counts call for it. PasteArticle reads the clipboard data and either restores one deleted
 * article from the recycler or copies or moves the listed articles. Each article is pinned at
 * order position 0 and inserted through the base controller, and empty page structures are cleaned
 * up afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZetaIpc.Runtime.Helper;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Ipc;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Add;
using NorvoFen.Main.Main.ArticleContentOperations.Base;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.ReadWrite.ReadModels;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeGui.MiscTools;
using SolsaRel.General.UIUpdating;

using MoreLinq;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using System.Windows.Forms;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Paste {
	internal sealed class ArticlePasteController : ArticleAddDiscreteBaseController {
		private readonly IUpdateUI _owner;

		private static WebProject destinationWebProject {
			get {
				return MainHost.Instance.WebProject;
			}
		}

		public ArticlePasteController(IUpdateUI owner) {
			_owner = owner;
		}

		/// <summary>
		/// A null sequence returns without any check. Otherwise the container articles are passed
		/// lazily and enumerated only inside the shared counting check.
		/// </summary>
		public static void CheckThrowCanPasteArticles(
			IEnumerable<WebContainer> containersToPaste,
			WebPage pageToPasteInto, string areaToPasteInto) {
			if (containersToPaste == null) {
				return;
			}
			var articlesToPaste = containersToPaste.SelectMany(
				d => d.GetArticles(ArticleActiveMode.All));
			checkThrowCanPasteArticles(articlesToPaste,
										pageToPasteInto, areaToPasteInto);
		}

		/// <summary>
		/// Same as the container overload, for paragraphs.
		/// </summary>
		public static void CheckThrowCanPasteArticles(
			IEnumerable<WebParagraph> paragraphsToPaste,
			WebPage pageToPasteInto, string areaToPasteInto) {
			if (paragraphsToPaste == null) {
				return;
			}
			var articlesToPaste = paragraphsToPaste.SelectMany(
				d => d.GetArticles(ArticleActiveMode.All));
			checkThrowCanPasteArticles(articlesToPaste,
										pageToPasteInto, areaToPasteInto);
		}

		/// <summary>
		/// Same as the container overload, for paragraph columns.
		/// </summary>
		public static void CheckThrowCanPasteArticles(
			IEnumerable<WebParagraphColumn> columnsToPaste,
			WebPage pageToPasteInto, string areaToPasteInto) {
			if (columnsToPaste == null) {
				return;
			}
			var articlesToPaste = columnsToPaste.SelectMany(
				d => d.GetArticles(ArticleActiveMode.All));
			checkThrowCanPasteArticles(articlesToPaste,
										pageToPasteInto, areaToPasteInto);
		}

		/// <summary>
		/// The area style test comes first and the inheritance test only after it passes, so an
		/// article failing both counts only under forbidArea. Any area failure throws, choosing the
		/// single or multiple text by count. An inheritance failure throws only when no article
		/// passed both tests. Example: counts 0, 2, 1 give no exception, while 0, 2, 0 throw.
		/// </summary>
		private static void checkThrowCanPasteArticles(
			IEnumerable<WebArticle> articlesToPaste,
			WebPage pageToPasteInto, string areaToPasteInto) {
			if (articlesToPaste == null) {
				return;
			}
			// wenn ein Artikel mit Vererbungseinschränkung reinkopiert wird, wo dieser
			// eigentlich nicht rein darf und es auch andere Artikel gibt, die sich kopieren
			// lassen, so reichen die Vorgänge aus, ansonsten gibt's eine Meldung.
			// haben wir genau n nicht kopierbare, dann sind das aber auch nicht N ausgegraut
			// sondern es steht dann das gleiche, wie wenn auch Artikel mit nicht erlauben Area
			// ausgegraut werden, wären es auch mehrere
			int forbidArea = 0;
			int forbidInheritance = 0;
			int nonForbid = 0;
			articlesToPaste.ForEach(
				articleToPaste => {
					// Null or empty articles are not counted at all, so an input of only such
					// items leaves every count at 0 and nothing is thrown.
					if (!EmptyHelper.IsNullOrEmpty(articleToPaste)) {
						if (destinationWebProject.WidgetSelectionCacheManager.
							IsArticleStyleAllowedForPageInArea(
							pageToPasteInto, areaToPasteInto,
							articleToPaste.StyleName, true)) {
							if (ForbiddenArticleOperationsInheritanceChecker.AllowPasteArticle(
								articleToPaste, pageToPasteInto)) {
								nonForbid++;
							} else {
								forbidInheritance++;
							}
						} else {
							forbidArea++;
						}
					}
				});
			// Meldungen:
			string message = null;
			if (forbidArea == 1) {
				message = Resources.ArticlePasteAreaForbiddenSingle;
			} else if (forbidArea > 1) {
				message = Resources.ArticlePasteAreaForbiddenMultiple;
			} else if (forbidInheritance > 0 && nonForbid <= 0) {
				// nur, wenn NUR Inheritance-Wackel
				message = Resources.SR_ForbidMovingInheritedArticles;
			}
			if (!String.IsNullOrEmpty(message)) {
				throw new MessageBoxException(
					message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Same counting and messages as the private check, for article models. Here only null
		/// entries are skipped, with no emptiness test.
		/// </summary>
		public static void CheckThrowCanPasteArticles(
			IEnumerable<ArticleModel> articlesToPaste,
			WebPage pageToPasteInto, string areaToPasteInto) {
			if (articlesToPaste == null) {
				return;
			}
			// wenn ein Artikel mit Vererbungseinschränkung reinkopiert wird, wo dieser
			// eigentlich nicht rein darf und es auch andere Artikel gibt, die sich kopieren
			// lassen, so reichen die Vorgänge aus, ansonsten gibt's eine Meldung.
			// haben wir genau n nicht kopierbare, dann sind das aber auch nicht N ausgegraut
			// sondern es steht dann das gleiche, wie wenn auch Artikel mit nicht erlauben Area
			// ausgegraut werden, wären es auch mehrere
			int forbidArea = 0;
			int forbidInheritance = 0;
			int nonForbid = 0;
			articlesToPaste.ForEach(
				articleToPaste => {
					if (articleToPaste != null) {
						if (destinationWebProject.WidgetSelectionCacheManager.
							IsArticleStyleAllowedForPageInArea(
							pageToPasteInto, areaToPasteInto,
							articleToPaste.StyleName, true)) {
							if (ForbiddenArticleOperationsInheritanceChecker.AllowPasteArticle(
								articleToPaste, pageToPasteInto)) {
								nonForbid++;
							} else {
								forbidInheritance++;
							}
						} else {
							forbidArea++;
						}
					}
				});
			// Meldungen:
			string message = null;
			if (forbidArea == 1) {
				message = Resources.ArticlePasteAreaForbiddenSingle;
			} else if (forbidArea > 1) {
				message = Resources.ArticlePasteAreaForbiddenMultiple;
			} else if (forbidInheritance > 0 && nonForbid <= 0) {
				// nur, wenn NUR Inheritance-Wackel
				message = Resources.SR_ForbidMovingInheritedArticles;
			}
			if (!String.IsNullOrEmpty(message)) {
				throw new MessageBoxException(
					message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Returns true only if at least one article was inserted, and false when the clipboard
		/// holds no article data. Recycler data restores a single deleted item. Otherwise each
		/// clipboard ID is resolved in the source project and copied or moved.
		/// </summary>
		public bool PasteArticle(ArticleAddInformation addInformation) {
			using (destinationWebProject.AccessControlCentral.Check(
				PageAccessOperation.EditArticle, addInformation.Page)) {
				ModelProducerArticlesClipboard data
					= ProducerClipboard.GetArticlesFromClipboard();
				if (data != null) {
					// The IPC controller supplies the source project and is disposed when this
					// block ends, also when the inheritance exception below is thrown.
					using (var producerClipboard = new ProducerClipboardIpcController(data)) {
						WebProject sourceWebProject = producerClipboard.WebProject;
						int pasted = 0;
						int forbidInheritance = 0;
						int nonForbid = 0;
						if (data.IsFromRecycler) {
							var importController = new RecyclerItemDeserializationController(destinationWebProject);
							var recyclerController = new RecyclerController(destinationWebProject);
							var deletedItem = recyclerController.GetDeletedItem(new ZlpDirectoryInfo(data.RecyclerFolderPath));
							var articleModel = importController.PeekArticleModel(deletedItem);
							// A null model inserts nothing, so the method still cleans up and then
							// returns false.
							if (articleModel != null) {
								if (destinationWebProject.WidgetSelectionCacheManager.
									IsArticleStyleAllowedForPageInArea(
									addInformation.Page, addInformation.AreaName,
									articleModel.StyleName, true)) {
									// On this path an inheritance refusal is not counted, so no
									// exception follows and the result is false.
									if (ForbiddenArticleOperationsInheritanceChecker.AllowPasteArticle(
											articleModel, addInformation.GetDestinationPage())) {

										var importedArticle = importController.ImportArticle(
											deletedItem, addInformation.Page, null, null, null);
										importedArticle.OrderPosition = 0; // oben anheften
										InsertArticle(importedArticle, addInformation);
										pasted++;
										// Clearing the clipboard and deleting the recycler entry
										// happen only after InsertArticle returns, so an exception
										// there leaves both in place.
										System.Windows.Forms.Clipboard.Clear();
										recyclerController.DeleteDeletedItem(deletedItem);
										nonForbid++;
									}
								} else {
									//Artikel ist in recycler, hier zu Meldung kommen....
									MainHost.Instance.MessageBoxShow((IWin32Window)_owner, Resources.ArticlePasteAreaForbiddenSingle, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
							}
						} else {
							// The IDs come from data read before the loop, so clearing the system
							// clipboard during a move does not stop later items. Missing or empty
							// articles are skipped without a message.
							foreach (int clipboardItem in data.ElementIDs) {
								WebArticle articleToPaste
									= sourceWebProject.ArticleManager.GetArticleByID(clipboardItem);
								if (!EmptyHelper.IsNullOrEmpty(articleToPaste)) {
									// A style not allowed in the area shows one warning per
									// article and the loop goes on. Unlike the check methods,
									// nothing is thrown, and the article does not count toward
									// nonForbid.
									if (destinationWebProject.WidgetSelectionCacheManager.
										IsArticleStyleAllowedForPageInArea(
										addInformation.Page, addInformation.AreaName,
										articleToPaste.StyleName, true)) {
										if (ForbiddenArticleOperationsInheritanceChecker.AllowPasteArticle(
											articleToPaste, addInformation.GetDestinationPage())) {
											// A copy is cloned into the destination project with
											// all store information, and its content and assets
											// are deep-copied for the destination page before
											// insertion. The source article stays untouched.
											if (producerClipboard.IsCopy(data)) {
												WebArticle newArticle = (WebArticle)articleToPaste.Clone(
													StoreInformation.All, destinationWebProject);
												ArticleCloneController.CopyAndStoreDeepIncludingAssets(
													newArticle, articleToPaste, addInformation.Page, null);
												newArticle.OrderPosition = 0; // oben anheften
												InsertArticle(newArticle, addInformation);
												pasted++;
											} else {
												// A move changes the existing article, so its old
												// column must be taken first to remove that column
												// afterwards if the move left it empty.
												WebParagraphColumn source
													= articleToPaste.ParagraphColumn; // vor Änderung holen
												articleToPaste.AreaName = addInformation.AreaName;
												articleToPaste.PageID = addInformation.Page.ID;
												articleToPaste.OrderPosition = 0; // oben anheften
												InsertArticle(articleToPaste, addInformation);
												pasted++;
												System.Windows.Forms.Clipboard.Clear();
												ParagraphColumnDeletionController.
													CheckDeleteEmptyColumn(source);
											}
											nonForbid++;
										} else {
											forbidInheritance++;
										}
									} else {
										MainHost.Instance.MessageBoxShow((IWin32Window)_owner,
											Resources.ArticlePasteAreaForbiddenSingle,
											RuntimeBaseConfiguration.ApplicationTitle,
											MessageBoxButtons.OK, MessageBoxIcon.Warning);
									}
								}
							}
						}
						// Throws only when no article passed both tests and at least one was
						// blocked by inheritance. Example: one article refused by area and one by
						// inheritance gives nonForbid 0 and throws, although the area refusal
						// already showed a warning.
						if (forbidInheritance > 0 && nonForbid <= 0) {
							throw new MessageBoxException(
								Resources.SR_ForbidMovingInheritedArticles,
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						var page = addInformation.Page;
						// Cleanup of empty containers, paragraphs and columns on the destination
						// page runs whether or not anything was pasted, but not after the
						// exception above.
						ParagraphDeletionController.DeleteEmptyContainersAndParagraphsAndColumns(page);
						return pasted > 0;
					}
				}
				return false;
			}
		}
	}
}
