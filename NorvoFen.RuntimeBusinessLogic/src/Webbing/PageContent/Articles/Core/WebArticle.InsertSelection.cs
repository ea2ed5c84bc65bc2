namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	public partial class WebArticle
	{
		/// <summary>
		/// An area name as the styles name their allowed areas: without the white space a
		/// template's area marker may leave around it; empty for none.
		/// </summary>
		public static string BeautifyAreaName(string areaName)
		{
			return areaName?.Trim() ?? string.Empty;
		}
	}
}
