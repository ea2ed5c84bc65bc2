/*
 * Deletes a project folder by passing it as a WebPage to MainTreeDeletePageController, so folders
 * get the same null handling, result values and WantGoto navigation as pages.
 */
using NorvoFen.Main.Main.ContentOperations.Page.Delete;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Delete;

internal sealed class MainTreeDeleteProjectFolderController
{
    #region Private
    private readonly MainPageTreeUserControl _owner;
    #endregion

    public MainTreeDeleteProjectFolderController(MainPageTreeUserControl owner)
    {
        _owner = owner;
    }

    public PageDeleteResult DeleteProjectFolder(WebProjectFolder pf, PageDeleteInformation info = null)
    {
        return new MainTreeDeletePageController(_owner).DeletePage(pf, info);
    }
}
