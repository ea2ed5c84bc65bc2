namespace NorvoFen.Main.AppHost
{
	/// <summary>
	/// The main window that a <see cref="Code.AppHost.MainWebEnvironment"/> serves (the older main windows
	/// implement it; it asks nothing of them).
	/// </summary>
	public interface IMainWebEnvironmentUser
	{
	}
}
