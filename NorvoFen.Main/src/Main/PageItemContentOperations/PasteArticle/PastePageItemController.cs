/*
 * Pastes the page items whose IDs are on the producer clipboard into the area and page given by
 * addInformation, inside an EditPageItem access check on the target page. Each item must exist,
 * its style must be allowed in the target area, and it must allow pasting onto the destination
 * page. When isCut is set, a deep copy including assets is inserted and the original stays.
 * Otherwise the item itself is moved, the system clipboard is cleared, and its old column is
 * removed if it became empty. Insertion goes through the base class Insert.
 */
#region using...

using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.PageItemContentOperations.AddArticle;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeGui.MiscTools;

#endregion

namespace NorvoFen.Main.Main.PageItemContentOperations.PasteArticle
{
	#region PastePageItemController

	internal sealed class PastePageItemController
			: AddDiscreteControllerBase
	{
		#region private fields...

		private readonly IUpdateUI _owner;
		private readonly ThreadPoolManager _threadPoolManager;

		#endregion

		#region c'tor

		/// <summary>
		/// c'tor
		/// </summary>
		public PastePageItemController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
				: base(threadPoolManager)
		{
			_threadPoolManager = threadPoolManager;
			_owner = owner;
		}

		#endregion

		#region helper...

		/// <summary>
		/// Read from MainHost on every access, never cached.
		/// </summary>
		private static WebProject webProject
		{
			get { return MainHost.Current.WebProject; }
		}

		#endregion

		public bool PasteArticle(AddPageItemInformation addInformation)
		{
			using (var secured =
					webProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, addInformation.Page))
			{
				IntCollection pageItemIDs;
				bool isCut;
				// If no page items can be read from the clipboard, nothing changes and the result
				// is false.
				if (ProducerClipboard.GetPageItemsFromClipboard(out pageItemIDs, out isCut))
				{
					// paste one or more...
					var pageItemsPastedCount = 0;
					var pageItemsPasteNotAllowedCount = 0;
					var pageItemsPastedAllowedCount = 0;
					foreach (int pageItemID in pageItemIDs)
					{
						var pageItem = webProject.PageItemManager.GetPageItemByID(pageItemID);
						// Missing or empty items are skipped and counted nowhere.
						if (!pageItem.IsNullOrEmpty())
						{
							// A disallowed style shows a warning for that item only. Such items
							// count neither as refused nor as allowed, so they cannot trigger the
							// exception below.
							if (webProject.PageItemSelectionCacheManager.IsArticleStyleAllowedForPageInArea(addInformation.Page, addInformation.AreaName, pageItem.StyleName, false))
							{
								if (pageItem.AllowPastePageItem(addInformation.GetDestinationPage()))
								{
									if (isCut)
									{
										// The clone takes a deep copy of the content and assets
										// for the target page. The source item stays where it is.
										var wi = (WebPageItem)pageItem.Clone(StoreInformation.All);
										ArticleCloneController.CopyAndStoreDeepIncludingAssets(wi, pageItem, addInformation.Page);

										wi.OrderPosition = 0; // just below the parent page item
										Insert(wi, addInformation, false);
										pageItemsPastedCount++;
									}
									else
									{
										// Taken before Insert changes the item's location, so the
										// old column can still be checked for emptiness
										// afterwards.
										var oldParagraphColumn = pageItem.ParagraphColumn;

										// move whole page item...
										pageItem.AreaName = addInformation.AreaName;
										pageItem.PageID = addInformation.Page.ID;
										pageItem.OrderPosition = 0; // just below the parent page item
										Insert(pageItem, addInformation, false);

										pageItemsPastedCount++;

										// This runs for every moved item, but the loop keeps using
										// the ID list read earlier, so the later items are still
										// pasted.
										Clipboard.Clear();

										ParagraphDeletionController.CheckDeleteEmptyColumn(
												oldParagraphColumn);
									}

									++pageItemsPastedAllowedCount;
								}
								else
								{
									++pageItemsPasteNotAllowedCount;
								}
							}
							else
							{
								MainHost.Current.MessageBoxShow((IWin32Window)this._owner, Resources.PreviewInlineEditingUserControl_buttonArticlePaste_CannotPaste, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
					}

					// The exception is thrown only when every item that passed the style check was
					// refused. Example: with 3 items, 2 refused and 1 pasted, the method returns
					// true; with 2 refused and 0 allowed, MessageBoxException is thrown.
					if (pageItemsPasteNotAllowedCount > 0)
					{
						if (pageItemsPastedAllowedCount <= 0)
						{
							throw new MessageBoxException(Resources.SR_ForbidMovingInheritedArticles, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}

					return pageItemsPastedCount > 0;
				}
				else
				{
					return false;
				}
			}
		}
	}

	#endregion
}
