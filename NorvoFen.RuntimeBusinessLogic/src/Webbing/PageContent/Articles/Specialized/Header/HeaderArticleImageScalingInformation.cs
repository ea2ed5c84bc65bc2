namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Header
{
	/// <summary>
	/// How the pictures of header articles are scaled when content comes into a project
	/// (<see cref="BranchesContentImportExport.Branches.BranchContentImportController.Import"/>); a new
	/// object keeps them as they are.
	/// </summary>
	public sealed class HeaderArticleImageScalingInformation
	{
	}
}
