/*
 * Pastes paragraphs at the position derived from the list's selection by the paragraph add logic,
 * and refreshes only when the paste succeeds.
 */
using NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.AreaSection.Core;
using SolsaRel.Skinning.CustomTreeList.Normal;

namespace NorvoFen.Main.Main.AreaSection.Operations.Paragraph
{
	internal sealed class AreaListPasteParagraphController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListPasteParagraphController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void PasteParagraphs()
		{
			// This can select the first list item when nothing is selected.
			var addInformation=AreaListAddParagraphController.CreateAddInformation(_owner);
			ParagraphPasteController pasteController=new ParagraphPasteController(_owner);

			if(pasteController.PasteParagraph(addInformation))
			{
				// IsOnSamePage chooses RefillAll; otherwise Refill is used.
				if(addInformation.IsOnSamePage())
					_owner.RefillAll();
				else
					_owner.Refill();
			}
		}
	}
}
