namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Globalization;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	/// <summary>
	/// The numbers of a project as the start page and the support information show them: its pages
	/// (all, active, inactive; project folders not counted), its images and files, when a page was
	/// last changed and when the website was last published. Read once, when made.
	/// </summary>
	public class WebProjectStatistics
	{
		internal const string LastPublishedDateSettingName = @"Publishing.LastPublishedDate";

		public WebProjectStatistics(WebProject project)
			: this(project, null)
		{
		}

		protected WebProjectStatistics(WebProject project, WebProjectFolder projectFolder)
		{
			var condition = @"[Type]<>@FolderType" + (projectFolder == null ? string.Empty : @" AND [ProjectFolderID]=@FolderID");
			var parameters = new Dictionary<string, object> { { @"@FolderType", (int) PageType.ProjectFolder }, { @"@FolderID", projectFolder?.ID ?? 0 } };
			var pages = project.Querier.ExecuteTable(@"SELECT [Active], [ModifyDate] FROM [Page] WHERE " + condition, parameters);

			TotalPagesCount = pages.Rows.Count;
			ActivePagesCount = pages.Rows.Cast<DataRow>().Count(r => Convert.ToInt32(r[@"Active"], CultureInfo.InvariantCulture) != 0);
			InactivePagesCount = TotalPagesCount - ActivePagesCount;
			LastModifiedDate = pages.Rows.Cast<DataRow>().Select(r => parseDate(r[@"ModifyDate"] as string)).DefaultIfEmpty(DateTime.MinValue).Max();
			LastPublishedDate = parseDate(project.ReadSetting(LastPublishedDateSettingName));

			if (projectFolder == null)
			{
				ImageAssetsCount = countAssets(project, AssetType.Image);
				FileAssetsCount = countAssets(project, AssetType.File);
			}
		}

		public int TotalPagesCount { get; }

		public int ActivePagesCount { get; }

		public int InactivePagesCount { get; }

		public int ImageAssetsCount { get; }

		public int FileAssetsCount { get; }

		/// <summary>When a page was last changed; <see cref="DateTime.MinValue"/> for never.</summary>
		public DateTime LastModifiedDate { get; }

		/// <summary>When a file of the website was last published; <see cref="DateTime.MinValue"/> for never.</summary>
		public DateTime LastPublishedDate { get; }

		private static int countAssets(WebProject project, AssetType type)
		{
			return Convert.ToInt32(project.Querier.ExecuteScalar(@"SELECT COUNT(*) FROM [Asset] WHERE [Type]=@Type",
				new Dictionary<string, object> { { @"@Type", (int) type } }), CultureInfo.InvariantCulture);
		}

		private static DateTime parseDate(string text)
		{
			return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var date) ? date : DateTime.MinValue;
		}
	}

	/// <summary>The numbers of the pages below one project folder (<see cref="WebProjectStatistics"/>; no assets).</summary>
	public sealed class WebProjectFolderStatistics : WebProjectStatistics
	{
		public WebProjectFolderStatistics(WebProjectFolder projectFolder)
			: base(projectFolder.WebProject, projectFolder)
		{
		}
	}
}
