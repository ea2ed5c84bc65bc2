namespace NorvoFen.RuntimeBusinessLogic.Layouts.Core
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Whether a layout stands outside the project (in the user's or the program's layouts).</summary>
	public static class GlobalLayoutHelper
	{
		public static bool IsGlobalLayout(WebProject project, Layout layout)
		{
			return layout != null && !LayoutLocationHelper.IsLocalLayout(project, layout);
		}
	}
}
