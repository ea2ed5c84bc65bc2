namespace NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The shop of an open web project (a host without a shop holds none).
	/// </summary>
	public sealed class ShopContext
	{
		public ShopContext(WebProject project)
		{
			Project = project;
		}

		public WebProject Project { get; }
	}
}
