/*
 * Talks to the online image library web service on behalf of the image selection UI. Ping sends an
 * environment snapshot from GetEnvironmentInfo and turns the reply's key/value extras into a
 * PingResult of feature flags, a search length and an Unsplash access key. The call runs inside
 * the web service manager's guard and the proxy wrapper for the given owner control. The Unsplash
 * selection control uses the result to decide whether downloads are offered and which key
 * authorizes its tracking request.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using NorvoFen.LicensingV16;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.OnlineImageLibrary;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase.App;
using EltaTor.Common;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromOnline
{
    internal static class WebServiceHelper
    {
        /// <summary>
        /// Sent as ApiKey in every ping request.
        /// </summary>
        public const string ApiKey = "YOUR-ONLINE-IMAGE-LIBRARY-API-KEY";

        /// <summary>
        /// Returns a new PingResult on every call. If the guarded delegate does not run to its end,
        /// the result keeps whatever was set so far, starting from the type defaults of false, 0
        /// and null.
        /// </summary>
        public static PingResult Ping(Control owner)
        {
            OnlineImageLibrary.OnlineImageLibrary ws = WebServiceManager.Current.OnlineImageLibraryWS;

            PingResult result = new PingResult();
            // Both trailing handlers passed to the guard are empty lambdas.
            WebServiceManager.GuardWebServiceCall(
                () => ProxyProtect.DoProxyProtect(ws, owner, delegate
                                                             {
                                                                 // A fresh GUID goes into each ping as the Ping
                                                                 // value.
                                                                 var pingResult = ws.Ping(
                                                                                          new OnlineImageLibraryPingInformation
                                                                                          {
                                                                                              ApiKey = ApiKey,
                                                                                              EnvironmentInfo = GetEnvironmentInfo(),
                                                                                              Ping = Guid.NewGuid().ToString(),
                                                                                          });
                                                                 // With no extras in the reply, only the two
                                                                 // permissive defaults are set below; both download
                                                                 // flags stay false and UnsplashAccessKey stays null.
                                                                 if (pingResult.AdditionalInfos != null)
                                                                 {
                                                                     // FirstOrDefault means that when a key appears
                                                                     // twice, the first entry wins. A missing
                                                                     // "__allowMultiSelect" key allows multi-select; a
                                                                     // present one goes through ConvertHelper.ToBoolean
                                                                     // with true as its default.
                                                                     OnlineImageLibrary.InfoValue allowMultiSelect = pingResult.AdditionalInfos.FirstOrDefault(p => p.Key == "__allowMultiSelect");
                                                                     result.AllowMultiSelect = allowMultiSelect == null ||
                                                                                               ConvertHelper.ToBoolean(allowMultiSelect.Value, true);

                                                                     OnlineImageLibrary.InfoValue minCharacters = pingResult.AdditionalInfos.FirstOrDefault(p => p.Key == "__minCharsForSearch");
                                                                     // Example: no "__minCharsForSearch" entry gives 4,
                                                                     // and a value of "3" gives 3. Any other value goes
                                                                     // through ConvertHelper.ToInt32 with 4 as its
                                                                     // default argument.
                                                                     result.MinimumCharactersForSearch = (minCharacters == null ?
                                                                                                          4 : ConvertHelper.ToInt32(minCharacters.Value, 4));

                                                                     // Unlike multi-select, downloading is opt-in: a
                                                                     // missing key leaves CanDownloadImages false.
                                                                     OnlineImageLibrary.InfoValue canDownloadImages = pingResult.AdditionalInfos.FirstOrDefault(p => p.Key == "__canDownloadImages");
                                                                     result.CanDownloadImages = canDownloadImages != null &&
                                                                                                ConvertHelper.ToBoolean(canDownloadImages.Value);

                                                                     OnlineImageLibrary.InfoValue canDownloadUnsplashImages = pingResult.AdditionalInfos.FirstOrDefault(
                                                                                                                                                                                        p => p.Key == "__canDownloadUnsplashImages");
                                                                     // Opt-in in the same way: Unsplash downloads are
                                                                     // enabled only when the key is present and converts
                                                                     // to true.
                                                                     result.CanDownloadUnsplashImages = canDownloadUnsplashImages != null &&
                                                                                                        ConvertHelper.ToBoolean(canDownloadUnsplashImages.Value);

                                                                     OnlineImageLibrary.InfoValue unsplashAccessKey = pingResult.AdditionalInfos.FirstOrDefault(p => p.Key == "__unsplashAccessKey");
                                                                     // Null when the key is absent.
                                                                     // ImageSelectionFromUnsplashControl sends this value
                                                                     // as the Client-ID authorization of its tracking
                                                                     // request.
                                                                     result.UnsplashAccessKey = unsplashAccessKey?.Value;
                                                                 }
                                                                 else
                                                                 {
                                                                     // Same fallbacks as for missing individual keys:
                                                                     // multi-select allowed and a minimum of 4
                                                                     // characters.
                                                                     result.AllowMultiSelect = true;
                                                                     result.MinimumCharactersForSearch = 4;
                                                                 }
                                                             }),
                _ => { },
                () => { });
            return result;
        }

        /// <summary>
        /// Builds the snapshot sent with each ping: license key, runtime and OS versions, UI
        /// language, build date and version, culture LCIDs and bitness. Each value is read fresh on
        /// every call.
        /// </summary>
        internal static SafeApplicationEnvironmentInformation GetEnvironmentInfo()
        {
            SafeApplicationEnvironmentInformation result = new SafeApplicationEnvironmentInformation
                                                           {
                                                               LicenseKey = LicenseManager.Instance.CurrentKey,
                                                               NetVersion = Environment.Version.ToString(),
                                                               UsedUILanguage3 = MainHost.Instance.UsedUILanguage2,
                                                               VersionDate = ProducerAssemblyInformation.ApplicationBuildDate,
                                                               VersionNo = ProducerAssemblyInformation.ApplicationBuildVersion.ToString(),
                                                               CurrentCultureLCID = CultureInfo.CurrentCulture.LCID,
                                                               CurrentUICultureLCID = CultureInfo.CurrentUICulture.LCID,
                                                               OS = Environment.OSVersion.VersionString,
                                                               Is64BitOperatingSystem = Environment.Is64BitOperatingSystem,
                                                               Is64BitProcess = Environment.Is64BitProcess,
                                                           };
            return result;
        }

        /// <summary>
        /// Flags and settings taken from one ping reply. A default instance has every flag false,
        /// MinimumCharactersForSearch 0 and no key.
        /// </summary>
        public class PingResult
        {
            public bool AllowMultiSelect { get; set; }
            public int MinimumCharactersForSearch { get; set; }
            public bool CanDownloadImages { get; set; }
            public bool CanDownloadUnsplashImages { get; set; }
            public string UnsplashAccessKey { get; set; }
        }
    }
}
