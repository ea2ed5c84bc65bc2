namespace NorvoFen.RuntimeBusinessLogic.Webbing.Misc
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Told by the publishing when a project's website went online.
	/// </summary>
	public interface IWebNotificationEnvironment
	{
		void NotifyWebsitePublished(WebProject webProject);
	}
}
