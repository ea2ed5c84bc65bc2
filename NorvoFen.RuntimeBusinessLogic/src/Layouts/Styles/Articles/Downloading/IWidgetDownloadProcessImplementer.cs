namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.Downloading
{
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Fetches article styles (widgets) from the widget library (the program implements it over its web service).</summary>
	public interface IWidgetDownloadProcessImplementer
	{
		/// <summary>Fetches newer copies of the project's widgets; true when one was unpacked.</summary>
		bool CheckDownloadWidgets(WebProject webProject, Cancelable cancelable);
	}
}
