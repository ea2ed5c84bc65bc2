/*
 * Compares the page of the first non-null of Container, Paragraph and Column with Page by ID; when
 * both pages are null the result is true.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphColumn.Paste
{
    internal static class ParagraphColumnAddInformationExtensions
    {
        public static bool IsOnSamePage(this ParagraphColumnAddInformation information)
        {
            var mainPage = information.Container?.Page ?? information.Paragraph?.Page ?? information.Column?.Page;
            return
                mainPage?.ID == information.Page?.ID;
        }
    }
}
