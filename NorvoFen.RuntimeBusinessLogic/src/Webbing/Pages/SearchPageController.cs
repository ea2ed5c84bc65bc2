namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The page the layout's search field shows its results on: while the project shows the search
	/// field (global attribute "search_field_visible"), a page with the object ID "search" must be
	/// there; it is made (hidden from the menu) when it is missing.
	/// </summary>
	public class SearchPageController
	{
		public const string SearchPageObjectID = @"search";
		public const string SearchFieldVisibleAttributeName = @"search_field_visible";

		private readonly WebProject _project;

		public SearchPageController(WebProject project)
		{
			_project = project;
		}

		/// <summary>Makes the search results page when the search field is shown and the page is missing; true when it made it.</summary>
		public bool CheckEnsureSearchPagePresent()
		{
			var visible = _project.AttributeManager.GetGlobalAttribute(SearchFieldVisibleAttributeName, string.Empty, true, true);
			if (!ConvertHelper.ToBoolean(visible) ||
			    _project.PageManager.GetPageByObjectID(SearchPageObjectID) != null ||
			    _project.PageManager.GetFirstProjectFolder() == null)
			{
				return false;
			}

			var page = _project.PageManager.FactorNewPage();
			page.Name = @"Suchergebnisse";
			page.Title = @"Suchergebnisse";
			page.ObjectID = SearchPageObjectID;
			page.FileName = SearchPageObjectID;
			page.IsActive = true;
			page.IsVisible = false;
			page.OrderPosition = _project.PageManager.GetMaxChildPosition(page.ParentPage) + 1;
			page.Store();
			return true;
		}
	}
}
