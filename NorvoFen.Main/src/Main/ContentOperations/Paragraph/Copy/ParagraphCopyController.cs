/*
 * Puts the IDs of the given paragraphs on the producer clipboard as a copy, then marks the command
 * routing state dirty so commands are re-evaluated.
 */
using System.Linq;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

using EltaTor.Logging;

using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;

using NorvoFen.RuntimeBase.Collections;

namespace NorvoFen.Main.Main.ContentOperations.Paragraph.Copy
{
	/// <summary>
	/// Controller für Copy
	/// </summary>
	internal sealed class ParagraphCopyController
	{
		#region Private Fields (1) 

		private readonly IUpdateUI _owner;

		#endregion Private Fields 

		#region Constructors (1) 

		public ParagraphCopyController(IUpdateUI owner)
		{
			_owner = owner;
		}

		#endregion Constructors 

		public void CopyParagraphs(WebParagraph[] paragraphs)
		{
			// An empty selection returns before the clipboard is touched, so its previous content
			// stays.
			if (paragraphs.Length == 0) return;

				// The flag true marks a copy; the cut controller passes false to the same call.
				ProducerClipboard.PutParagraphsOnClipboard(paragraphs.Select(s => s.ID).ToIntCollection(), true, null);
				UICommandRoutingEngine.Current.NotifyStateDirty();
			
		}

	}
}
