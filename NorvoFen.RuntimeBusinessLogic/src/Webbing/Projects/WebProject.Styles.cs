namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

	public partial class WebProject
	{
		private WebStyleManager _styleManager;

		/// <summary>The article styles, their categories and the article groups of the project.</summary>
		public WebStyleManager StyleManager => _styleManager ?? (_styleManager = new WebStyleManager(this));
	}
}
