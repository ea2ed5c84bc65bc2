namespace NorvoFen.RuntimeBusinessLogic.Webbing.Base
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>An object that is kept in a web project (an asset, an asset category ...).</summary>
	public abstract class WebEntityBase
	{
		protected WebEntityBase(WebProject webProject)
		{
			WebProject = webProject;
		}

		public WebProject WebProject { get; set; }
	}
}
