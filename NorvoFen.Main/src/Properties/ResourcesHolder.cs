/*
 * Loads the mini minus and plus images from Resources on first access, then reuses the cached
 * instances.
 */
namespace NorvoFen.Main.Properties
{
    using System.Drawing;

    internal static class ResourcesHolder
    {
        private static Image _i1;
        private static Image _i2;

        public static Image MiniMinus => _i1 ?? (_i1 = Resources.mini_minus);
        public static Image MiniPlus => _i2 ?? (_i2 = Resources.mini_plus);
    }
}
