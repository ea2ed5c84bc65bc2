/*
 * Supplies the misc-settings folder for client settings by reading it from the folder storage
 * manager of the scheduler host, viewed as its global folder environment.
 */
using ZetaLongPaths;
using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.Scheduler.AppHost;

namespace NorvoFen.Scheduler.Logic
{
    class AdditionalClientSettingsEnvironment : IAdditionalClientSettingsEnvironment
    {
        ZlpDirectoryInfo IAdditionalClientSettingsEnvironment.MiscSettingsFolderPath => ((IGlobalFolderEnvironment)SchedulerHost.Current).FolderStorageManager.MiscSettingsFolderPath;
    }
}
