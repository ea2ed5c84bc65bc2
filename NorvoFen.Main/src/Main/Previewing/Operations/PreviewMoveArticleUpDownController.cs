/*
 * Holds an IUpdateUI owner and exposes move-up and move-down entry points, each taking a page item
 * ID.
 */
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewMoveArticleUpDownController
	{
		readonly IUpdateUI _owner;

		public PreviewMoveArticleUpDownController(
			IUpdateUI owner)
		{
			_owner = owner;
		}

		public void MovePageItemUp(
			int pageItemID)
		{
		}

		public void MovePageItemDown(
			int pageItemID)
		{
		}
	}
}
