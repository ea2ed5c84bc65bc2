namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>When a value is calculated: while the page is edited (from its unsaved values).</summary>
	public enum WebPageValueCalculationContext
	{
		Immediate,
		Stored
	}

	/// <summary>The page a value is calculated for.</summary>
	public class WebPageValueCalculationInformation
	{
		public WebPageValueCalculationContext CalculationContext { get; set; }

		public WebPage ElementToEdit { get; set; }
	}

	/// <summary>
	/// The values the page dialog proposes from a page's name and place: its file name, object ID,
	/// folder, title and address, the same way the website is built (<see cref="RenderEngine.GetPageFileRelativePath"/>).
	/// </summary>
	public class WebPageValueCalculationController
	{
		public WebPageValueCalculationController(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; }

		/// <summary>The file name (without extension) the page gets when none is entered: its name in lower case letters, digits and dashes.</summary>
		public string CalculateFileName(WebPageValueCalculationInformation information)
		{
			return makeUrlName(information.ElementToEdit.NameOrTitle);
		}

		/// <summary>An object ID from the page's file name (else its name) that no other page of the project has.</summary>
		public string CalculateObjectID(WebPageValueCalculationInformation information)
		{
			var page = information.ElementToEdit;
			var baseID = makeUrlName(string.IsNullOrEmpty(page.FileName) ? page.NameOrTitle : page.FileName);
			if (string.IsNullOrEmpty(baseID)) baseID = @"page";

			var objectID = baseID;
			for (var index = 2; WebProject.PageManager.IsPageObjectIDInUse(objectID, page.ID); ++index)
			{
				objectID = baseID + @"-" + index.ToString(CultureInfo.InvariantCulture);
			}

			return objectID;
		}

		/// <summary>The folders of the pages above the page, from the top ("about/team"); empty for a page at the top.</summary>
		public string CalculateParentFolderHierarchy(WebPageValueCalculationInformation information)
		{
			var names = new List<string>();
			for (var parent = information.ElementToEdit.ParentPage; parent != null && !parent.IsProjectFolder; parent = parent.ParentPage)
			{
				names.Insert(0, string.IsNullOrEmpty(parent.FolderName) ? makeUrlName(parent.NameOrTitle) : parent.FolderName.Trim('/'));
			}

			return string.Join(@"/", names.Where(n => !string.IsNullOrEmpty(n)));
		}

		public string CalculateNameOrTitle(WebPageValueCalculationInformation information)
		{
			return information.ElementToEdit.TitleOrName;
		}

		/// <summary>The page's address relative to the website ("news/today.html").</summary>
		public string CalculateRelativeUrl(WebPageValueCalculationInformation information)
		{
			return RenderEngine.GetPageFileRelativePath(information.ElementToEdit).Replace('\\', '/');
		}

		private static string makeUrlName(string name)
		{
			return string.Concat((name ?? string.Empty).Trim().Select(c => char.IsLetterOrDigit(c) ? char.ToLowerInvariant(c) : '-'));
		}
	}
}
