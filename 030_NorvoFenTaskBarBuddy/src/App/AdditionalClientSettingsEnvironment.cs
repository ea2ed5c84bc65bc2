/*
 * Implements the settings environment interface explicitly; the folder path is read on every
 * access from the current host, cast to IGlobalFolderEnvironment, so the cast throws if the host
 * doesn't implement it.
 */
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.TaskBarBuddy.AppHost;

namespace NorvoFen.TaskBarBuddy.App
{
  class AdditionalClientSettingsEnvironment : IAdditionalClientSettingsEnvironment
  {
    #region Implementation of IAdditionalClientSettingsEnvironment

    ZlpDirectoryInfo IAdditionalClientSettingsEnvironment.MiscSettingsFolderPath
    {
      get { return ((IGlobalFolderEnvironment)TaskBarBuddyHost.Current).FolderStorageManager.MiscSettingsFolderPath; }
    }

    #endregion
  }
}
