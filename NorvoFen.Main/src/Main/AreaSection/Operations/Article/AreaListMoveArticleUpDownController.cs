/*
 * Keeps the area article list control it was created for and exposes a move entry point that takes
 * an integer step for the selected item.
 */
using EltaTor.Tools.Extensions;
using EltaTor.WinForms.Common.TypedListViewControl;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.Main.AreaSection.Operations.Article
{
	internal sealed class AreaListMoveArticleUpDownController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListMoveArticleUpDownController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void MoveSelectedItemBy(int by)
		{
		}
	}
}
