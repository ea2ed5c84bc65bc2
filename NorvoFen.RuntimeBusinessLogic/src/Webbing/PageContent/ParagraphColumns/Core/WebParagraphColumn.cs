/*
 * A paragraph column is a content entity that records its container and paragraph as plain IDs. It
 * resolves them to objects through the project's managers on each read. ParentIDs and
 * ReadParentIDs carry these two IDs to and from their table columns. Delete removes the column's
 * articles before its own row. The manager builds columns from query conditions and counts columns
 * or articles with scalar SQL queries.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core
{
	using System.Collections.Generic;
	using System.Data;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>A column of a paragraph: it holds articles. A row of [ParagraphColumn].</summary>
	public partial class WebParagraphColumn : WebPageContentEntity
	{
		public WebParagraphColumn(WebProject webProject)
			: base(webProject)
		{
		}

		public int ContainerID { get; set; }

		public int ParagraphID { get; set; }

		public WebContainer Container
		{
			// Each read runs a fresh query. An ID of 0 or less returns null without a query.
			get => ContainerID > 0 ? WebProject.ContainerManager.GetContainerByID(ContainerID) : null;
			// Assigning null sets the ID to 0.
			set => ContainerID = value?.ID ?? 0;
		}

		/// <summary>The paragraph of the column; setting it also sets the container.</summary>
		public WebParagraph Paragraph
		{
			get => ParagraphID > 0 ? WebProject.ParagraphManager.GetParagraphByID(ParagraphID) : null;
			set
			{
				ParagraphID = value?.ID ?? 0;
				// A paragraph with ContainerID 0 leaves the old ContainerID in place. For example,
				// a column in container 5 given such a paragraph stays in container 5.
				if (value != null && value.ContainerID > 0)
				{
					ContainerID = value.ContainerID;
				}
			}
		}

		protected override string TableName => @"ParagraphColumn";

		protected override string ArticleColumnName => @"ParagraphColumnID";

		/// <summary>
		/// The keys are column names of [ParagraphColumn], and a new dictionary is built on each
		/// read.
		/// </summary>
		protected override IDictionary<string, int> ParentIDs =>
			new Dictionary<string, int> { { @"ContainerID", ContainerID }, { @"ParagraphID", ParagraphID } };

		protected override void ReadParentIDs(DataRow row)
		{
			ContainerID = DBHelper.ReadFieldInteger(row[@"ContainerID"]);
			ParagraphID = DBHelper.ReadFieldInteger(row[@"ParagraphID"]);
		}

		/// <summary>Deletes the column with its articles.</summary>
		public void Delete()
		{
			// The articles go first, so no row of [PageItem] is left pointing at a column that has
			// been removed.
			foreach (var article in GetArticles())
			{
				article.Delete();
			}

			DeleteRow();
		}
	}

	/// <summary>The paragraph columns of a project.</summary>
	public class WebParagraphColumnManager
	{
		public WebParagraphColumnManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		public WebParagraphColumn GetParagraphColumnByID(int paragraphColumnID)
		{
			var list = read(@"[ID]=@ID", new Dictionary<string, object> { { @"@ID", paragraphColumnID } });
			// Only the first matching row is used, and the result is null when no row matches.
			return list.Count > 0 ? list[0] : null;
		}

		public List<WebParagraphColumn> GetParagraphColumnsForParagraph(int paragraphID)
		{
			return read(@"[ParagraphID]=@ParagraphID", new Dictionary<string, object> { { @"@ParagraphID", paragraphID } });
		}

		public int CountParagraphColumns(int paragraphID)
		{
			// The count is done in SQL, so no column objects are built.
			return DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				@"SELECT COUNT(*) FROM [ParagraphColumn] WHERE [ParagraphID]=@ParagraphID",
				new Dictionary<string, object> { { @"@ParagraphID", paragraphID } }));
		}

		public int CountArticlesForParagraphColumn(int paragraphColumnID, ArticleActiveMode activeMode = ArticleActiveMode.All)
		{
			// Only ArticleActiveMode.Active adds the [Active]<>0 filter. Every other mode counts
			// all of the column's [PageItem] rows.
			return DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(
				@"SELECT COUNT(*) FROM [PageItem] WHERE [ParagraphColumnID]=@ParagraphColumnID" +
				(activeMode == ArticleActiveMode.Active ? @" AND [Active]<>0" : string.Empty),
				new Dictionary<string, object> { { @"@ParagraphColumnID", paragraphColumnID } }));
		}

		private List<WebParagraphColumn> read(string condition, Dictionary<string, object> parameters)
		{
			// The factory makes one new column per row read.
			return WebPageContentEntity.ReadWhere(WebProject, @"ParagraphColumn", condition, parameters,
				() => new WebParagraphColumn(WebProject));
		}
	}

	public class WebParagraphColumnCollection : WebPageContentCollection<WebParagraphColumn>
	{
		public WebParagraphColumnCollection()
		{
		}

		public WebParagraphColumnCollection(IEnumerable<WebParagraphColumn> items)
			: base(items)
		{
		}
	}
}
