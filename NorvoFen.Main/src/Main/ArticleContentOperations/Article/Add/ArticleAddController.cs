/*
 * Adds articles to an area of a page, driven by dialogs. AddArticle opens an access check and then
 * either asks the user for a style or looks up the style named in the add information. Depending
 * on the choice, it inserts an article group, copies content from an inherited parent article, or
 * builds a new article and opens its editor. InsertNewArticle fills the article from the style and
 * checks that the style is allowed. Only when the editor returns OK does it store and insert the
 * article and send an "articleCreated" notification. A cancelled or empty choice returns null;
 * otherwise the added articles are returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.Selection;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Edit;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleGroup.Add;
using NorvoFen.Main.WebNotifications;
using NorvoFen.Main.MiscHelper;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.MiscTools;
using SolsaRel.Specialized.MessageBox;
using NorvoFen.Main.Articles.Helper;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Add {
	internal sealed class ArticleAddController : ArticleAddDiscreteBaseController {
		/// <summary>
		/// Parent window for the dialogs. InsertNewArticle and doAddArticle fall back to MainHost's
		/// active form when this is not an IWin32Window, while doAddInheritedArticle casts it
		/// directly.
		/// </summary>
		private readonly IUpdateUI _owner;

		public ArticleAddController(IUpdateUI owner) {
			_owner = owner;
		}

		/// <summary>
		/// Fügt neuen Artikel zu Seite hinzu; mit Editor-Dialog
		/// </summary>
		/// <param name="addInformation"></param>
		/// <param name="articleStyleToInsert"></param>
		/// <param name="additionalValues"></param>
		/// <returns></returns>
		public IEnumerable<WebArticle> InsertNewArticle(ArticleAddInformation addInformation, WebArticleStyle articleStyleToInsert, StringObjectDictionary additionalValues = null) {
			// A failed lookup by name in doAddArticle arrives here as null, so the message quotes
			// the requested name from addInformation rather than anything from the style.
			if (articleStyleToInsert == null) {
				throw new ZpMainException("Artikelstil '" + addInformation.ArticleStyleName + "' wurde nicht gefunden.");
			}

			WebArticle article = new WebArticle(addInformation.Page) {
				PageID = addInformation.Page.ID,
				AreaName = addInformation.AreaName,
				StyleName = articleStyleToInsert.Name,
				EditorType = articleStyleToInsert.EditorType
			};
			// Style defaults are applied first and the caller's additionalValues last. Changing
			// this order changes which values the new article starts with.
			WebArticleExtensions.SetDefaultItemTemplate(article);
			article.FillRssFlagFromStyle(articleStyleToInsert.IncludeArticleInRssFeed);
			// The new article goes after the last one in the area: if the highest known position
			// is 7, it gets 8.
			var webProject = addInformation.WebProject;
			// Default-Artikelposition errechnen. Dabei ist Articlepostion einfach der höchst bekannte Wert + 1.
			article.OrderPosition = webProject.ArticleManager.GetHighestArticlePosition(addInformation.Page, addInformation.AreaName) + 1;
			WebArticleManager.FillDefaultValuesFromStyle(article, null);
			WebArticleManager.FillInitialValues(article, additionalValues);

			// The style check runs before the editor opens, so a disallowed style fails with a
			// message box before the user fills in any form.
			doCheckThrowInsertionAllowed(addInformation, article);

			using (var frm = ArticleEditDialogHelper.DecideForm(articleStyleToInsert.EditorType)) {
                frm.IsNew = true;
				frm.Article = article;
				frm.CheckApplyBorder();
				// OK stores and inserts the article. Cancel without WantEditArticle, or any other
				// result, falls through to return null.
				switch ((DialogResult)frm.DoShowDialog(_owner as IWin32Window ?? MainHost.GetIntelligentActiveForm())) {
					case DialogResult.OK:
						// The dialog's values are written into the article before InsertArticle,
						// so the inserted article carries the edited content, and the notification
						// goes out only after the insert.
						frm.DecideAndStore(article);
						InsertArticle(article, addInformation);
						WebNotificationsController.Instance.AsyncNotifyEvent("articleCreated", MainHost.Instance.WebProject);
						return new[] { article };
					case DialogResult.Cancel:
						if (frm.WantEditArticle != null) {
							throw new NotImplementedException("Unexpected CANCEL dialog result when adding a new article.");
						}
						break;
				}
			}
			return null;
		}

		private static void doCheckThrowInsertionAllowed(ArticleAddInformation addInformation, WebArticle article) {
			// Prüfen, ob das Einfügen von bestimmten Artikelstilen im Accesscontrolcenter erlaubt ist
			var allowedStyles = new List<string>(addInformation.WebProject.PageManager.GetValidArticleStyleNames(addInformation.Page, addInformation.AreaName, true));
			// An empty list of valid style names puts no restriction on the style; only a
			// non-empty list that lacks the article's style throws.
			if (allowedStyles.Count > 0) {
				if ((!allowedStyles.Contains(article.StyleName))) {
					throw new MessageBoxException(Resources.Str_UIMain_ArticleStyleNotAllowed, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Fügt neuen Artikel zu Seite hinzu; ohne Editor-Dialog
		/// </summary>
		/// <param name="addInformation"></param>
		/// <returns></returns>
		public IEnumerable<WebArticle> AddInheritedArticle(ArticleAddInformation addInformation) {
			return doAddInheritedArticle(addInformation);
		}

		private IEnumerable<WebArticle> doAddInheritedArticle(ArticleAddInformation addInformation) {
			// Disposing the access-check result ends the check scope, and the using block does
			// this on every return path, including the early nulls.
			using (var d = addInformation.WebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page)) {
				var owner = (IWin32Window)_owner;
				using (var frm = new SelectInheritanceParentArticleForm()) {
					frm.Initialize(addInformation.Page, addInformation.AreaName);
					// When no parent article can be inherited, the user gets a message box and
					// nothing is added.
					if (frm.Has) {
						WebArticle selItem;
						if (frm.ShowDialog(owner) == DialogResult.OK) {
							selItem = frm.SelectedItem;
						} else {
							return null;
						}
						if (selItem == null) {
							return null;
						}
						// The new article is built by copying the selected parent's content onto
						// this page; no editor dialog is shown.
						WebArticle newArticle = ArticleInheritanceContentCopier.CopyContent(addInformation.Page, selItem);
						return new[] { newArticle };
					}
					MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
						Owner = owner,
						Text = Resources.NoInheritedArticles,
						Caption = RuntimeBaseConfiguration.ApplicationTitle,
						Buttons = MessageBoxButtons.OK,
						Icon = MessageBoxIcon.Asterisk
					});
					return null;
				}
			}
		}

		/// <summary>
		/// Fügt neuen Artikel zu Seite hinzu; mit Stil-Dialog
		/// </summary>
		/// <param name="addInformation"></param>
		/// <returns></returns>
		public IEnumerable<WebArticle> AddArticle(ArticleAddInformation addInformation) {
			return doAddArticle(addInformation);
		}

		private IEnumerable<WebArticle> doAddArticle(ArticleAddInformation addInformation) {
			// The access check covers the whole flow, including the nested calls below. The
			// inheritance route opens a second check inside this one.
			using (var d = addInformation.WebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, addInformation.Page)) {
				// Wenn kein Artikelstil bekannt ist, dann Artikelstil per Dialog abfragen
				if (string.IsNullOrEmpty(addInformation.ArticleStyleName)) {
                    using (InsertWidgetForm frm = new InsertWidgetForm()) {
                        frm.Initialize(addInformation.Page, addInformation.AreaName, addInformation.IgnoreMarked);
                        if (frm.GetHasNoArticleStylesToSelect()) {
                            throw new ZpMainException(Resources.NoArticleStylesToInsert);
                        }
                        // With exactly one style available, the dialog is skipped and
                        // ArticleStyleToInsert is read directly. Otherwise anything but OK returns
                        // null.
                        if (!frm.GetHasOnlyOneStyleToSelect() && frm.ShowDialog(_owner as IWin32Window ?? MainHost.GetIntelligentActiveForm()) != DialogResult.OK) {
                            return null;
                        }

                        if (frm.ArticleStyleToInsert == null) {
                            return null;
                        }

                        // The selection may be an article style or an article group. Groups go to
                        // ArticleGroupAddController, and any other type throws.
                        var articleStyleToInsert = frm.ArticleStyleToInsert as WebArticleStyle;
                        if (articleStyleToInsert == null) {
                            var group = frm.ArticleStyleToInsert as NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ArticleGroup;
                            if (group == null) {
                                throw new ZpMainException(
                                    string.Format(
                                        "Typ '{0}' ist weder Artikelstil noch Artikelgruppe.",
                                        frm.ArticleStyleToInsert
                                    )
                                );
                            }

                            return ArticleGroupAddController.InsertNewArticleGroup(addInformation, group);
                        }

                        // A style whose editor type is Unknown has no editor to open, so it takes
                        // the inheritance route with its parent-selection dialog.
                        return articleStyleToInsert.EditorType == ArticleEditorType.Unknown
                                   ? AddInheritedArticle(addInformation)
                                   : InsertNewArticle(addInformation, articleStyleToInsert);
                    }
                } else {
                    // The style is looked up in MainHost's current web project, not in
                    // addInformation.WebProject. A name that isn't found yields null, which
                    // InsertNewArticle rejects with an exception.
                    return InsertNewArticle(
                        addInformation,
                        MainHost.Instance.WebProject.StyleManager.GetArticleStyleByName(addInformation.ArticleStyleName)
                    );
				}
			}
		}
	}
}
