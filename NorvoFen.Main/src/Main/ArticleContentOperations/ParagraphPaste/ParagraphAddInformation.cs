/*
 * Adds a WholeContainer flag to the base information that the paragraph insertion code reads its
 * target page, area and context from.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.ParagraphPaste
{
    using global::NorvoFen.Main.Main.ArticleContentOperations.ArticleAdd;
    using global::NorvoFen.Main.Main.ArticleContentOperations.Base;

    internal sealed class ParagraphAddInformation : AddInformationBase
    {
        #region Properties
        public bool WholeContainer { get; set; }
        #endregion
    }
}
