/*
 * Maps a paragraph to a row of the Paragraph table, whose only parent link is ContainerID, and
 * reads such rows through one private helper that fills a new WebParagraph per row from a
 * condition and its parameters. Lookups by ID, page, page area and container all go through that
 * helper, while column lookups and counts are passed on to the project's column manager. Deleting
 * a paragraph deletes each of its columns first and then its own row.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core
{
	using System.Collections.Generic;
	using System.Data;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>A paragraph (a row) in a container: it holds columns. A row of [Paragraph].</summary>
	public partial class WebParagraph : WebPageContentEntity
	{
		public WebParagraph(WebProject webProject)
			: base(webProject)
		{
		}

		/// <summary>
		/// 0 when the paragraph stands in no container; Container then reads as null.
		/// </summary>
		public int ContainerID { get; set; }

		public WebContainer Container
		{
			get => ContainerID > 0 ? WebProject.ContainerManager.GetContainerByID(ContainerID) : null;
			// Assigning null stores 0, which detaches the paragraph from its container.
			set => ContainerID = value?.ID ?? 0;
		}

		/// <summary>The columns of the paragraph, by their position.</summary>
		public WebParagraphColumnCollection Columns =>
			new WebParagraphColumnCollection(WebProject.ParagraphColumnManager.GetParagraphColumnsForParagraph(ID));

		protected override string TableName => @"Paragraph";

		protected override string ArticleColumnName => @"ParagraphID";

		/// <summary>
		/// A new dictionary on each read, so it always carries the current ContainerID.
		/// </summary>
		protected override IDictionary<string, int> ParentIDs => new Dictionary<string, int> { { @"ContainerID", ContainerID } };

		protected override void ReadParentIDs(DataRow row)
		{
			// Reads back the same column that ParentIDs names, so the two stay in step.
			ContainerID = DBHelper.ReadFieldInteger(row[@"ContainerID"]);
		}

		/// <summary>Deletes the paragraph with its columns and articles.</summary>
		public void Delete()
		{
			// Columns is queried once when the loop starts; each column goes through its own
			// Delete before the paragraph's row is deleted.
			foreach (var column in Columns)
			{
				column.Delete();
			}

			DeleteRow();
		}
	}

	/// <summary>The paragraphs of a project.</summary>
	public class WebParagraphManager
	{
		public WebParagraphManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		public WebParagraph GetParagraphByID(int paragraphID)
		{
			var list = read(@"[ID]=@ID", new Dictionary<string, object> { { @"@ID", paragraphID } });
			// The first row read is returned; null when no row has the ID.
			return list.Count > 0 ? list[0] : null;
		}

		/// <summary>The paragraphs of an area of a page, by their position.</summary>
		public WebParagraphCollection GetParagraphsForPageAndArea(int pageID, string areaName)
		{
			// Page and area must both match; an area name that no row carries gives an empty
			// collection.
			return new WebParagraphCollection(read(@"[PageID]=@PageID AND [AreaName]=@AreaName",
				new Dictionary<string, object> { { @"@PageID", pageID }, { @"@AreaName", areaName } }));
		}

		public WebParagraphCollection GetParagraphsForPage(int pageID)
		{
			return new WebParagraphCollection(read(@"[PageID]=@PageID",
				new Dictionary<string, object> { { @"@PageID", pageID } }));
		}

		public WebParagraphCollection GetParagraphsForContainer(int containerID)
		{
			return new WebParagraphCollection(read(@"[ContainerID]=@ContainerID",
				new Dictionary<string, object> { { @"@ContainerID", containerID } }));
		}

		/// <summary>
		/// Passed straight on to the column manager, as are the two counts below.
		/// </summary>
		public WebParagraphColumn GetParagraphColumnByID(int paragraphColumnID)
		{
			return WebProject.ParagraphColumnManager.GetParagraphColumnByID(paragraphColumnID);
		}

		public int CountParagraphColumns(int paragraphID)
		{
			return WebProject.ParagraphColumnManager.CountParagraphColumns(paragraphID);
		}

		/// <summary>
		/// Leaving activeMode out asks for ArticleActiveMode.All.
		/// </summary>
		public int CountArticlesForParagraphColumn(int paragraphColumnID, ArticleActiveMode activeMode = ArticleActiveMode.All)
		{
			return WebProject.ParagraphColumnManager.CountArticlesForParagraphColumn(paragraphColumnID, activeMode);
		}

		/// <summary>
		/// Each lookup of this manager ends here; the factory gives every row read a fresh
		/// WebParagraph tied to this project.
		/// </summary>
		private List<WebParagraph> read(string condition, Dictionary<string, object> parameters)
		{
			return WebPageContentEntity.ReadWhere(WebProject, @"Paragraph", condition, parameters, () => new WebParagraph(WebProject));
		}
	}

	public class WebParagraphCollection : WebPageContentCollection<WebParagraph>
	{
		public WebParagraphCollection()
		{
		}

		public WebParagraphCollection(IEnumerable<WebParagraph> items)
			: base(items)
		{
		}
	}
}
