/*
 * Holds the persisted settings for the Unsplash tab: whether it is enabled and which page URL the
 * browser loads. The URL carries the current skin so the page can match the application's theme.
 */
using EltaTor.Common;
using EltaTor.Tools.Storage;
using NorvoFen.BackendRuntime.Code;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromUnsplash
{
    internal static class UnsplashImageSelectHelper
    {
        public static bool CanUseUnsplash
        {
            get
            {
                object storedValue = PersistanceHelper.RestoreValue("imageSelect.allowUnsplash");
                // An unset value counts as allowed, because true is passed as the conversion
                // default.
                return ConvertHelper.ToBoolean(storedValue, true);
            }
        }

        public static string UnsplashSelectUrl
        {
            get
            {
                string storedValue = PersistanceHelper.RestoreValue("alternativeUnsplashSelectUrl")?.ToString();
                // A non-empty stored "alternativeUnsplashSelectUrl" replaces the default
                // "{BackendCoreBaseUrl}/redirect/unsplash-select". Either one has its backend
                // placeholder expanded before the theme parameter is set.
                string baseUrl = BackendHelper.ExpandBackendUrlPlaceholder(string.IsNullOrEmpty(storedValue) ? "{BackendCoreBaseUrl}/redirect/unsplash-select" : storedValue);

                return new QueryString(baseUrl)
                       .SetParameter("theme", ProducerSkinManager.Instance.CurrentSkin.InternalNameShort)
                       .AllUrl;
            }
        }
    }
}
