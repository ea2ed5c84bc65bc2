using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.MultiplePageSelection
{
    public partial class MultiplePageSelectionMainUserControl
    {
        /// <summary>
        /// A row of the pages grid: a page and whether its child pages are included. The grid's
        /// columns bind PageName, DeepName and Path.
        /// </summary>
        private sealed class Wrapper
        {
            public Wrapper(WebPage page, bool deep)
            {
                Page = page;
                Deep = deep;
            }

            public WebPage Page { get; }

            public bool Deep { get; }

            public string PageName => Page?.TitleOrName;

            public string DeepName => Deep ? "Ja" : "Nein";

            public string Path => Page?.TreePath;
        }
    }
}
