/*
 * Opens the editor dialog that matches an article's style and lets it work on a clone of the
 * article. On OK the clone is copied back and stored, and the inheritance manager and web
 * notifications are told. On Cancel the dialog may instead ask to navigate to another article.
 */
using System;
using System.Windows.Forms;
using NorvoFen.Main.Articles;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.HtmlForm;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.ImageAlbum;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.PageHeader;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.Tabs;
using NorvoFen.Main.Articles.Core;
using NorvoFen.Main.Articles.Helper;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.WebNotifications;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;




namespace NorvoFen.Main.Main.ArticleContentOperations.EditArticle
{
	internal sealed class EditArticleController
	{
		readonly IUpdateUI owner;

		public EditArticleController(IUpdateUI owner)
		{
			this.owner = owner;
		}

		public bool EditPageItem(WebArticle pageItem)
		{
			// True only for OK; Cancel and every other dialog result give false.
			return doEditPageItem(pageItem) == DialogResult.OK;
		}

		static DialogResult doEditPageItem(WebArticle pageItem)
		{
			// The edit access ticket stays open while the dialog is shown and its result is
			// applied.
			using (var accessControlTicket = MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
			{
				var ownerControl = MainHost.GetIntelligentActiveForm();

				// The dialog edits a full clone, so Cancel leaves the original article untouched.
				WebArticle cloned = (WebArticle)pageItem.Clone(StoreInformation.All);

				ArticleEditFormBase form;
				// The editor type comes from the article style named on the clone, looked up
				// through the project of its column's page.
				ArticleEditorType editorType = cloned.ParagraphColumn.Page.WebProject.StyleManager.GetArticleStyleByName(cloned.StyleName).EditorType;
				switch (editorType)
				{
					case ArticleEditorType.KnowsNoViewMapping:
						form = new ArticleEditForm();
						break;
					case ArticleEditorType.ImageAlbum:
						form = new ImageAlbumEditForm();
						break;
					case ArticleEditorType.SingleImage:
						form = new ArticleSingleImageEditForm();
						break;
					case ArticleEditorType.Header:
						form = new PageHeaderEditForm();
						break;
					case ArticleEditorType.Tab:
						form = new TabsEditForm();
						break;
					case ArticleEditorType.DedicatedForm:
						form = new HtmlFormEditForm();
						break;
					default:
						// An editor type without a matching case throws before any form is
						// created.
						throw new ArgumentOutOfRangeException();
				}

				using (form)
				{
					form.Article = cloned;

					form.CheckApplyBorder();

					DialogResult ret = form.DoShowDialog(ownerControl);

					switch (ret)
					{
						case DialogResult.OK:
						{
							// This notification fires while the article still holds its old
							// content. The second one fires after CopyFrom and DecideAndStore and
							// reports the changed content and assets.
							pageItem.WebProject.InheritancePropagationManager.NotifyPageItemChanged(pageItem, InheritanceArticleNotifyMode.Overriding);

							pageItem.CopyFrom(cloned, StoreInformation.All);
							form.DecideAndStore(pageItem);

							pageItem.WebProject.InheritancePropagationManager.NotifyPageItemChanged(pageItem, InheritanceArticleNotifyMode.ChangedContentAndAssets);

							WebNotificationsController.Instance.AsyncNotifyEvent("articleEdited", MainHost.Instance.WebProject, null);
						}
							break;

						case DialogResult.Cancel:
							// Das Bearbeiten kann auch auf eine Gasteinstellung überleiten!
							if (form.WantEditArticle != null)
							{
								// Cancel can carry a request to edit a different article, and the
								// tree then moves to that article's page and ID.
								PageSection.TreeGotoController.Goto(form.WantEditArticle.PageID, form.WantEditArticle.ID, false, true, false);
							}
							break;
					}

					return ret;
				}
			}
		}
	}
}
