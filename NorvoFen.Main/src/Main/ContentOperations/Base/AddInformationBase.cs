using NorvoFen.CommonInterfaces;
using NorvoFen.Main.Main.ContentOperations.Article.Add;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.ContentOperations.Base
{
    /// <summary>
    /// Shared input for insert and paste operations; the translation methods change Context,
    /// ContextID and Direction in place.
    /// </summary>
    internal abstract class AddInformationBase
    {
        /// <summary>
        /// Page and AreaName start as null! and have to be set before use.
        /// </summary>
        public WebPage Page { get; set; } = null!;
        public string AreaName { get; set; } = null!;

        // The container, article or whatever to insert above, paste beside, etc.
        // Just ignore it, if the position is a column or area.
        public int ContextID { get; set; }

        public ArticleAddDirection Direction { get; set; }

        // Where to insert or paste, container, beside an article, you know…
        public ArticleAddContext Context { get; set; }

        public bool AsSymlink { get; set; }

        /// <summary>
        /// Derived from Page, so it is null until Page is set.
        /// </summary>
        public WebProject? WebProject => Page?.WebProject;

        public StringStringDictionary RawParameters { get; set; } = null!;
    }
}
