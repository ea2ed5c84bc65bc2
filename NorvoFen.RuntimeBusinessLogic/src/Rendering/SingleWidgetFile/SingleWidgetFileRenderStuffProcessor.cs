namespace NorvoFen.RuntimeBusinessLogic.Rendering.SingleWidgetFile
{
	using System;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Renders a single text file that is served as it is (a script, style sheet or HTML file of the
	/// layout or the output): the project's macros in it ("$(WebTitle)" ...) are expanded.
	/// </summary>
	public class SingleWidgetFileRenderStuffProcessor
	{
		private static readonly string[] TextExtensions = { @".html", @".htm", @".css", @".js", @".json", @".xml", @".txt" };

		private readonly WebProject _project;

		public SingleWidgetFileRenderStuffProcessor(WebProject project)
		{
			_project = project;
		}

		/// <summary>
		/// True (and the rendered text) when the file is a text file with macros of the project in
		/// it; false for any other file, which is then sent as it is.
		/// </summary>
		public bool RenderContent(string filePath, out string rendered)
		{
			rendered = null;
			if (_project == null || !_project.IsLoaded || string.IsNullOrEmpty(filePath) || !File.Exists(filePath)) return false;

			var extension = Path.GetExtension(filePath);
			if (!TextExtensions.Any(e => string.Equals(e, extension, StringComparison.OrdinalIgnoreCase))) return false;

			var text = File.ReadAllText(filePath);
			if (text.IndexOf(@"$(", StringComparison.Ordinal) < 0) return false;

			rendered = _project.CompletePaths(text);
			return !string.Equals(rendered, text, StringComparison.Ordinal);
		}
	}
}
