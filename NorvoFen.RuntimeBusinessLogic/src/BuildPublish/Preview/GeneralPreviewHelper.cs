namespace NorvoFen.RuntimeBusinessLogic.BuildPublish.Preview
{
	/// <summary>
	/// The addresses of a page in the host's preview web server, with the path macros that
	/// <see cref="Webbing.Projects.WebProject.CompletePaths(string, Webbing.Pages.WebPage, Rendering.Flavoring.StoreInformation)"/> expands.
	/// </summary>
	public static class GeneralPreviewHelper
	{
		/// <summary>The page in the program's preview.</summary>
		public const string DefaultLocalPreviewUrlUnexpanded = @"$(PreviewWebServerUrl)/$(PageRelativePreviewPathVirtual)";

		/// <summary>The page of the built website, served locally.</summary>
		public const string DefaultLocalOutputUrlUnexpanded = @"$(OutputWebServerUrl)/$(PageRelativeOutputPathVirtual)";

		/// <summary>The root of the preview in an external browser (which then opens the page given as its "url" parameter).</summary>
		public const string ExternalPreviewingRootUrlUnexpanded = @"$(ExternalPreviewWebServerRootUrl)/";
	}
}
