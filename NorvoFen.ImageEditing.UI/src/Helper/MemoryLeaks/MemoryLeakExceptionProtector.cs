/*
 * Runs an action, retrying it once after a blocking garbage collection if the first attempt throws
 * ArgumentOutOfRangeException or OutOfMemoryException; any other exception, or a failure on the
 * retry, propagates.
 */
using System;
using System.Diagnostics;

namespace NorvoFen.ImageEditing.UI.Helper.MemoryLeaks
{
    public static class MemoryLeakExceptionProtector
    {
        public static void Protect(Action action)
        {
            for (int i = 0; i < 2; i++)
            {
                try
                {
                    if (action != null)
                        action();
                    break;
                }
                catch (Exception ex)
                {
                    // Only the first pass (i is 0) is retried, so a second failure reaches the
                    // throw below.
                    if (i <= 0 && ((ex is ArgumentOutOfRangeException) || (ex is OutOfMemoryException)))
                    {
                        Trace.TraceInformation("Ignoriere Fehler {0}.", ex);

                        GarbageCollectionHelper.DoGcSync();
                        continue;
                    }

                    throw;
                }
            }
        }
    }
}
