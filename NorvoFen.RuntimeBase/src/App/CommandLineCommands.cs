namespace NorvoFen.RuntimeBase.App
{
	/// <summary>
	/// The jobs that can be asked for on the command line (e.g. "-rebuild -publish").
	/// </summary>
	public enum CommandLineCommands
	{
		Build,
		Rebuild,
		Publish,
		Republish,
		CompactDatabase,
		ExecuteCommand,
		ImportFromActiveDirectory,
		CreateDatabaseViews,
		UpgradeProject
	}
}
