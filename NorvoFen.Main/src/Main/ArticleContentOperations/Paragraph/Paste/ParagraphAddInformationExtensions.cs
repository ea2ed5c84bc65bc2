/*
 * Checks whether the page of the container, paragraph or column, tried in that order, has the same
 * ID as the target page; two missing pages also count as equal.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.ArticleContentOperations.Paragraph.Paste
{
	internal static class ParagraphAddInformationExtensions
	{
		public static bool IsOnSamePage(this ParagraphAddInformation information)
		{
			var infoPage = information.Container?.Page ?? information.Paragraph?.Page ?? information.Column?.Page;
			return infoPage?.ID == information.Page?.ID;
		}
	}
}
