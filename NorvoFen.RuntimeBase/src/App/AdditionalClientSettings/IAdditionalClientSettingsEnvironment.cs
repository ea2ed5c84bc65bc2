namespace NorvoFen.RuntimeBase.App.AdditionalClientSettings
{
	using ZetaLongPaths;

	/// <summary>
	/// Tells the <see cref="AdditionalClientSettingsController"/> where the program keeps its settings files.
	/// </summary>
	public interface IAdditionalClientSettingsEnvironment
	{
		ZlpDirectoryInfo MiscSettingsFolderPath { get; }
	}
}
