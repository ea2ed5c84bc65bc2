/*
 * Carries the inputs for one add operation: the target page and area, the caller's context and
 * direction, an optional preset article style name, and whether marked items are ignored. The
 * project is not stored; it is read from the page on each access.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.PageItemContentOperations.AddArticle
{
    internal sealed class AddPageItemInformation
    {
        public WebPage Page
        {
            get;
            set;
        }

        public string AreaName
        {
            get;
            set;
        }

        public int ContextID
        {
            get;
            set;
        }

        public AddPageItemDirection Direction
        {
            get;
            set;
        }

        public AddPageItemContext Context
        {
            get;
            set;
        }

        public string ArticleStyleName
        {
            get;
            set;
        }

        public bool IgnoreMarked
        {
            get;
            set;
        }

        public int ContextArticleID
        {
            get;
            set;
        }

        /// <summary>
        /// Null when Page is null. The add controllers dereference this directly, so Page must be
        /// set before they run.
        /// </summary>
        public WebProject WebProject
        {
            get
            {
                // ReSharper disable PossibleNullReferenceException
                return Page == null
                           ? null
                           : Page.WebProject;
                // ReSharper restore PossibleNullReferenceException
            }
        }
    }
}
