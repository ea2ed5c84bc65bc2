/*
 * Checks whether a file can be opened exclusively for reading and writing, retrying for a while
 * when the failure looks like a lock.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorvoFen.Scheduler.Code.App
{
	internal class FileLockHelper
	{
		/// <summary>
		/// With 3 tries, a file that stays locked is opened four times with three 1000 ms sleeps
		/// between, about three seconds, before true is returned.
		/// </summary>
		private const int NumberOfTries = 3;
		private const int TimeIntervalBetweenTries = 1000;

		/// <summary>
		/// Is the given file locked.
		/// </summary>
		/// <param name="fileName">Filename to check.</param>
		/// <returns>True if file is locked; otherwise false.</returns>
		public static bool IsFileLocked(string fileName)
		{
			// A missing file counts as unlocked.
			if (!File.Exists(fileName))
				return false;

			int tryCount = 0;

			while (true)
			{
				try
				{
					using (File.Open(
						       fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
					{
						return false;
					}
				}
				catch (IOException e)
				{
					// Errors without a lock code are rethrown to the caller.
					if (!IsFileLocked(e))
						throw;

                    tryCount++;
                    if (tryCount > NumberOfTries)
                        return true;

					Thread.Sleep(TimeIntervalBetweenTries);
				}
				catch (UnauthorizedAccessException e)
				{
					if (!IsFileLocked(e))
						throw;

                    tryCount++;
                    if (tryCount > NumberOfTries)
                        return true;

					Thread.Sleep(TimeIntervalBetweenTries);
				}
			}
		}

		private static bool IsFileLocked(Exception exception)
		{
			// The mask keeps the low 16 bits of the HRESULT, where an error from a Win32 call
			// carries its code; codes 32 and 33 count as locked.
			int errorCode = Marshal.GetHRForException(exception) & ((1 << 16) - 1);
			return errorCode == 32 || errorCode == 33;
		}
	}
}
