/*
 * Gives the additional client settings code the folder for miscellaneous settings, read on every
 * access from the current task bar host's folder storage manager.
 */
using ZetaLongPaths;
using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.TaskBarBuddy.AppHost;

namespace NorvoFen.TaskBarBuddy.App
{
    internal sealed class AdditionalClientSettingsEnvironment : IAdditionalClientSettingsEnvironment
    {
        ZlpDirectoryInfo IAdditionalClientSettingsEnvironment.MiscSettingsFolderPath =>
            ((IGlobalFolderEnvironment)TaskBarBuddyHost.Current).FolderStorageManager.MiscSettingsFolderPath;
    }
}
