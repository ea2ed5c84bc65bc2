namespace NorvoFen.RuntimeBusinessLogic.Layouts.Downloading
{
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Fetches layouts from the layout library (the program implements it over its web service).</summary>
	public interface ILayoutDownloadProcessImplementer
	{
		/// <summary>Fetches a newer or complete copy of the layout; true when one was unpacked.</summary>
		bool CheckDownloadLayout(WebProject webProject, Layout layout, Cancelable cancelable);

		/// <summary>Fetches the parts all layouts share; true when they were unpacked.</summary>
		bool CheckDownloadSharedLayout(WebProject webProject, Cancelable cancelable);
	}
}
