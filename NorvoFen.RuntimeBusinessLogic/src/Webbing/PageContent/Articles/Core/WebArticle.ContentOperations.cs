namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;

	/// <summary>What adding and editing articles in the main window need of an article.</summary>
	public partial class WebArticle
	{
		/// <summary>The editor the article is edited with, from its style (not stored).</summary>
		public ArticleEditorType EditorType { get; set; }

		/// <summary>The article is shown with its style's default item template.</summary>
		public void SetDefaultItemTemplate()
		{
			ItemTemplateName = GetStyle()?.DefaultItemTemplateName;
		}

		/// <summary>Takes what a new article of the style gets from it: item template, editor and RSS flag.</summary>
		public void FillThingsFromStyle(WebArticleStyle style)
		{
			if (style == null)
			{
				return;
			}

			if (!string.IsNullOrEmpty(style.DefaultItemTemplateName))
			{
				ItemTemplateName = style.DefaultItemTemplateName;
			}

			EditorType = style.EditorType;
			RssFlag = style.IncludeArticleInRssFeed;
		}

		/// <summary>Takes the editable state (name, settings, field values) of another article; the caller stores.</summary>
		public void CopyFrom(WebArticle source, StoreInformation storeInformation)
		{
			DeserializeState(source.SerializeState());
			// The settings the edit form sets beside the fields (RSS, inheritance).
			RssFlag = source.RssFlag;
			UseInheritanceFromParent = source.UseInheritanceFromParent;
			UseInheritanceToChildren = source.UseInheritanceToChildren;
		}
	}
}
