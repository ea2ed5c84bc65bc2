namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;

	public partial class WebProject
	{
		/// <summary>What the project's pages depend on.</summary>
		public WebDependencyManager DependencyManager => new WebDependencyManager(this);
	}
}
