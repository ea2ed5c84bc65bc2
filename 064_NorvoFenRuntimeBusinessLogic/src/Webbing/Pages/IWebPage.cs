namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>A page or project folder as the page tree sees it.</summary>
	public interface IWebPage
	{
		int ID { get; }

		PageType Type { get; }

		string Name { get; }

		int OrderPosition { get; set; }

		WebProject WebProject { get; }

		int ParentID { get; }

		int ProjectFolderID { get; }

		bool IsVisible { get; }

		bool IsEmpty { get; }

		bool IsRootPage();
	}
}
