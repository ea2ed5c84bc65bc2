namespace NorvoFen.RuntimeBusinessLogic.Webbing.Misc
{
	using System.Diagnostics;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// The web environment of a project opened beside the host's own one (a full copy of the
	/// context): opens addresses with the program the system has for them, after expanding the
	/// file path macros in them.
	/// </summary>
	public class SimpleWebEnvironment : IWebEnvironment
	{
		private readonly WebProject _project;

		public SimpleWebEnvironment(WebProject project)
		{
			_project = project;
		}

		public void ShellExecute(string url)
		{
			Process.Start(HighLevelExpandParameters(url));
		}

		public string HighLevelExpandParameters(string url)
		{
			return LogCentral.ExpandFilePathMacros(url);
		}
	}
}
