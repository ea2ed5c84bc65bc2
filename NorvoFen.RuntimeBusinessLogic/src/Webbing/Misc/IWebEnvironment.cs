namespace NorvoFen.RuntimeBusinessLogic.Webbing.Misc
{
	/// <summary>
	/// Opens addresses for a web project and expands their placeholders.
	/// </summary>
	public interface IWebEnvironment
	{
		void ShellExecute(string url);

		string HighLevelExpandParameters(string url);
	}
}
