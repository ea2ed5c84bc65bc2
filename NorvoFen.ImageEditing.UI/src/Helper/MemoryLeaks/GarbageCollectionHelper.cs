/*
 * Forces a full garbage collection, either queued to the thread pool so DoGc returns at once, or
 * on the caller's thread. The second collect reclaims objects released by finalizers.
 */
using System;
using System.Threading;

namespace NorvoFen.ImageEditing.UI.Helper.MemoryLeaks
{
    public static class GarbageCollectionHelper
    {
        public static void DoGc()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback((c) => {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }));
        }

        public static void DoGcSync()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
