namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	/// <summary>
	/// What a host hands to the projects it opens: the services of the program around them
	/// (caching, folders, persistance, preview server, layouts, fonts). The hosts set them by
	/// initializer; they come here as the libraries that define their types are written.
	/// </summary>
	public class WebProjectContext
	{
	}
}
