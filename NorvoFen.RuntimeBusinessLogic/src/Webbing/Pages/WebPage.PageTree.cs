namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using EltaTor.Data.Caching;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Files;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>
	/// What the page tree and the page dialogs need of a page besides its row: when it was last
	/// stored, a copy to edit, the values of its page style (the page template's style, edited by
	/// the page values dialog) and a project folder's template page. Kept in the [Page] row.
	/// </summary>
	public partial class WebPage : IDynamicDialogPartProvider
	{
		/// <summary>When the page was last stored (local time); DateTime.MinValue for a page never stored since.</summary>
		public DateTime ModifyDate { get; private set; }

		/// <summary>The values the page values dialog edits (kept in [Page].[FieldValues]).</summary>
		public StringObjectDictionary Values { get; private set; } = new StringObjectDictionary();

		/// <summary>The style whose fields the page values dialog shows: that of the page's template; null when it has none.</summary>
		public IArticleStyleLike ArticleStyle => PageTemplateFileManager.GetPageTemplateInfo(this)?.PageStyle as IArticleStyleLike;

		WebArticle IDynamicDialogPartProvider.Article => null;

		public bool IsNew => ID <= 0;

		/// <summary>The folder of the page's project folder in the website ([Page].[Folder] of the project folder); empty for none.</summary>
		public string RootFolderName => (IsProjectFolder ? FolderName : ProjectFolder?.FolderName) ?? string.Empty;

		/// <summary>For a project folder: the page whose content new pages of the folder get; 0 for none.</summary>
		public int ProjectFolderTemplatePageID { get; set; }

		/// <summary>A copy of the page (same ID and place) to edit; <see cref="CopyFrom"/> takes the changes back.</summary>
		public WebPage Clone(StoreInformation storeInformation)
		{
			var clone = IsProjectFolder ? new WebProjectFolder(PageManager) : new WebPage(PageManager);
			clone.ID = ID;
			clone.ObjectID = ObjectID;
			clone.ParentID = ParentID;
			clone.ProjectFolderID = ProjectFolderID;
			clone.OrderPosition = OrderPosition;
			clone.OutputBuildState = OutputBuildState;
			clone.PreviewBuildState = PreviewBuildState;
			clone.PreviewDelayedBuildState = PreviewDelayedBuildState;
			clone.ModifyDate = ModifyDate;
			clone.CopyFrom(this);
			return clone;
		}

		private void storePageTree()
		{
			ModifyDate = DateTime.Now;
			WebProject.Querier.ExecuteNonQuery(
				@"UPDATE [Page] SET [ModifyDate]=@ModifyDate, [FieldValues]=@FieldValues, [TemplatePageID]=@TemplatePageID WHERE [ID]=@ID",
				new DataCacheInformation(@"Page"),
				new Dictionary<string, object>
				{
					{ @"@ModifyDate", ModifyDate.ToString(@"o", CultureInfo.InvariantCulture) },
					{ @"@FieldValues", Values.Count == 0 ? null : WebArticle.SerializeValues(Values) },
					{ @"@TemplatePageID", ProjectFolderTemplatePageID },
					{ @"@ID", ID }
				});
		}

		private void readPageTree(DataRow row)
		{
			ModifyDate = readDate(row[@"ModifyDate"]);
			Values = WebArticle.DeserializeValues(DBHelper.ReadFieldString(row[@"FieldValues"]));
			ProjectFolderTemplatePageID = DBHelper.ReadFieldInteger(row[@"TemplatePageID"]);
		}

		private void copyPageTreeFrom(WebPage source)
		{
			Values = (StringObjectDictionary) source.Values.Clone();
			ProjectFolderTemplatePageID = source.ProjectFolderTemplatePageID;
		}
	}
}
