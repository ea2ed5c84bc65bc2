/*
 * Flips the active flag of a set of page items, checking access on each page and item and
 * respecting inheritance rules, then regenerates the current page and refreshes the owner's UI.
 * Items that inheritance forbids toggling are skipped, and the user is warned only when every item
 * was skipped.
 */
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.PageContentEditing.WebProjectStructureModification.Main;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Fields.Standard;
using NorvoFen.RuntimeBusinessLogic.Webbing.Paragraphs;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Inheritance.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using SolsaRel.General.UIUpdating;
using EltaTor.Tools;
using NorvoFen.RuntimeGui.MiscTools;

namespace NorvoFen.Main.Main.PageItemContentOperations.ActivateArticle
{
    /// <summary>
	/// Activates or deactivates an page item.
	/// </summary>
	internal sealed class ActivatePageItemController
	{
		private readonly IUpdateUI _owner;

		private readonly ThreadPoolManager _threadPoolManager;

		public ActivatePageItemController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
		{
			_threadPoolManager = threadPoolManager;
			_owner = owner;
		}

		private static WebProject webProject
		{
			get { return MainHost.Current.WebProject; }
		}

		public void TogglePageItemsActiveState(WebPageItem[] pageItems)
		{
			// A null or empty array does nothing at all: no regeneration and no UI update.
			if ((pageItems != null) &&
				(pageItems.Length > 0))
			{
				// The ticket for the first item's page is held for the whole loop, while each item
				// gets its own page and item tickets, which are disposed after that item.
				using (var ticket = MainHost.Current.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, pageItems[0].Page))
				{
					int countInherit = 0;
					foreach (var pageItem in pageItems)
					{
						var pageTicket = webProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, pageItem.Page);
						using (pageTicket)
						{
							var pageItemTicket = webProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem);
							using (pageItemTicket)
							{
								if (ForbiddenPageItemOperationsInheritanceChecker.AllowTogglePageItemActiveState(pageItem))
								{
									// The Modifiy notification goes out before the flag changes,
									// and ModifyCommitted only after Store.
									pageItem.WebProject.InheritancePropagationManager.NotifyPageItemChanged(pageItem, InheritancePageItemNotifyMode.Modifiy);

									// Each item flips on its own, so with one active and one
									// inactive item both end up in the opposite state rather than
									// a common one.
									pageItem.IsActive = !pageItem.IsActive;
									pageItem.Store();

									pageItem.WebProject.InheritancePropagationManager.NotifyPageItemChanged(pageItem, InheritancePageItemNotifyMode.ModifyCommitted);
								}
								else
								{
									countInherit++;
								}
							}
						}
					}

					// For example, with 3 items all blocked the exception is thrown; with 2 of 3
					// blocked, the one allowed item is toggled and no message appears. The
					// exception leaves before page regeneration and the UI update.
					if (countInherit == pageItems.Length)
					{
						throw new MessageBoxException(Resources.SR_CannotTooglePageItemsActiveStateWhenInherit,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
					}
				}

				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
				_owner.PerformUpdateUI(null);
			}
		}
	}
}
