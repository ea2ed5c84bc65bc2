/*
 * Checks the web service for additional client settings without blocking the caller and stores any
 * file it returns. CheckFetchAsync queues one work item on the shared thread pool. That item sends
 * the project's default info values to the service. When the reply asks for storing, it hands the
 * file content to a settings controller built over AdditionalClientSettingsEnvironment, so the
 * file lands in the main host's miscellaneous settings folder.
 */
using System.Collections.Generic;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBase.App.AdditionalClientSettings;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.WebAccess;
using NorvoFen.Main.WebNotifications;
using System.Linq;
using NorvoFen.Main.MiscHelper;
namespace NorvoFen.Main.App.AdditionalClientSettings
{
    internal static class AdditionalClientSettingsFetcher
    {
        public static void CheckFetchAsync()
        {
            // The caller returns at once when the app is exiting or runs a nonblocking GUI, and
            // nothing is queued.
            if (MainHost.Instance.IsExiting || MainHost.Instance.IsNonblockingGui)
            {
                return;
            }

            ThreadPoolManager.Instance.QueueWorkItem("Fetching additional client settings async.", (a) =>
            {
                // The same check runs again inside the work item, because the host can start
                // exiting between queuing and the moment a pool thread picks the item up.
                if (MainHost.Instance.IsExiting || MainHost.Instance.IsNonblockingGui)
                {
                    return;
                }

                // When the server is unreachable, the item ends quietly, and no request or store
                // happens.
                if (!InternetConnectionChecker.IsRalvenorWebServerAvailable(false, false))
                {
                    return;
                }

                var webInfos = new List<InfoValue>(WebNotificationsBuilder.GetDefaultValues(MainHost.Instance.Project));

                var ws = WebServiceManager.Current.MiscHelperWS;
                var res = ws.GetAdditionalClientSettings(new AdditionalClientSettingsInformation()
                {
                    AdditionalInfos = webInfos.ToArray()
                });
                // A reply without ShouldStore leaves the stored file untouched.
                if (res.ShouldStore)
                {
                    var waAdditionalClientSettingsFetcher = new AdditionalClientSettingsController(new AdditionalClientSettingsEnvironment());
                    waAdditionalClientSettingsFetcher.StoreNewFile(res.FileContent);
                }
            });
        }
    }
}
