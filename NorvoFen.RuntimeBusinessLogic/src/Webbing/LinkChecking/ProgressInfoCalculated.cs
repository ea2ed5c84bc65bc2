namespace NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking
{
	using System.Text;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>A broken link of a link check, with what the project says about its article (for the result list).</summary>
	public sealed class ProgressInfoCalculated
	{
		public int ArticleID { get; set; }

		public int PageID { get; set; }

		/// <summary>The page and the article ("Home / Welcome").</summary>
		public string Name { get; set; }

		/// <summary>The link and why it is broken.</summary>
		public string Description { get; set; }

		public string Url { get; set; }

		public bool IsActive { get; set; }

		/// <summary>Whether the article is gone or lies in no area (so that it is not shown on its page).</summary>
		public bool IsInvisibleArea { get; set; }

		public string FullDescriptionIntelligent { get; set; }
	}

	public static class ProgressInfoHelper
	{
		/// <summary>The broken link with the current state of its article in the project.</summary>
		public static ProgressInfoCalculated FillValues(ProgressInfo info, WebProject project)
		{
			var article = info.ArticleID > 0 ? project.ArticleManager.GetArticleByID(info.ArticleID) : null;
			var page = article != null && article.PageID > 0 ? project.PageManager.GetPageByID(article.PageID) : null;

			var result = new ProgressInfoCalculated
			{
				ArticleID = info.ArticleID,
				PageID = article?.PageID ?? 0,
				Url = info.Text,
				Description = string.IsNullOrEmpty(info.Description) ? info.Text : info.Text + @" (" + info.Description + @")",
				Name = page == null ? article?.Name : page.TitleOrName + @" / " + article?.Name,
				IsActive = article != null && article.IsActive,
				IsInvisibleArea = article == null || string.IsNullOrEmpty(article.AreaName)
			};

			var full = new StringBuilder();
			full.AppendLine(result.Name);
			full.AppendLine(info.Text);
			if (!string.IsNullOrEmpty(info.Description))
			{
				full.AppendLine(info.Description);
			}

			result.FullDescriptionIntelligent = full.ToString().TrimEnd();
			return result;
		}
	}
}
