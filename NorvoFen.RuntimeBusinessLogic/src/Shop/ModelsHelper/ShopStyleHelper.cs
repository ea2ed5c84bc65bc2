namespace NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Whether an article style belongs to the shop.</summary>
	public static class ShopStyleHelper
	{
		/// <summary>True when the project's style of the name (read again if not cached) lies in the shop zone.</summary>
		public static bool IsShopStyle(WebProject project, string styleName)
		{
			if (project == null || string.IsNullOrEmpty(styleName)) return false;

			var style = project.StyleManager.GetArticleStyleByName(styleName);
			return style != null && style.Zone == StyleZone.ShopStyle;
		}
	}
}
