namespace NorvoFen.RuntimeBusinessLogic.Webbing.Editing
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>Keeps the state of an article from before an edit, to go back to it when the edit is cancelled.</summary>
	public static class EditingModeHelper
	{
		/// <summary>Remembers the article's state as the project holds it (its own when not stored) and marks it as being edited.</summary>
		public static void SerializePreviousSelf(WebArticle article)
		{
			article.PreviousSelf = (article.WebProject.ArticleManager.GetArticleByID(article.ID) ?? article).SerializeState();
			article.EditingMode = EditingMode.EditingUnsaved;
		}

		/// <summary>Puts back the state remembered by <see cref="SerializePreviousSelf"/>; nothing when none is.</summary>
		public static void DeserializePreviousSelf(WebArticle article)
		{
			if (article.PreviousSelf != null)
			{
				article.DeserializeState(article.PreviousSelf);
				article.PreviousSelf = null;
			}

			article.EditingMode = EditingMode.Default;
		}
	}
}
