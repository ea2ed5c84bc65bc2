namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System.Linq;
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	/// <summary>Cleans up the HTML the project's articles hold.</summary>
	public sealed class HtmlCleanupController
	{
		private static readonly Regex Nbsp = new Regex(@"&nbsp;|&#160;|&#xa0;|\u00A0", RegexOptions.IgnoreCase);

		private readonly WebProject _project;

		public HtmlCleanupController(WebProject project)
		{
			_project = project;
		}

		/// <summary>
		/// Replaces the non-breaking spaces in the text values of all articles of all pages with
		/// plain spaces, so that the text wraps normally again; stores each article it changed.
		/// </summary>
		public void ReplaceNbspInAllArticles()
		{
			foreach (var page in _project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All))
			{
				foreach (var article in _project.ArticleManager.GetArticles(page, false))
				{
					var changed = false;
					foreach (var key in article.Values.Keys.ToList())
					{
						if (article.Values[key] is string text && Nbsp.IsMatch(text))
						{
							article.Values[key] = Nbsp.Replace(text, @" ");
							changed = true;
						}
					}

					if (changed)
					{
						article.Store();
					}
				}
			}
		}
	}
}
