/*
 * Pairs a display text with a web style root category, and both GetText and ToString return that
 * text.
 */
namespace NorvoFen.Main.PageContent.Articles.Selection
{
    using RuntimeBusinessLogic.Layouts.Styles.Categories;

    internal class RootCategoryInfo
    {
        readonly string _text;

        public RootCategoryInfo(string text, WebStyleRootCategory rootCategory)
        {
            this._text = text;
            this.RootCategory = rootCategory;
        }

        public WebStyleRootCategory RootCategory { get; }

        public string GetText()
        {
            return this._text;
        }

        /// <summary>
        /// String conversion returns exactly the constructor's text, including null, since nothing
        /// is checked.
        /// </summary>
        public override string ToString()
        {
            return _text;
        }
    }
}
