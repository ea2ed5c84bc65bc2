namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ExportImport
{
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Attributes;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>What to export as an article group, and where to.</summary>
	public class ArticleGroupExportInformation
	{
		public WebProject Project { get; set; }

		public int PageID { get; set; }

		/// <summary>The articles of the page to export, in their order.</summary>
		public int[] ArticleIDs { get; set; }

		/// <summary>The attributes to export with them.</summary>
		public WebAttribute[] Attributes { get; set; }

		public string Name { get; set; }

		public string UIName { get; set; }

		public string Description { get; set; }

		/// <summary>The folder the group is written into (made when missing; emptied before).</summary>
		public string TargetFolderPath { get; set; }

		public Cancelable Cancelable { get; set; }
	}

	/// <summary>How an export went.</summary>
	public class ArticleGroupExportResult
	{
		/// <summary>The warnings of the export (e.g. an image whose file is missing); none when all went well.</summary>
		public string[] Messages { get; set; }

		public string SavedAsFolderPath { get; set; }
	}
}
