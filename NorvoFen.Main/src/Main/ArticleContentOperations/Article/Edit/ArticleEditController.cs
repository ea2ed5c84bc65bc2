/*
 * Edits an existing article in a modal dialog that works on a clone, so the stored article changes
 * only when the user confirms. EditArticle passes the article and optional form field ID to
 * doEditArticle. doEditArticle holds an edit access check for the whole run, clones the article,
 * resolves its style and fills the style's defaults into the clone. It then opens an editor form
 * chosen from the style's editor type. On OK, the clone's data is copied back between two
 * inheritance notifications and an "articleEdited" event is sent; on Cancel, the page tree may
 * jump to an article the form asked for.
 */
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Shop;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Inheritance.Helper;
using NorvoFen.RuntimeGui.MiscTools;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Edit
{
	/// <summary>
	///     Die Strategie in den Klassen
	///     <see cref="ArticleEditController" />
	///     und
	///     <see cref="NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Creating.WebArticleCreationController.CreateArticle" />
	///     ist: im Controller passt der Entwickler auf, dass alle Varianten immer
	///     gleich behandelt werden. Es wird immer ein centraler
	///     <see cref="NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common.WebArticleManager" />
	///     zugrunde gelegt,
	///     der sich um alles kümmert.
	/// </summary>
	internal sealed class ArticleEditController
	{
		private readonly IUpdateUI _owner;

		public ArticleEditController(IUpdateUI owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// Returns true only when the dialog ended with OK. A formFieldID of 0 is the default and
		/// is still handed to the form through SetFormFieldID.
		/// </summary>
		public bool EditArticle(WebArticle article, long formFieldID = 0)
		{
			var result = doEditArticle(article, formFieldID);
			return result == DialogResult.OK;
		}

		private static DialogResult doEditArticle(WebArticle article, long formFieldID)
		{
			var webProject = MainHost.Instance.WebProject;
			// The object returned by the access check is disposed only after the dialog and the
			// copy-back have finished.
			using (webProject.AccessControlCentral.Check(AccessOperation.Edit, article))
			{
				var activeForm = MainHost.GetIntelligentActiveForm();
				// The form edits this clone, not the caller's article, so a cancelled dialog
				// leaves the article as it was.
				var articleClone = (WebArticle) article.Clone(StoreInformation.All, webProject);

				var style = articleClone.WebProject.StyleManager.GetArticleStyleByNameCached(articleClone.StyleName);
				// Because && binds tighter than ||, this means either the style is missing but its
				// name is a shop style, or the style exists and lies in the Shop zone. Both cases
				// call the shop editing check before anything else.
				if (style == null
				    && ShopStyleHelper.IsShopStyle(webProject, articleClone.StyleName)
				    || style != null && style.Zone == StyleZone.Shop)
				{
					ShopArticleEditFormBase.CheckThrowCannotEdit();
				}

				// A missing style that is not a shop style ends the edit here with a message box
				// showing the style name.
				if (style == null)
				{
					throw new MessageBoxException("Sie können das Element nicht bearbeiten, weil der Stil „" + articleClone.StyleName + "“ nicht gefunden wurde.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}

				WebArticleManager.FillDefaultValuesFromStyle(articleClone, style);

				// DecideForm picks the form class from the style's editor type; the using block
				// disposes the form after the result is returned.
				using (var frm = ArticleEditDialogHelper.DecideForm(style.EditorType))
				{
					frm.Article = articleClone; //auch temporäre Artikel

					frm.CheckApplyBorder();
					frm.SetFormFieldID(formFieldID);
					var result = frm.DoShowDialog(activeForm);

					switch (result)
					{
						case DialogResult.OK:
							// The first notification is sent while the article still holds its old
							// data. The copy and DecideAndStore follow, and only then the closing
							// notification and the web event.
							article.WebProject.InheritancePropagationManager.NotifyArticleChanged(article, InheritanceArticleNotifyMode.InheritersWillBead);
							article.CopyFrom(articleClone, StoreInformation.All);

							frm.DecideAndStore(article);

							article.WebProject.InheritancePropagationManager.NotifyArticleChanged(article, InheritanceArticleNotifyMode.InheritersWerdeFertig);
							WebNotificationsController.Instance.AsyncNotifyEvent("articleEdited", webProject);
							break;

						case DialogResult.Cancel:

							// Results other than OK and Cancel skip both branches and are returned
							// unchanged.
							if (frm.WantEditArticle != null)
							{
								Main.PageSection.TreeGotoController.Goto(frm.WantEditArticle.PageID, frm.WantEditArticle.ID, wantSwitchMain: false);
							}

							break;
					}

					return result;
				}
			}
		}
	}
}
