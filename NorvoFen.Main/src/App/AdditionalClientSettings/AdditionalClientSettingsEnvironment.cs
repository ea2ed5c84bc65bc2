/*
 * Supplies the additional client settings code with the folder for miscellaneous settings, read
 * from the main host's folder storage manager.
 */
using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.Main.AppHost;
using ZetaLongPaths;
namespace NorvoFen.Main.App.AdditionalClientSettings
{
    internal class AdditionalClientSettingsEnvironment : IAdditionalClientSettingsEnvironment
    {
        ZlpDirectoryInfo IAdditionalClientSettingsEnvironment.MiscSettingsFolderPath => MainHost.Instance.FolderStorageManager.MiscSettingsFolderPath;
    }
}
