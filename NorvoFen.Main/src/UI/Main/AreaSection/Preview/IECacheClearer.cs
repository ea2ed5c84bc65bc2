/*
 * Deletes entries from the WinINet URL cache through P/Invoke declarations of its group and entry
 * search functions. ClearCache() walks and deletes cache groups first. It then enumerates cache
 * entries into a growable unmanaged buffer and deletes each one by its source URL pointer.
 * ClearCache(string) skips group deletion and deletes only entries whose source URL starts with
 * the given prefix. Both methods read the last Win32 error right after native calls, so placing
 * another SetLastError P/Invoke between a call and its check would change which error is tested.
 */
using System;
using System.Runtime.InteropServices;

namespace NorvoFen.Main.UI.Main.AreaSection.Preview
{
    public class IECacheClearer
    {
        [DllImport("wininet", SetLastError = true,
         EntryPoint = "FindFirstUrlCacheGroup", CallingConvention = CallingConvention.StdCall,
         CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public extern static IntPtr FindFirstUrlCacheGroup(int dwFlags, int dwFilter,
            IntPtr lpSearchCondition, int dwSearchCondition, ref long lpGroupId, IntPtr lpReserved);

        [DllImport("wininet", SetLastError = true,
         EntryPoint = "FindNextUrlCacheGroup", CallingConvention = CallingConvention.StdCall,
         CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public extern static bool FindNextUrlCacheGroup(IntPtr hFind, ref long lpGroupId, IntPtr lpReserved);

        [DllImport("wininet", SetLastError = true,
        EntryPoint = "DeleteUrlCacheGroup", CallingConvention = CallingConvention.StdCall,
        CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public extern static bool DeleteUrlCacheGroup(long GroupId, int dwFlags, IntPtr lpReserved);

        /// <summary>
        /// This is called twice. The first call passes no buffer, and the required size comes back
        /// through the ref argument. The second call passes a buffer of that size.
        /// </summary>
        [DllImport("wininet", SetLastError = true,
         EntryPoint = "FindFirstUrlCacheEntryW", CallingConvention = CallingConvention.StdCall,
         CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public extern static IntPtr
            FindFirstUrlCacheEntry([MarshalAs(UnmanagedType.LPTStr)] string
                lpszUrlSearchPattern, IntPtr lpFirstCacheEntryInfo, ref int lpdwFirstCacheEntryInfoBufferSize);

        [DllImport("wininet", SetLastError = true,
         EntryPoint = "FindNextUrlCacheEntryW", CallingConvention = CallingConvention.StdCall,
         CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public extern static bool FindNextUrlCacheEntry(IntPtr hFind, 
            IntPtr lpNextCacheEntryInfo, ref int lpdwNextCacheEntryInfoBufferSize);

        [DllImport("wininet", SetLastError = true,
        EntryPoint = "DeleteUrlCacheEntryW", CallingConvention = CallingConvention.StdCall,
        CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public extern static bool DeleteUrlCacheEntry(IntPtr lpszUrlName);

        /// <summary>
        /// Unlike the other imports, this one is private. It closes handles from both the group
        /// search and the entry search.
        /// </summary>
        [DllImport("wininet", SetLastError = true,
        EntryPoint = "FindCloseUrlCache", CallingConvention = CallingConvention.StdCall)]
        private extern static bool FindCloseUrlCache(IntPtr hEnumHandle);

        /// <summary>
        /// Both uint names sit at offset 0, so they read the same four bytes. This stands in for
        /// the union at the end of the native entry record.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct ExemptDeltaOrReserverd
        {
            [FieldOffset(0)]
            public uint dwReserved;

            [FieldOffset(0)]
            public uint dwExemptDelta;
        }

        /// <summary>
        /// Fields are laid out sequentially by default, so their order has to match the native
        /// record header. Only lpszSourceUrlName is read by this class.
        /// </summary>
        struct INTERNET_CACHE_ENTRY_INFOA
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
        /// This public void clears the cache of Internet Explorer
        /// </summary>
        public void ClearCache()
        {
            long GroupId = 0;
            int CacheEntryUrlSize = 0;
            int CacheEntryUrlSize2 = 0;
            IntPtr CacheEntryUrl = IntPtr.Zero;
            INTERNET_CACHE_ENTRY_INFOA CacheEntryUrl2;
            IntPtr CacheEntryDescriptorList = IntPtr.Zero;
            bool Result = false;

            // Clear the cache groups
            CacheEntryDescriptorList = FindFirstUrlCacheGroup(0, 0, IntPtr.Zero, 0, ref GroupId, IntPtr.Zero);

            // A non-zero group handle together with error 259 ends the method before any group or
            // entry is deleted.
            if (CacheEntryDescriptorList != IntPtr.Zero && 259 == Marshal.GetLastWin32Error())
            {
                FindCloseUrlCache(CacheEntryDescriptorList);
                return;
            }

            do
            {
                // Error 259 or error 2 left by the previous native call stops the group loop.
                if ((259 == (int)Marshal.GetLastWin32Error()) ||
                    (2 == (int)Marshal.GetLastWin32Error()))
                    break;

                Result = DeleteUrlCacheGroup(GroupId, 2, IntPtr.Zero);

                // The code moves to the next group only after a failed delete with error 2. After
                // a successful delete, Result is true and the loop repeats with the same GroupId.
                if (!Result && 2 == (int)Marshal.GetLastWin32Error())
                    Result = FindNextUrlCacheGroup(CacheEntryDescriptorList, ref GroupId, IntPtr.Zero);

            } while (Result || ((259 != (int)Marshal.GetLastWin32Error()) &&
                (2 != (int)Marshal.GetLastWin32Error())));

            if (CacheEntryDescriptorList != IntPtr.Zero)
                FindCloseUrlCache(CacheEntryDescriptorList);

            // Clear the cache entries
            CacheEntryDescriptorList = FindFirstUrlCacheEntry(null, IntPtr.Zero, ref CacheEntryUrlSize);

            // No handle and error 259 means there are no entries. The method returns before
            // allocating, so neither early return has a buffer to free.
            if (CacheEntryDescriptorList == IntPtr.Zero && 259 == Marshal.GetLastWin32Error())
                return;

            // CacheEntryUrlSize2 tracks the allocated buffer size. CacheEntryUrlSize is the in/out
            // argument that the native calls overwrite.
            CacheEntryUrlSize2 = CacheEntryUrlSize;

            CacheEntryUrl = Marshal.AllocHGlobal(CacheEntryUrlSize2);

            // The handle from this second search is the one passed to FindNext and closed at the
            // end.
            CacheEntryDescriptorList = FindFirstUrlCacheEntry(null, CacheEntryUrl, ref CacheEntryUrlSize);

            while (true)
            {
                // The header is read before the error check, so the buffer must already be
                // allocated on the first pass.
                CacheEntryUrl2 = (INTERNET_CACHE_ENTRY_INFOA)Marshal.PtrToStructure(CacheEntryUrl,
                    typeof(INTERNET_CACHE_ENTRY_INFOA));

                // The error tested here is the one left by the last FindFirst or FindNext call.
                if (259 == Marshal.GetLastWin32Error())
                    break;

                // This restores the in/out size to the real capacity before any FindNext, because
                // a previous call may have lowered or raised it.
                CacheEntryUrlSize = CacheEntryUrlSize2;

                Result = DeleteUrlCacheEntry(CacheEntryUrl2.lpszSourceUrlName);

                // FindNext runs only after a failed delete. A successful delete leaves Result
                // true, and the next pass rereads the same buffer.
                if (!Result)
                    Result = FindNextUrlCacheEntry(CacheEntryDescriptorList, CacheEntryUrl, ref CacheEntryUrlSize);

                if (!Result && 259 == Marshal.GetLastWin32Error())
                    break;

                if (!Result)
                {
                    // A failed FindNext reports the size it needs. For example, with a 600-byte
                    // buffer and a reported 900, the buffer grows to 900 and the same FindNext is
                    // retried.
                    if (CacheEntryUrlSize > CacheEntryUrlSize2)
                    {
                        CacheEntryUrlSize2 = CacheEntryUrlSize;
                        // ReAllocHGlobal may move the block, so the pointer has to be reassigned
                        // before it is used again.
                        CacheEntryUrl = Marshal.ReAllocHGlobal(CacheEntryUrl, (IntPtr)CacheEntryUrlSize2);

                        Result = FindNextUrlCacheEntry(CacheEntryDescriptorList, CacheEntryUrl, ref CacheEntryUrlSize);
                    }
                }
            }

            if (CacheEntryDescriptorList != IntPtr.Zero)
                FindCloseUrlCache(CacheEntryDescriptorList);

            Marshal.FreeHGlobal(CacheEntryUrl);
        }

        /// <summary>
        /// This runs the same entry enumeration as ClearCache() but deletes no groups. The group
        /// search only decides whether clearing runs at all: a non-zero group handle with error 259
        /// skips it entirely.
        /// </summary>
        public void ClearCache(string baseUrl)
        {
            long GroupId = 0;
            int CacheEntryUrlSize = 0;
            int CacheEntryUrlSize2 = 0;
            IntPtr CacheEntryUrl = IntPtr.Zero;
            INTERNET_CACHE_ENTRY_INFOA CacheEntryUrl2;
            IntPtr CacheEntryDescriptorList = IntPtr.Zero;
            bool Result = false;

            // Look up the cache groups
            CacheEntryDescriptorList = FindFirstUrlCacheGroup(0, 0, IntPtr.Zero, 0, ref GroupId, IntPtr.Zero);

            if (CacheEntryDescriptorList != IntPtr.Zero && 259 == Marshal.GetLastWin32Error())
            {
                FindCloseUrlCache(CacheEntryDescriptorList);
            }
            else
            {
                if (CacheEntryDescriptorList != IntPtr.Zero)
                    FindCloseUrlCache(CacheEntryDescriptorList);

                // Clear the cache entries
                CacheEntryDescriptorList = FindFirstUrlCacheEntry(null, IntPtr.Zero, ref CacheEntryUrlSize);

                // This branch is empty on purpose. With no handle and error 259 there are no
                // entries, so nothing is allocated and nothing needs freeing.
                if (CacheEntryDescriptorList == IntPtr.Zero && 259 == Marshal.GetLastWin32Error())
                {
                }
                else
                {
                    CacheEntryUrlSize2 = CacheEntryUrlSize;

                    CacheEntryUrl = Marshal.AllocHGlobal(CacheEntryUrlSize2);

                    CacheEntryDescriptorList = FindFirstUrlCacheEntry(null, CacheEntryUrl, ref CacheEntryUrlSize);

                    while (true)
                    {
                        CacheEntryUrl2 = (INTERNET_CACHE_ENTRY_INFOA)Marshal.PtrToStructure(CacheEntryUrl,
                            typeof(INTERNET_CACHE_ENTRY_INFOA));

                        CacheEntryUrlSize = CacheEntryUrlSize2;

                        // A zero pointer yields null here, and the check below treats null as not
                        // matching.
                        string st = Marshal.PtrToStringAuto(CacheEntryUrl2.lpszSourceUrlName);
                        // The match is a StartsWith test on the whole URL. For example, with
                        // baseUrl "a/", the entry "a/b" is deleted and "b/a" is kept.
                        if (st != null && st.StartsWith(baseUrl))
                        {
                            Result = DeleteUrlCacheEntry(CacheEntryUrl2.lpszSourceUrlName);
                        }
                        else
                        {
                            // A kept entry is treated like a failed delete, so the code below
                            // moves on to the next entry.
                            Result = false;
                        }

                        if (!Result)
                            Result = FindNextUrlCacheEntry(CacheEntryDescriptorList, CacheEntryUrl, ref CacheEntryUrlSize);

                        // There is no error check before the header is read, so this check is the
                        // only exit from the loop.
                        if (!Result && 259 == Marshal.GetLastWin32Error())
                            break;

                        if (!Result)
                        {
                            if (CacheEntryUrlSize > CacheEntryUrlSize2)
                            {
                                CacheEntryUrlSize2 = CacheEntryUrlSize;
                                CacheEntryUrl = Marshal.ReAllocHGlobal(CacheEntryUrl, (IntPtr)CacheEntryUrlSize2);

                                Result = FindNextUrlCacheEntry(CacheEntryDescriptorList, CacheEntryUrl, ref CacheEntryUrlSize);
                            }
                        }
                    }
                    if (CacheEntryDescriptorList != IntPtr.Zero)
                        FindCloseUrlCache(CacheEntryDescriptorList);
                    // The buffer is freed only on this path, after the search handle has been
                    // closed.
                    Marshal.FreeHGlobal(CacheEntryUrl);
                }
            }
        }
    }
}
