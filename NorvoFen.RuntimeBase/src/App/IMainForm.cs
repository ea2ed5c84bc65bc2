namespace NorvoFen.RuntimeBase.App
{
	/// <summary>
	/// Marks the main window of a program.
	/// </summary>
	public interface IMainForm
	{
	}
}
