namespace NorvoFen.RuntimeBase.App.CommandLineClientSettings
{
	/// <summary>
	/// Created first thing in a program's Main so that this assembly is loaded before the
	/// host (which derives from its types) is.
	/// </summary>
	public sealed class ForceLoad
	{
	}
}
