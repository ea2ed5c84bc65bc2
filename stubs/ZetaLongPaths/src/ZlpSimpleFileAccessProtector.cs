// Stand-in for ZetaLongPaths: runs a file operation again after a pause when it fails (a file held by another
// process, a virus scanner, ...), and throws the last error when all tries fail.
namespace ZetaLongPaths
{
    using System;
    using System.Threading;

    public partial class ZlpSimpleFileAccessProtectorInformation
    {
        public static int DefaultRetryCount => 3;

        public static int DefaultSleepDelaySeconds => 2;

        public bool Use { get; set; } = true;

        public int RetryCount { get; set; } = DefaultRetryCount;

        public int SleepDelaySeconds { get; set; } = DefaultSleepDelaySeconds;

        public bool DoGarbageCollectBeforeSleep { get; set; } = true;

        public string Info { get; set; }
    }

    public static partial class ZlpSimpleFileAccessProtector
    {
        public static void Protect(Action action, ZlpSimpleFileAccessProtectorInformation info = null)
        {
            Protect(() =>
            {
                action();
                return true;
            }, info);
        }

        public static T Protect<T>(Func<T> func, ZlpSimpleFileAccessProtectorInformation info = null)
        {
            info = info ?? new ZlpSimpleFileAccessProtectorInformation();
            if (!info.Use) return func();

            var tryCount = 0;
            while (true)
            {
                try
                {
                    return func();
                }
                catch (Exception)
                {
                    if (++tryCount > info.RetryCount) throw;
                    if (info.DoGarbageCollectBeforeSleep) DoGarbageCollect(true);
                    Thread.Sleep(TimeSpan.FromSeconds(info.SleepDelaySeconds));
                }
            }
        }

        public static void DoGarbageCollect(bool waitForPendingFinalizers = true)
        {
            GC.Collect();
            if (waitForPendingFinalizers)
            {
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }
    }
}
