/*
 * Cuts paragraphs in two steps: it runs access checks on the first paragraph's page and on each
 * paragraph, and only then puts their IDs on the producer clipboard as a cut. Finally it marks the
 * command routing state dirty.
 */
using System.Linq;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;

using EltaTor.Logging;

using NorvoFen.RuntimeBase.Collections;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;

namespace NorvoFen.Main.Main.ContentOperations.Paragraph.Cut
{
	/// <summary>
	/// Controller für Cut
	/// </summary>
	internal sealed class ParagraphCutController
	{
		#region Private Fields (1) 

		private readonly IUpdateUI _owner;

		#endregion Private Fields 

		#region Constructors (1) 

		public ParagraphCutController(IUpdateUI owner)
		{
			_owner = owner;
		}

		#endregion Constructors 

		public void CutParagraphs(WebParagraph[] paragraphs)
		{
			if (paragraphs.Length == 0) return;
			WebParagraph pp = paragraphs[0];
			var webProject = pp.WebProject;
			// Only the first paragraph's page is checked for article editing, and the block body
			// is empty, so the Check call itself is all that runs here.
			using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, paragraphs[0].Page))
			{
			}

			// Each paragraph is then checked for Edit on its own before any clipboard change is
			// made.
			foreach (WebParagraph item in paragraphs)
			{
				using (webProject.AccessControlCentral.Check(AccessOperation.Edit, item))
				{
					// fein
				}
			}

	
				// The flag false marks the clipboard entry as a cut, unlike the copy controller's
				// true.
				ProducerClipboard.PutParagraphsOnClipboard(paragraphs.Select(s => s.ID).ToIntCollection(), false, null);
				UICommandRoutingEngine.Current.NotifyStateDirty();

		}

	}
}
