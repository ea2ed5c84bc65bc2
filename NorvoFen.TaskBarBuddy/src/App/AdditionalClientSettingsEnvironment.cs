/*
 * Supplies the misc settings folder for additional client settings by forwarding to the current
 * host's folder storage manager. The cast throws if that host does not implement
 * IGlobalFolderEnvironment.
 */
using ZetaLongPaths;
using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.TaskBarBuddy.AppHost;

namespace NorvoFen.TaskBarBuddy.App
{
    class AdditionalClientSettingsEnvironment : IAdditionalClientSettingsEnvironment
    {
        ZlpDirectoryInfo IAdditionalClientSettingsEnvironment.MiscSettingsFolderPath
        {
            get { return ((IGlobalFolderEnvironment)TaskBarBuddyHost.Current).FolderStorageManager.MiscSettingsFolderPath; }
        }
    }
}
