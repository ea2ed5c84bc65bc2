/*
 * Reports whether the current license includes the shop feature.
 */
using NorvoFen.LicensingV16;

namespace NorvoFen.Main.Shop.Helper
{
    public static class ShopLimitedInfoHelper
    {
        public static bool IsUnlimited => LicenseManager.Instance.HasFeature(FeatureTypes.Shop);
    }
}
