/*
 * Collects the handles of the windows under one main window by calling the Win32 EnumChildWindows
 * through a helper. The result list reaches the native callback as a GCHandle converted to an
 * IntPtr.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorvoFen.Main.Html.CefSharp
{
    /// <summary>
    /// This class gets all child handles from mainHandle.
    /// </summary>
    public class CefSharpWindowHandleInfo
    {
        private readonly IntPtr _mainHandle;

        public CefSharpWindowHandleInfo(IntPtr handle)
        {
            _mainHandle = handle;
        }

        public List<IntPtr> GetAllChildHandles()
        {
            var lChildHandles = new List<IntPtr>();

            // The callback gets this list back from lParam through the handle. The finally block
            // frees it even if enumeration throws.
            var gcChildhandlesList = GCHandle.Alloc(lChildHandles);
            var pointerChildHandlesList = GCHandle.ToIntPtr(gcChildhandlesList);

            try
            {
                // The delegate is kept in a local so it stays referenced for the whole native
                // call.
                CefSharpPInvokeHelper.EnumWindowProc childProc = EnumWindow;
                CefSharpPInvokeHelper.EnumChildWindows(_mainHandle, childProc, pointerChildHandlesList);
            }
            finally
            {
                gcChildhandlesList.Free();
            }

            return lChildHandles;
        }

        private bool EnumWindow(IntPtr hWnd, IntPtr lParam)
        {
            var gcChildhandlesList = GCHandle.FromIntPtr(lParam);

            // Returning false stops the enumeration early.
            if (gcChildhandlesList.Target == null) return false;

            if (gcChildhandlesList.Target is List<IntPtr> childHandles)
                childHandles.Add(hWnd);

            return true;
        }
    }
}
