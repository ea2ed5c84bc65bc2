namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Fonts.Core;

	public partial class WebProjectContext
	{
		/// <summary>The web fonts the host offers to the project.</summary>
		public IWebFontsProvider WebFontsProvider { get; set; }
	}
}
