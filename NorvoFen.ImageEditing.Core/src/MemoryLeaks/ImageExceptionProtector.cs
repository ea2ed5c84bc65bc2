using System;
using System.Diagnostics;

namespace NorvoFen.ImageEditing.Core.MemoryLeaks
{
    /// <summary>
    /// Runs an image action; when GDI+ runs out of memory the first time, collects garbage and tries once more.
    /// </summary>
    public static class ImageExceptionProtector
    {
        public static void Protect(Action action)
        {
            for (int i = 0; i < 2; i++)
            {
                try
                {
                    action?.Invoke();
                    break;
                }
                catch (Exception ex)
                {
                    if (i <= 0 && (ex is ArgumentOutOfRangeException || ex is OutOfMemoryException))
                    {
                        Trace.TraceInformation("Ignoriere Fehler {0}.", ex);

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                        continue;
                    }

                    throw;
                }
            }
        }
    }
}
