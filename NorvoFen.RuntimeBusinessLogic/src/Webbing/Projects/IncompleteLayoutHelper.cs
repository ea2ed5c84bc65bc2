namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;

	public static class IncompleteLayoutHelper
	{
		/// <summary>
		/// Whether a layout lacks what it needs to generate pages (its layout.json or any page
		/// template), e.g. after a download broke off; such a layout is fetched again.
		/// </summary>
		/// <summary>Whether the layout of the project (when it has one) is incomplete.</summary>
		public static bool IsLayoutIncomplete(WebProject project)
		{
			return project != null && project.IsLoaded && IsLayoutIncomplete(project.GetLayout(false));
		}

		public static bool IsLayoutIncomplete(Layout layout)
		{
			if (layout == null)
			{
				return false;
			}

			return !layout.ConfigurationFilePath.Exists ||
			       !layout.TemplatesFolderPath.Exists ||
			       !layout.TemplatesFolderPath.GetFiles(@"*.html").Any();
		}
	}
}
