/*
 * Opens the edit dialog for one page item inside an Edit access check and lets the dialog work on
 * a full clone, so the original changes only when the user confirms with OK. Articles get one of
 * several forms, chosen by the meta info of their article style; databases get a database form. On
 * OK, the inheritance propagation manager is told before and after the clone's values are copied
 * back and stored. On Cancel, an article form can ask the tree to jump to another page item.
 * EditPageItem turns the dialog result into a bool.
 */
#region using...

using System;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.PageSection;
using NorvoFen.Main.PageItems.Articles;
using NorvoFen.Main.PageItems.Databases;
using NorvoFen.Main.PageItems.Helper;
using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.ImageAlbum;
using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.PageHeader;
using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.SingleImage;
using NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.Tabs;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Databases;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Styles;
using SolsaRel.General.UIUpdating;

#endregion

namespace NorvoFen.Main.Main.PageItemContentOperations.EditArticle
{
	#region EditPageItemController

	/// <summary>
	/// Editing a page item
	/// </summary>
	internal sealed class EditPageItemController
	{
		#region private fields...

		private readonly IUpdateUI _owner;
		private readonly ThreadPoolManager _threadPoolManager;

		#endregion

		//-----------

		#region c'tor

		/// <summary>
		/// c'tor
		/// </summary>
		public EditPageItemController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
		{
			_threadPoolManager = threadPoolManager;
			_owner = owner;
		}

		#endregion

		#region step 1: editing item (if wanted)

		/// <summary>
		/// Edit page item
		/// </summary>
		public bool EditPageItem(WebPageItem pageItem)
		{
			// Only DialogResult.OK gives true. Cancel and any other result give false, and an
			// unsupported item type or meta info throws ArgumentOutOfRangeException from
			// doEditPageItem.
			var dr = doEditPageItem(pageItem);
			return (dr == DialogResult.OK);
		}

		/// <summary>
		/// Edit the page item
		/// </summary>
		private static DialogResult doEditPageItem(WebPageItem pageItem)
		{
            // securing item: can't edit without any access...
			using (var securedItem =
						MainHost.Current.WebProject.AccessControlCentral.Check(
								AccessOperation.Edit,
								pageItem))
			{
				// Owner window for the modal dialogs below.
				var parent = MainHost.GetIntelligentActiveForm(null);

				// The dialog edits this clone (StoreInformation.All), so cancelling leaves
				// pageItem untouched and needs no undo.
				var workingPageItem = (WebPageItem)pageItem.Clone(StoreInformation.All);

				switch (pageItem.Type)
				{
					case PageItemType.Article:
						{
							// The style is looked up by the item's style name with the
							// ArticleDefaults lookup kind. Its PageItemMetaInfo alone decides
							// which edit form is used.
							var articleStyle = workingPageItem.WebProject.StyleManager.GetArticleStyleByName(
									workingPageItem.StyleName, WebStyleLookupKind.ArticleDefaults);
							PageItemArticleEditFormBase articleEdit;

							switch (articleStyle.PageItemMetaInfo)
							{
								// These six meta info kinds share the generic ArticleEditForm.
								// Image album, single image, page header and tabs each have their
								// own form, and any other value throws before a dialog is shown.
								case PageItemMetaInfo.MetaInfoLinkList:
								case PageItemMetaInfo.MetaInfoAbstract:
								case PageItemMetaInfo.MetaInfoGalleryList:
								case PageItemMetaInfo.MetaInfoBlogArchive:
								case PageItemMetaInfo.MetaInfoBlog:
								case PageItemMetaInfo.AllText:
									articleEdit = new ArticleEditForm();
									break;

								case PageItemMetaInfo.MetaInfoImageAlbum:
									articleEdit = new ImageAlbumEditForm();
									break;

								case PageItemMetaInfo.SingleImage:
									articleEdit = new PageItemSingleImageEditForm();
									break;

								case PageItemMetaInfo.PageHeaderArticle:
									articleEdit = new PageHeaderEditForm();
									break;

								case PageItemMetaInfo.TabsArticle:
									articleEdit = new TabsEditForm();
									break;

								default:
									throw new ArgumentOutOfRangeException();
							}

							// The form is disposed when this block ends, whether the code returns
							// or throws.
							using (articleEdit)
							{
								articleEdit.Article = (WebArticle)workingPageItem;
								// Called after Article is assigned, so it acts on the working
								// copy.
								articleEdit.CheckApplyBorder();

								var result = articleEdit.DoShowDialog(parent);
								switch (result)
								{
									case DialogResult.OK:
										{
											// EditBefore goes out while pageItem still holds its
											// old values. CopyFrom then overwrites them with the
											// edited clone, DecideAndStore persists them, and
											// EditAfter is sent last so it sees the new state.
											pageItem.WebProject.InheritancePropagationManager.NotifyPageItemChanged(pageItem, InheritancePageItemNotifyMode.EditBefore);
											pageItem.CopyFrom(workingPageItem, StoreInformation.All);
											articleEdit.DecideAndStore(pageItem);
											pageItem.WebProject.InheritancePropagationManager.NotifyPageItemChanged(pageItem, InheritancePageItemNotifyMode.EditAfter);
											break;
										}

									// Cancel can carry a request to edit another page item. The
									// tree then navigates to that item's page and ID, and the
									// method still returns Cancel, so EditPageItem reports false.
									// Results other than OK and Cancel change nothing.
									case DialogResult.Cancel:
										{
											if (articleEdit.WantEditPageItem != null)
											{
												TreeGotoController.Goto(
														articleEdit.WantEditPageItem.PageID,
														articleEdit.WantEditPageItem.ID,
														false,
														true,
														false);
											}

											break;
										}
								}

								return result;
							}
						}

					case PageItemType.Database:
						{
							using (var dbe = new DatabaseEditForm())
							{
								// The as cast yields null if the clone is not a WebDatabase.
								dbe.PageItem = workingPageItem as WebDatabase;

								var result = dbe.ShowDialog(parent);
								if (result == DialogResult.OK)
								{
									pageItem.WebProject.InheritancePropagationManager.NotifyPageItemChanged(pageItem, InheritancePageItemNotifyMode.EditBefore);
									pageItem.CopyFrom(workingPageItem);
									dbe.DecideAndStore(pageItem);
									pageItem.WebProject.InheritancePropagationManager.NotifyPageItemChanged(pageItem, InheritancePageItemNotifyMode.EditAfter);
								}

								return result;
							}
						}

					// Types other than Article and Database cannot be edited here.
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		#endregion
	}

	#endregion
}
