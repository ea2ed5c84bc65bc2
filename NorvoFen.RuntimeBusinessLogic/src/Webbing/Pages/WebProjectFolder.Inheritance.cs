namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Linq;

	public partial class WebProjectFolder
	{
		/// <summary>
		/// The page whose handed-down articles reach every page of the folder: its first page (the
		/// start page, which all others follow); 0 for a folder without pages.
		/// </summary>
		public int ArticleInheritanceRootPageID => PageManager.GetPageChildPages(this).FirstOrDefault()?.ID ?? 0;
	}
}
