/*
 * Checks whether another process holds a file open by trying to open it exclusively, retrying a
 * few times before reporting it as locked. The public overload does the polling. The private
 * IsFileLocked(Exception) overload decides whether a failure is a lock conflict. The two constants
 * set how often it retries and how long it waits between tries.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using EltaTor.Logging;

namespace NorvoFen.Main.Layout.DeveloperMode.Helper
{
    internal static class FileLockHelper
    {
        /// <summary>
        /// Returns true, if file is locked
        /// </summary>
        public static bool IsFileLocked(string fileName)
        {
            // A missing file counts as not locked and is never opened.
            if (File.Exists(fileName))
            {
                try
                {
                    // Counts failed attempts. With NumberOfTries at 3, the fourth failure returns
                    // true after three one-second sleeps, so a locked file blocks the caller for
                    // about three seconds.
                    int losttries = 0;
                    while (true)
                    {
                        // try to lock file
                        try
                        {
                            // FileShare.None makes the open fail while any other handle to the
                            // file exists; the using block releases the handle again at once.
                            using (File.Open(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                            {
                                return false;
                            }
                        }
                        catch (IOException ex)
                        {
                            LogCentral.Current.Error(ex, "FileLockHelper.IsFileLocked: IOException bei Datei '" + fileName + "'.");

                            // Failures that are not a lock conflict are rethrown to the outer
                            // catch, which logs them and returns false.
                            if (!IsFileLocked(ex))
                            {
                                throw;
                            }

                            // try limit reached, then report as locked
                            if (++losttries > NumberOfTries)
                            {
                                return true;
                            }

                            Thread.Sleep(TimeIntervalBetweenTries);
                        }
                        catch (UnauthorizedAccessException ex)
                        {
                            LogCentral.Current.Error(ex, "FileLockHelper.IsFileLocked: UnauthorizedAccessException bei Datei '" + fileName + "'.");

                            if (!IsFileLocked(ex))
                            {
                                throw;
                            }

                            // try limit reached, then report as locked
                            if (++losttries > NumberOfTries)
                            {
                                return true;
                            }

                            Thread.Sleep(TimeIntervalBetweenTries);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogCentral.Current.Error(ex, string.Format("{0}.{1}: {2} bei Datei '{3}'.", nameof(FileLockHelper), nameof(IsFileLocked), ex.GetType(), fileName));

                    return false;
                }
            }

            return false;
        }

        private static bool IsFileLocked(Exception exception)
        {
            // Keeps the low 16 bits of the exception's HRESULT, the part that holds the Win32
            // error code, and treats only the codes 32 and 33 as a lock.
            int errorCode = Marshal.GetHRForException(exception) & ((1 << 16) - 1); // http://msdn.microsoft.com/en-us/library/aa381446(v=VS.85).aspx
            return errorCode == 32 || errorCode == 33;
        }

        private const int NumberOfTries = 3;
        private const int TimeIntervalBetweenTries = 1 * 1000;
    }
}
