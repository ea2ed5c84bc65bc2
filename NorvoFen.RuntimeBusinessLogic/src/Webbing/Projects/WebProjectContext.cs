namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;

	/// <summary>
	/// What a host hands to the projects it opens: the services of the program around them.
	/// The hosts also set caching, persistance, preview server, layouts and fonts here; those come
	/// as the libraries that define their types are written.
	/// </summary>
	public partial class WebProjectContext
	{
		/// <summary>Where the program keeps its folders.</summary>
		public IGlobalFolderEnvironment GlobalFolderEnvironment { get; set; }
	}
}
