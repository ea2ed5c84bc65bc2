/*
 * Pastes clipboard content at the spot described by ArticleAddInformation. It tries image, text,
 * article, container, paragraph and paragraph column in that fixed order, and the first paste that
 * succeeds stops the search. After a success the current page is rebuilt and the owner's UI
 * refreshed. If every attempt fails or nothing matches, nothing else happens.
 */
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.Main.Main.ContentOperations.Article.Paste;
using NorvoFen.Main.Main.ContentOperations.Container.Paste;
using NorvoFen.Main.Main.ContentOperations.Paragraph.Paste;
using NorvoFen.Main.Main.ContentOperations.ParagraphColumn.Paste;
using NorvoFen.Main.Main.RightPreviewing.Operations.Container;
using NorvoFen.Main.Main.RightPreviewing.Operations.Paragraph;
using NorvoFen.Main.Main.RightPreviewing.Operations.ParagraphColumn;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
	#region PreviewArticlePasteController

	internal sealed class PreviewArticlePasteController
	{
		#region Fields

		private readonly IUpdateUI _owner;

		#endregion

		#region Ctor

		public PreviewArticlePasteController(IUpdateUI owner)
		{
			_owner = owner;
		}

		#endregion

		#region Methods

		public void PasteArticle(ArticleAddInformation addInformation)
		{
			var continueWithShared = false;

			// The loop body runs once; break jumps past the remaining paste attempts as soon as
			// one succeeds.
			do
			{
				// container oder paragraph oder Artikel.

				if (ArticlePasteImageController.CanPasteImageFromClipboard)
				{
					// Controller vorhanden (das prüfen wir in CanPasteImageFromClipboard)

					// ReSharper disable once AssignNullToNotNullAttribute
					var imagePasteController = new ArticlePasteImageController(_owner);

					// A failed image paste does not end the search; the text and item checks below
					// still run.
					if (imagePasteController.PasteImageFromClipboard(addInformation))
					{
						continueWithShared = true;
						break;
					}
				}

				if (ArticlePasteTextController.CanPasteTextFromClipboard)
				{
					// Controller vorhanden (das prüfen wir in CanPasteTextFromClipboard)

					var textPasteController = new ArticlePasteTextController(_owner);

					if (textPasteController.PasteTextFromClipboard(addInformation))
					{
						continueWithShared = true;
						break;
					}
				}

				if (ProducerClipboard.IsArticleOnClipboard)
				{
					var articlePasteController = new ArticlePasteController(_owner);

					if (articlePasteController.PasteArticle(addInformation))
					{
						continueWithShared = true;
						break;
					}
				}

				if (ProducerClipboard.IsContainerOnClipboard)
				{
					// Containers, paragraphs and paragraph columns parse the same raw preview
					// parameters into their own add parameters.
					var containerAddParameters = PreviewContainerAddController.Parse(addInformation.RawParameters);

					var containerPasteController = new ContainerPasteController(_owner);

					if (containerPasteController.PasteContainer(containerAddParameters))
					{
						continueWithShared = true;
						break;
					}
				}

				if (ProducerClipboard.IsParagraphOnClipboard)
				{
					var paragraphAddParameters = PreviewParagraphAddController.Parse(addInformation.RawParameters);

					var paragraphPasteController = new ParagraphPasteController(_owner);

					if (paragraphPasteController.PasteParagraph(paragraphAddParameters))
					{
						continueWithShared = true;
						break;
					}
				}

				if (ProducerClipboard.IsParagraphColumnOnClipboard)
				{
					var paragraphColumnAddParameters = PreviewParagraphColumnAddController.Parse(addInformation.RawParameters);

					var paragraphColumnPasteController = new ParagraphColumnPasteController(_owner);

					if (paragraphColumnPasteController.PasteParagraphColumn(paragraphColumnAddParameters))
					{
						continueWithShared = true;
						break;
					}
				}
			}
			while (false);

			// Every successful paste ends in a full page rebuild; no fast-insert notification is
			// attempted here.
			if (continueWithShared)
			{
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);
				_owner.PerformUpdateUI(null);
			}
		}

		#endregion
	}

	#endregion
}
