namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	public partial class WebPage
	{
		/// <summary>
		/// The preview state a build that waits in the build queue gives the page (beside
		/// <see cref="PreviewBuildState"/>, the state of its preview file); kept in memory only.
		/// </summary>
		public PageBuildState PreviewDelayedBuildState { get; set; }
	}
}
