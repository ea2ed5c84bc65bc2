/*
 * Applies a drag-and-drop reorder of content blocks. First, if the block's area, paragraph or
 * paragraph column changed, the block is moved and stored. Second, order positions are rewritten
 * to follow the destination ID list. Finally, the start paragraph column is deleted if it is now
 * empty, and then the start paragraph if it has no columns left. The result reports only whether
 * the order positions were set.
 */
using System.Linq;
using ZetaAsync;
using NorvoFen.CommonInterfaces;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.ArticleContentOperations.MoveArticleUpDown
{
	/// <summary>
	/// Source and destination positions of a reorder, plus the ID of the block that was dragged.
	/// </summary>
	internal sealed class ReorderArticlesInformation
	{
		public string StartAreaName
		{get;set;}

		public int StartParagraphID
		{get;set;}

		public int StartParagraphColumnID
		{get;set;}

		/// <summary>
		/// Only the start area, paragraph and column values are read; this array is carried but not
		/// used by ReorderArticles.
		/// </summary>
		public int[] StartArticleIDs
		{get;set;}

		public string DestinationAreaName
		{get;set;}

		public int DestinationParagraphID
		{get;set;}

		public int DestinationParagraphColumnID
		{get;set;}

		/// <summary>
		/// Gives the intended order of blocks in the destination after the move.
		/// </summary>
		public int[] DestinationArticleIDs
		{get;set;}

		public int MovedArticleID
		{get;set;}
	}


	/// <summary>
	/// This class controls the UI-actions when an article changes it's position.
	/// </summary>
	internal sealed class ChangeArticleOrderController
	{
		readonly IUpdateUI _owner;



		public ChangeArticleOrderController(IUpdateUI owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// The move in step 1 has to happen before the emptiness counts in steps 3 and 4. Otherwise
		/// the moved block would still count toward its old column, and that column would never be
		/// deleted.
		/// </summary>
		public bool ReorderArticles(
			ReorderArticlesInformation reorderInformation)
		{
			var ret = false;

			var webProject = MainHost.Instance.WebProject;

			// 1. check for a special case: we moved the article to another area,
			//    then the area must be changed first
			if(reorderInformation.DestinationAreaName != reorderInformation.StartAreaName ||
				reorderInformation.DestinationParagraphColumnID != reorderInformation.StartParagraphColumnID ||
				reorderInformation.DestinationParagraphID != reorderInformation.StartParagraphID)
			{
				// A difference in any one of area name, column ID or paragraph ID triggers the
				// move.
				var movedArticle = webProject.ArticleManager.GetArticleByID(
					reorderInformation.MovedArticleID);

				movedArticle.AreaName = reorderInformation.DestinationAreaName;
				movedArticle.ParagraphColumnID = reorderInformation.DestinationParagraphColumnID;
				movedArticle.ParagraphID = reorderInformation.DestinationParagraphID;
				WebObjectBaseExtensions.Store(movedArticle);
			}

			// 2. if the DestinationIDs are specified then adjust the order position
			//    specified in the array
			if(reorderInformation.DestinationArticleIDs != null &&
				reorderInformation.DestinationArticleIDs.Length > 1)
			{
				// Needs at least two IDs, since one block cannot be reordered. The join follows
				// the order of DestinationArticleIDs: IDs [9, 3, 7] give articles 9, 3 and 7 in
				// that order, and IDs with no loaded article drop out. The helper's result becomes
				// the method's return value.
				var articlesInSourceArea = webProject.ArticleManager.GetPageItemsByIDs(
					reorderInformation.DestinationArticleIDs);

				// fixup order position for the articles in the destination area
				ret = OrderPositionHelper.EnsureOrderPositionsSet(
					from i in reorderInformation.DestinationArticleIDs
					join o in articlesInSourceArea on i equals o.ID
					select o,
					null, AsynchronousMode.Synchronized, StoreInformation.All);
			}
			else
			{
				// Also taken for a null array or a single destination ID. The cleanup steps below
				// still run.
				ret =false;
			}

			// 3. delete the paragraphColumn when it is empty.
			if(webProject.ParagraphManager.CountArticlesForParagraphColumn(
				reorderInformation.StartParagraphColumnID,
				ArticleRetrieveActiveMode.All) <= 0)
			{
				// Counts articles in all active states, so a column that holds only inactive
				// blocks is kept.
				var	startParagraphColumn = webProject.ParagraphManager.GetParagraphColumnByID(
					reorderInformation.StartParagraphColumnID);

				startParagraphColumn.Delete();
			}

			// 4. delete the paragraph also when it is empty
			if(webProject.ParagraphManager.CountParagraphColumns(
				reorderInformation.StartParagraphID) <= 0)
			{
				// Step 3 has to come first: its column deletion is what can bring this paragraph's
				// column count down to zero.
				var	paragraph = webProject.ParagraphManager.GetParagraphByID(
					reorderInformation.StartParagraphID);

				paragraph.Delete();
			}

			return ret;
		}
	}
}
