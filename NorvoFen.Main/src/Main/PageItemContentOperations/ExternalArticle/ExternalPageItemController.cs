/*
 * Hands article page items to the external edit manager. A page-level EditPageItem access check is
 * held for the whole loop, and each item also gets its own Edit check. Items of any type other
 * than Article are skipped without notice, and a null or empty array does nothing.
 */
#region using...

using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using SolsaRel.General.UIUpdating;

#endregion

namespace NorvoFen.Main.Main.PageItemContentOperations.ExternalArticle
{
	#region ExternalPageItemController

	/// <summary>
	/// Editing a page item
	/// </summary>
	internal sealed class ExternalPageItemController
	{
		#region private fields...

		private readonly IUpdateUI _owner;
		private readonly ThreadPoolManager _threadPoolManager;

		#endregion

		#region c'tor

		/// <summary>
		/// c'tor
		/// </summary>
		public ExternalPageItemController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
		{
			_threadPoolManager = threadPoolManager;
			_owner = owner;
		}

		#endregion

		#region public api...

		public void EditPageItems(WebPageItem[] pageItems)
		{
			if (pageItems != null && pageItems.Length > 0)
			{
				// The project and the page-level check both come from the first item only. The
				// other items are assumed to share that project.
				var wp = pageItems[0].WebProject;

				using (var securedPageItem =
						wp.AccessControlCentral.Check(
								PageAccessOperation.EditPageItem,
								pageItems[0].Page))
				{
					foreach (var pageItem in pageItems)
					{
						switch (pageItem.Type)
						{
							case PageItemType.Article:
								{
									using (var securedArticle =
													wp.AccessControlCentral.Check(
															AccessOperation.Edit,
															pageItem))
									{
										// The as cast gives null if an item typed Article is not a
										// WebArticle. The item's Edit check stays held during the
										// call.
										MainHost.Current.ExternEditManager.StartEditingItem(pageItem as WebArticle);
									}
									break;
								}
						}
					}
				}
			}
		}

		#endregion
	}

	#endregion
}
