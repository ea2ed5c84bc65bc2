/*
 * Deletes WinINet URL cache entries whose source address starts with a given base address, but
 * only when the app setting "ie.allowClearCache" converts to true (the default is false). Entries
 * are enumerated with FindFirst/FindNextUrlCacheEntry into a single unmanaged buffer. A first call
 * with no buffer obtains the required size, and the buffer is grown whenever a later call reports
 * a larger entry. Any exception is logged and swallowed, so callers never see a failure.
 */
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using EltaTor.Common;
using EltaTor.Logging;

namespace NorvoFen.Main.Main.Previewing.InternalPreviewControl
{
	public class IECacheClearer
	{
		#region DllImports

		[DllImport("wininet", EntryPoint = "FindFirstUrlCacheGroup", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr FindFirstUrlCacheGroup(int dwFlags, int dwFilter, IntPtr lpSearchCondition,
		                                                    int dwSearchCondition, ref long lpGroupId, IntPtr lpReserved);

		[DllImport("wininet", EntryPoint = "FindFirstUrlCacheEntryW", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr FindFirstUrlCacheEntry([MarshalAs(UnmanagedType.LPTStr)] string lpszUrlSearchPattern,
		                                                    IntPtr lpFirstCacheEntryInfo, ref int lpdwFirstCacheEntryInfoBufferSize);

		[DllImport("wininet", EntryPoint = "FindNextUrlCacheEntryW", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern bool FindNextUrlCacheEntry(IntPtr hFind, IntPtr lpNextCacheEntryInfo,
		                                                 ref int lpdwNextCacheEntryInfoBufferSize);

		[DllImport("wininet", EntryPoint = "DeleteUrlCacheEntryW", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern bool DeleteUrlCacheEntry(IntPtr lpszUrlName);

		[DllImport("wininet", EntryPoint = "FindCloseUrlCache", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		private static extern bool FindCloseUrlCache(IntPtr hEnumHandle);

		#endregion

		/// <summary>
		/// Mirrors a native union: both fields share offset 0, so the struct occupies one uint, as
		/// the native layout does.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		private struct ExemptDeltaOrReserverd
		{
			[FieldOffset(0)] public uint dwReserved;

			[FieldOffset(0)] public uint dwExemptDelta;
		}

		/// <summary>
		/// Managed mirror filled by Marshal.PtrToStructure from the enumeration buffer. Field order
		/// and types must match the native record, or every later field is read from the wrong
		/// offset.
		/// </summary>
		private struct INTERNET_CACHE_ENTRY_INFOA
		{
			public uint dwStructSize;
			public IntPtr lpszSourceUrlName;
			public IntPtr lpszLocalFileName;
			public uint CacheEntryType;
			public uint dwUseCount;
			public uint dwHitRate;
			public uint dwSizeLow;
			public uint dwSizeHigh;
			public System.Runtime.InteropServices.ComTypes.FILETIME LastModifiedTime;
			public System.Runtime.InteropServices.ComTypes.FILETIME ExpireTime;
			public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
			public System.Runtime.InteropServices.ComTypes.FILETIME LastSyncTime;
			public IntPtr lpHeaderInfo;
			public uint dwHeaderInfoSize;
			public IntPtr lpszFileExtension;
			public ExemptDeltaOrReserverd dwExemptDeltaOrReserved;
		}

		public void ClearCache(string baseUrl)
		{
			if (ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["ie.allowClearCache"], false))
			{
				try
				{
					long groupId = 0;
					int cacheEntryInfoBufferSizeInitial = 0;

					IntPtr groupHandle = FindFirstUrlCacheGroup(0, 0, IntPtr.Zero, 0, ref groupId, IntPtr.Zero);
					if (groupHandle == IntPtr.Zero || 259 != Marshal.GetLastWin32Error())
					{
						// Passing no buffer with a size of 0 makes the call report the buffer size
						// the first entry needs in cacheEntryInfoBufferSizeInitial.
						IntPtr hEntry = FindFirstUrlCacheEntry(null, IntPtr.Zero, ref cacheEntryInfoBufferSizeInitial);
						if (hEntry != IntPtr.Zero || 259 != Marshal.GetLastWin32Error())
						{
							int cacheEntryInfoBufferSize = cacheEntryInfoBufferSizeInitial;
							var internetCacheEntry = new INTERNET_CACHE_ENTRY_INFOA();
							// This buffer is owned here and freed after the loop. ReAllocHGlobal
							// can move it, which is why the variable is reassigned when the buffer
							// grows.
							IntPtr cacheEntryInfoBuffer = Marshal.AllocHGlobal(cacheEntryInfoBufferSize);
							hEntry = FindFirstUrlCacheEntry(null, cacheEntryInfoBuffer, ref cacheEntryInfoBufferSize);

							while (true)
							{
								internetCacheEntry =
									(INTERNET_CACHE_ENTRY_INFOA)
									Marshal.PtrToStructure(cacheEntryInfoBuffer, typeof (INTERNET_CACHE_ENTRY_INFOA));
								// The API overwrites the size argument with the size it used or
								// needs, so the argument is reset to the current buffer capacity
								// before every next call.
								cacheEntryInfoBufferSize = cacheEntryInfoBufferSizeInitial;

								string sourceUrl = Marshal.PtrToStringAuto(internetCacheEntry.lpszSourceUrlName);
								bool deletionResult;

								if (sourceUrl != null && sourceUrl.StartsWith(baseUrl))
								{
									deletionResult = DeleteUrlCacheEntry(internetCacheEntry.lpszSourceUrlName);
								}
								else
								{
									deletionResult = false;
								}

								// Only a skipped or failed deletion advances the enumeration.
								// After a successful deletion, the same buffer is processed again
								// on the next pass.
								if (deletionResult == false)
								{
									deletionResult = FindNextUrlCacheEntry(hEntry, cacheEntryInfoBuffer, ref cacheEntryInfoBufferSize);
								}

								// Last-error code 259 after a failed advance is the only way out
								// of the loop.
								if (deletionResult == false && (259 == Marshal.GetLastWin32Error()))
								{
									break;
								}

								if (deletionResult == false)
								{
									// When the advance failed because the next entry did not fit,
									// the reported size is larger than the buffer. The buffer is
									// grown to that size and the same entry is fetched again.
									if (cacheEntryInfoBufferSize > cacheEntryInfoBufferSizeInitial)
									{
										cacheEntryInfoBufferSizeInitial = cacheEntryInfoBufferSize;
										cacheEntryInfoBuffer = Marshal.ReAllocHGlobal(cacheEntryInfoBuffer,
										                                              (IntPtr) cacheEntryInfoBufferSizeInitial);
										FindNextUrlCacheEntry(hEntry, cacheEntryInfoBuffer, ref cacheEntryInfoBufferSize);
									}
								}
							}

							if (hEntry != IntPtr.Zero)
							{
								FindCloseUrlCache(hEntry);
							}
							Marshal.FreeHGlobal(cacheEntryInfoBuffer);
						}
					}
					if (groupHandle != IntPtr.Zero)
					{
						FindCloseUrlCache(groupHandle);
					}
				}
				catch (Exception ex)
				{
					LogCentral.Current.LogError("Ignoring exception during IE cache clearing.", ex);
				}
			}
		}
	}
}
