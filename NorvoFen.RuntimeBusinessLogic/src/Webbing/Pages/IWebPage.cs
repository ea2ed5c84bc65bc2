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

		bool IsActive { get; }

		bool IsVisible { get; }

		/// <summary>Whether the page leads to an address of its own (a forwarding page).</summary>
		bool HasUrl { get; }

		bool IsEmpty { get; }
	}
}
