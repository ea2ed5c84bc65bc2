/*
 * Holds plain data for deleting a page: the request options, with confirmation and recycling both
 * on by default, and the outcome with the affected page and article IDs.
 */
namespace NorvoFen.Main.Main.ContentOperations.Page.Delete
{
    internal sealed class PageDeleteInformation
    {
        public bool WantConfirm { get; set; } = true;
        public bool WantRecycler { get; set; } = true;
    }

    internal sealed class PageDeleteResultInformation
    {
        public NorvoFen.Main.Main.ContentOperations.Page.Delete.PageDeleteResult DeleteResult { get; set; }
        public int PageID { get; set; }
        public int ArticleID { get; set; }
    }
}
