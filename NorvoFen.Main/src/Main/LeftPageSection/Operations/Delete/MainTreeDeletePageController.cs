/*
 * Deletes a page through PageDeleteController and, when the delete result asks for it, moves the
 * tree to an article.
 */
using System;
using NorvoFen.Main.Main.ContentOperations.Page.Delete;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Delete;

internal sealed class MainTreeDeletePageController
{
    #region Private
    private readonly MainPageTreeUserControl _owner;
    #endregion

    public MainTreeDeletePageController(MainPageTreeUserControl owner)
    {
        _owner = owner;
    }

    public PageDeleteResult DeletePage(WebPage page, PageDeleteInformation info = null)
    {
        // A null page returns None without creating the delete controller.
        if (page == null) return PageDeleteResult.None;

        var delCtr = new PageDeleteController(_owner);
        var deleteInfo = delCtr.DeletePage(page, info);

        switch (deleteInfo.DeleteResult)
        {
            case PageDeleteResult.None:
            case PageDeleteResult.WasDeleted:
            case PageDeleteResult.WasCanceled:
                break;
            // WantGoto selects the article whose ID came back with the result, inside the page
            // that came back with it, through TreeGotoController.
            case PageDeleteResult.WantGoto:
                {
                    TreeGotoController.Goto(new SelectInfo
                    {
                        PageID = deleteInfo.PageID,
                        ID = deleteInfo.ArticleID,
                        Type = AreaNodeType.Article,
                    });
                    break;
                }
            default:
                // Any result value not listed above throws instead of being returned.
                throw new ArgumentOutOfRangeException("DeleteResult", deleteInfo.DeleteResult, null);
        }

        return deleteInfo.DeleteResult;
    }
}
