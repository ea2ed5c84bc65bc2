/*
 * Reads the persisted "imageSelect.allowOnline" setting, passing true as the conversion default,
 * so online image selection counts as allowed until something else is stored.
 */
using EltaTor.Common;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Assets.Images.GenericSelection.FromOnline
{
    internal static class OnlineImageSelectHelper
    {
        public static bool CanUseOnlineImages
        {
            get
            {
                object storedValue = PersistanceHelper.RestoreValue("imageSelect.allowOnline");
                return ConvertHelper.ToBoolean(storedValue, true);
            }
        }
    }
}
