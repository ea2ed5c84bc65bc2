/*
 * Carries out a reorder of page items in three steps. If the area, paragraph or column differs
 * between start and destination, the moved item gets the new location and is stored. The
 * destination items then get order positions in the sequence of the destination ID list. Last, the
 * start paragraph column and then the start paragraph are deleted if they are now empty. The
 * result tells whether any order position changed.
 */
#region using...

using System.Linq;
using ZetaAsync;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using SolsaRel.General.UIUpdating;

#endregion

namespace NorvoFen.Main.Main.PageItemContentOperations.MoveArticleUpDown
{
	#region ChangePageItemOrderController (helper)

	/// <summary>
	/// Start and destination location of a reorder: area name, paragraph and column IDs, and the
	/// page item IDs at each place in their intended order. MovedPageItemID names the item that
	/// moved.
	/// </summary>
	internal sealed class ReorderPageItemsInformation
	{
		#region properties...

		public string StartAreaName { get; set; }

		public int StartParagraphID { get; set; }
		public int StartParagraphColumnID { get; set; }

		public int[] StartPageItemIDs { get; set; }

		public string DestinationAreaName { get; set; }

		public int DestinationParagraphID { get; set; }
		public int DestinationParagraphColumnID { get; set; }

		public int[] DestinationPageItemIDs { get; set; }

		public int MovedPageItemID { get; set; }

		#endregion
	}

	#endregion

	#region ChangePageItemOrderController

	/// <summary>
	/// Dealing with reordering the page items
	/// </summary>
	internal sealed class ChangePageItemOrderController
	{
		#region private fields...

		private readonly IUpdateUI _owner;
		private readonly ThreadPoolManager _threadPoolManager;

		#endregion

		#region c'tor

		public ChangePageItemOrderController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
		{
			_threadPoolManager = threadPoolManager;
			_owner = owner;
		}

		#endregion

		#region public api...

		/// <summary>
		/// Reorders specified page items
		/// </summary>
		/// <param name="reorderInformation"></param>
		public bool ReorderPageItems
				(ReorderPageItemsInformation reorderInformation)
		{
			var webProject = MainHost.Current.WebProject;

			// change paragraph, paragraph column and area...
			if (reorderInformation.DestinationAreaName != reorderInformation.StartAreaName || reorderInformation.DestinationParagraphColumnID != reorderInformation.StartParagraphColumnID || reorderInformation.DestinationParagraphID != reorderInformation.StartParagraphID)
			{
				// Only the moved item is relocated and stored. The other items keep their location
				// fields.
				var dest = webProject.PageItemManager.GetPageItemByID(
						reorderInformation.MovedPageItemID);
				dest.AreaName = reorderInformation.DestinationAreaName;
				dest.ParagraphColumnID = reorderInformation.DestinationParagraphColumnID;
				dest.ParagraphID = reorderInformation.DestinationParagraphID;
				dest.Store();
			}

			bool orderChanged;
			{
				// With a null list or fewer than two IDs there is nothing to order, so
				// orderChanged stays false.
				if (reorderInformation.DestinationPageItemIDs != null && reorderInformation.DestinationPageItemIDs.Length > 1)
				{
					var pageItems =
							webProject.PageItemManager.GetPageItemsByIDs(
									reorderInformation.DestinationPageItemIDs);

					// need the strict way, there might be DB weirdness again...
					var pageItemsStrict = from i in reorderInformation.DestinationPageItemIDs
															join o in pageItems on i equals o.ID
															select o;

					// Runs synchronously (AsynchronousMode.Off), so positions are stored before
					// the cleanup below.
					orderChanged = pageItemsStrict.EnsureOrderPositionsSet(_threadPoolManager, null, AsynchronousMode.Off, StoreInformation.All);
				}
				else
				{
					orderChanged = false;
				}
			}

			// delete source paragraph column if empty
			{
				// Counts active and inactive items, so an inactive item alone keeps the column.
				// The check runs even when the location did not change.
				var count =
						webProject.ParagraphManager.CountPageItemsForParagraphColumn(
								reorderInformation.StartParagraphColumnID,
								PageItemRetrieveActiveMode.Both);
				if (count <= 0)
				{
					var pc =
							webProject.ParagraphManager.GetParagraphColumnByID(
									reorderInformation.StartParagraphColumnID);
					pc.Delete();
				}
			}

			// delete source paragraph if empty
			{
				// Runs after the column deletion, so a paragraph whose only column was just
				// removed counts zero and is deleted too.
				var count =
						webProject.ParagraphManager.CountParagraphColumns(reorderInformation.StartParagraphID);
				if (count <= 0)
				{
					var p =
							webProject.ParagraphManager.GetParagraphByID(
									reorderInformation.StartParagraphID);
					p.Delete();
				}
			}

			return orderChanged;
		}

		#endregion
	}

	#endregion
}
