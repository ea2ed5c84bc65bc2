namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>A container in an area of a page: it holds paragraphs (rows). A row of [Container].</summary>
	public partial class WebContainer : WebPageContentEntity
	{
		public WebContainer(WebProject webProject)
			: base(webProject)
		{
		}

		protected override string TableName => @"Container";

		protected override string ArticleColumnName => @"ContainerID";

		/// <summary>The paragraphs of the container, by their position.</summary>
		public WebParagraphCollection Paragraphs =>
			new WebParagraphCollection(WebProject.ParagraphManager.GetParagraphsForContainer(ID));

		/// <summary>Deletes the container with its paragraphs, columns and articles.</summary>
		public void Delete()
		{
			foreach (var paragraph in Paragraphs)
			{
				paragraph.Delete();
			}

			DeleteRow();
		}
	}

	/// <summary>The containers of a project.</summary>
	public class WebContainerManager
	{
		public WebContainerManager(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		public WebContainer GetContainerByID(int containerID)
		{
			var list = WebPageContentEntity.ReadWhere(WebProject, @"Container", @"[ID]=@ID",
				new Dictionary<string, object> { { @"@ID", containerID } }, () => new WebContainer(WebProject));
			return list.Count > 0 ? list[0] : null;
		}

		/// <summary>The containers of an area of a page, by their position.</summary>
		public WebContainerCollection GetContainersForPageAndArea(int pageID, string areaName)
		{
			return new WebContainerCollection(WebPageContentEntity.ReadWhere(WebProject, @"Container",
				@"[PageID]=@PageID AND [AreaName]=@AreaName",
				new Dictionary<string, object> { { @"@PageID", pageID }, { @"@AreaName", areaName } },
				() => new WebContainer(WebProject)));
		}
	}

	public class WebContainerCollection : WebPageContentCollection<WebContainer>
	{
		public WebContainerCollection()
		{
		}

		public WebContainerCollection(IEnumerable<WebContainer> items)
			: base(items)
		{
		}
	}
}
