namespace NorvoFen.RuntimeBase.App.CommandLineClientSettings
{
	/// <summary>
	/// Shows a longer read-only text (e.g. why a project is read-only) to the user.
	/// </summary>
	public interface IReadOnlyDescriptionDisplayer
	{
		void ShowDescriptionMessageBox(string description, string title);
	}
}
