/*
 * Builds the retry settings that the loader, saver and scaler pass to
 * ZlpSimpleFileAccessProtector.Protect: the library's default retry count and sleep delay, with a
 * garbage collection before each sleep. A new instance is created on every access.
 */
using ZetaLongPaths;

namespace NorvoFen.BaseImaging.Internal
{
    internal static class ImplHelper
    {
        public static ZlpSimpleFileAccessProtectorInformation ProtectorInfo
        {
            get
            {
                return new ZlpSimpleFileAccessProtectorInformation
                {
                    DoGarbageCollectBeforeSleep = true,
                    RetryCount = ZlpSimpleFileAccessProtectorInformation.DefaultRetryCount,
                    SleepDelaySeconds = ZlpSimpleFileAccessProtectorInformation.DefaultSleepDelaySeconds,
                    Use = true
                };
            }
        }
    }
}
