/*
 * Chooses between the external executable and in-process scaling. External is chosen for External
 * usage, or for Automatic usage in a 32-bit process, and in either case only if zpix.exe exists.
 */
using System;
using System.Drawing;

namespace NorvoFen.BaseImaging.Internal
{
    internal static class ZetaImagingFuncUsageInformationExtensions
    {
        public static bool WantExternal(this ZetaImagingFuncUsageInformation information)
        {
            return (information.Usage == ZetaImagingInternalExternalUsage.Automatic && !Environment.Is64BitProcess
                    || information.Usage == ZetaImagingInternalExternalUsage.External)
                && AppCaller.ExternalScalerExecutableExists;
        }

        public static bool WantExternal(this ZetaImagingFuncUsageInformation information, Size imageSize)
        {
            // With the default thresholds in a 32-bit process under Automatic usage, an 800x100
            // image goes external because 800 >= 800, while a 799x599 image stays internal. Under
            // Automatic usage, a 64-bit process never goes external.
            return (information.Usage == ZetaImagingInternalExternalUsage.Automatic && !Environment.Is64BitProcess && (imageSize.Width >= information.AutomaticScalingThresholdX
                        || imageSize.Height >= information.AutomaticScalingThresholdY)
                    || information.Usage == ZetaImagingInternalExternalUsage.External)
                && AppCaller.ExternalScalerExecutableExists;
        }
    }
}
