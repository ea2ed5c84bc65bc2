/*
 * Deletes WinINet URL cache entries whose source URL starts with a given base URL, unless the app
 * setting "ie.allowClearCache" converts to false. A group probe and a sizing call each close any
 * handle they open at once and decide whether cleanup runs. The enumeration then reads entries
 * into one unmanaged buffer, which grows when an entry needs more room. Exceptions inside the try
 * are logged and swallowed.
 */
#region using...

using System;
using System.Configuration;
using System.Runtime.InteropServices;
using EltaTor.Common;
using EltaTor.Logging;

#endregion

namespace NorvoFen.Main.Main.Previewing.PreviewControl
{
	/// <summary>
	/// Clears Internet Explorer cache
	/// </summary>
	public class IECacheClearer
	{
		#region private types...

		/// <summary>
		/// Filled from the buffer by Marshal.PtrToStructure. One wrong field type shifts the
		/// offsets of all later fields.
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

		/// <summary>
		/// Both fields sit at offset 0, so the struct takes up one uint, like the native union it
		/// mirrors.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		private struct ExemptDeltaOrReserverd
		{
			[FieldOffset(0)]
			public uint dwReserved;
			[FieldOffset(0)]
			public uint dwExemptDelta;
		}

		#endregion

		//---------------

		#region methods from external dll to access system cache of Internet Explorer

		/// <summary>
		/// Searches for the first URL cache group with specific properties
		/// </summary>
		[DllImport(@"wininet", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr FindFirstUrlCacheGroup(
				int dwFlags,
				int dwFilter,
				IntPtr lpSearchCondition,
				int dwSearchCondition,
				ref long lpGroupId,
				IntPtr lpReserved);

		/// <summary>
		/// Searches for the first URL cache entry that matches a specified search pattern
		/// </summary>
		[DllImport(@"wininet", EntryPoint = "FindFirstUrlCacheEntryW", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr FindFirstUrlCacheEntry(
				[MarshalAs(UnmanagedType.LPTStr)]
				string lpszUrlSearchPattern,
				IntPtr lpFirstCacheEntryInfo,
				ref int lpdwFirstCacheEntryInfoBufferSize);

		/// <summary>
		/// Retrieves the next cache entry in a cache enumeration
		/// </summary>
		[DllImport(@"wininet", EntryPoint = "FindNextUrlCacheEntryW", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern bool FindNextUrlCacheEntry(
				IntPtr hFind,
				IntPtr lpNextCacheEntryInfo,
				ref int lpdwNextCacheEntryInfoBufferSize);

		/// <summary>
		/// Deletes a cache entry
		/// </summary>
		[DllImport(@"wininet", EntryPoint = "DeleteUrlCacheEntryW", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		private static extern bool DeleteUrlCacheEntry(
				IntPtr lpszUrlName);

		/// <summary>
		/// Closes a cache enumeration handle
		/// </summary>
		[DllImport(@"wininet", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		private static extern bool FindCloseUrlCache(
				IntPtr hEnumHandle);

		#endregion

		/// <summary>
		/// Clear the cache
		/// </summary>
		/// <param name="baseUrl">Base URL that is considered for deleting</param>
		/// <remarks>
		/// You can forbid IECacheClearer by setting appSetting "ie.allowClearCache" to "false"
		///	</remarks>
		public void ClearCache(string baseUrl)
		{
			// A missing setting falls back to true, so only a value converting to false turns
			// clearing off.
			if (ConvertHelper.ToBoolean(ConfigurationManager.AppSettings["ie.allowClearCache"], true))
			{
				try
				{
					long cacheGroupID = 0;
					var ie = FindFirstUrlCacheGroup(0, 0, IntPtr.Zero, 0, ref cacheGroupID, IntPtr.Zero);
					// The last error is read at once, before FindCloseUrlCache, which also sets
					// it, can overwrite it.
					var groupError = Marshal.GetLastWin32Error();
					if (ie != IntPtr.Zero)
					{
						FindCloseUrlCache(ie);
					}

					// A returned group handle together with last error 259 skips all cleanup.
					if (ie == IntPtr.Zero || groupError != 259)
					{
						var firstCacheEntryInfoBufferSize = 0;
						// With no buffer and a size of 0, the call stores the size the first entry
						// needs. Any handle it returns is closed right after.
						ie = FindFirstUrlCacheEntry(null, IntPtr.Zero, ref firstCacheEntryInfoBufferSize);
						var entryError = Marshal.GetLastWin32Error();
						if (ie != IntPtr.Zero)
						{
							FindCloseUrlCache(ie);
						}

						if (ie != IntPtr.Zero || entryError != 259)
						{
							var nextCacheEntryInfoBufferSizeInitial = firstCacheEntryInfoBufferSize;
							var cacheEntryInfoBuffer = Marshal.AllocHGlobal(nextCacheEntryInfoBufferSizeInitial);
							ie = FindFirstUrlCacheEntry(null, cacheEntryInfoBuffer, ref firstCacheEntryInfoBufferSize);

							while (true)
							{
								var internetCacheEntry = (INTERNET_CACHE_ENTRY_INFOA)Marshal.PtrToStructure(cacheEntryInfoBuffer, typeof(INTERNET_CACHE_ENTRY_INFOA));
								// A fresh copy of the capacity is passed on every pass, because
								// FindNextUrlCacheEntry overwrites its size argument.
								var nextCacheEntryInfoBufferSize = nextCacheEntryInfoBufferSizeInitial;

								string entryName = Marshal.PtrToStringAuto(internetCacheEntry.lpszSourceUrlName);

								bool result;
								if (entryName != null && entryName.StartsWith(baseUrl))
								{
									result = DeleteUrlCacheEntry(internetCacheEntry.lpszSourceUrlName);
								}
								else
								{
									result = false;
								}
								
								// After a successful deletion there is no advance, so the next
								// pass rereads the entry already in the buffer.
								if (!result)
								{
									result = FindNextUrlCacheEntry(ie, cacheEntryInfoBuffer, ref nextCacheEntryInfoBufferSize);
								}
								// A failed advance with last error 259 is the loop's only exit.
								if (!result && Marshal.GetLastWin32Error() == 259)
								{
									break;
								}
								if (!result)
								{
									// A reported size above the capacity means the next entry did
									// not fit. For example, a capacity of 600 and a reported 900
									// reallocate the buffer to 900, and that entry is fetched
									// again.
									if (nextCacheEntryInfoBufferSize > nextCacheEntryInfoBufferSizeInitial)
									{
										nextCacheEntryInfoBufferSizeInitial = nextCacheEntryInfoBufferSize;
										// ReAllocHGlobal may return a different address, so the
										// old pointer must not be used afterwards.
										cacheEntryInfoBuffer = Marshal.ReAllocHGlobal(cacheEntryInfoBuffer, (IntPtr)nextCacheEntryInfoBufferSizeInitial);
										FindNextUrlCacheEntry(ie, cacheEntryInfoBuffer, ref nextCacheEntryInfoBufferSize);
									}
								}
							}

							if (ie != IntPtr.Zero)
							{
								FindCloseUrlCache(ie);
							}
							Marshal.FreeHGlobal(cacheEntryInfoBuffer);
						}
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
