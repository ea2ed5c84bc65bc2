/*
 * Extension helpers for ArticleAddInformation: a same-page check, a group check, and FillObjects,
 * which turns the context ID into the target container, paragraph and column. FillObjects picks
 * the project manager that matches Context, sets only the parents that context implies, and
 * derives the outer parents from the object it found.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ContentOperations.Article.Add
{
    internal static class ArticleAddInformationExtensions
    {
        /// <summary>
        /// Takes the page from the first set parent in the order container, paragraph, column, and
        /// compares its ID with Page's ID; with all parents null and Page null both sides are null
        /// and the result is true, while null parents with a set Page give false.
        /// </summary>
        public static bool IsOnSamePage(this ArticleAddInformation information)
        {
            var page = information.Container?.Page ?? information.Paragraph?.Page ?? information.Column?.Page;
            return page?.ID == information.Page?.ID;
        }

        public static bool IsArticleGroup(this ArticleAddInformation information)
        {
            // A non-empty group name marks a group insertion regardless of ArticleStyleName.
            return !string.IsNullOrEmpty(information.ArticleGroupName);
        }

        public static void FillObjects(this ArticleAddInformation information)
        {
            var project = information.WebProject;

            // An Area context leaves all three parent fields as they were, and any unknown Context
            // value throws ArgumentOutOfRangeException.
            switch (information.Context)
            {
                case ArticleAddContext.Article:
                    {
                        // An article that cannot be found leaves Column, Paragraph and Container
                        // null rather than throwing.
                        var article = project.ArticleManager.GetArticleByID(information.ContextID);
                        // HINWEIS: Geerbt oder gewollt nicht gefunden, muss an anderen Stellen bereinigt werden.
                        information.Column = article?.ParagraphColumn;
                        information.Paragraph = article?.Paragraph;
                        information.Container = article?.Container;
                        break;
                    }
                case ArticleAddContext.Container:
                    {
                        // Only Container is set here; Paragraph and Column keep their earlier
                        // values.
                        var container = project.ContainerManager.GetContainerByID(information.ContextID);
                        information.Container = container;
                        break;
                    }
                case ArticleAddContext.Paragraph:
                    {
                        // A paragraph that is not found leaves both Paragraph and Container null,
                        // and Column is left as it was.
                        var paragraph = project.ParagraphManager.GetParagraphByID(information.ContextID);
                        information.Paragraph = paragraph;
                        information.Container = paragraph?.Container;
                        break;
                    }
                case ArticleAddContext.Column:
                    {
                        // A column sets all three fields, taking its paragraph and container from
                        // the column itself.
                        var column = project.ParagraphColumnManager.GetParagraphColumnByID(information.ContextID);
                        information.Column = column;
                        information.Paragraph = column?.Paragraph;
                        information.Container = column?.Container;
                        break;
                    }
                case ArticleAddContext.Area:
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }
    }
}
