/*
 * Reroutes mouse-wheel messages to the window under the cursor rather than the one that received
 * them. This only happens when that window belongs to a Windows Forms control.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.General
{
    public sealed class MouseWheelMessageFilter : IMessageFilter
    {
        [DllImport("user32.dll")]
        static extern IntPtr WindowFromPoint(System.Drawing.Point pt);

        [DllImport("user32.dll")]
        static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        private const int WM_MOUSEWHEEL = 0x020A;

        public bool PreFilterMessage(ref Message m)
        {
            // Post WM_MOUSEWHEEL messages to the window under the mouse cursor.
            if (m.Msg == WM_MOUSEWHEEL)
            {
                // The wheel message's LParam holds the cursor's screen position: x in the low 16
                // bits and y in the high 16 bits.
                var x = unchecked((short)m.LParam.ToInt64());
                var y = unchecked((short)(m.LParam.ToInt64() >> 16));
                IntPtr targetHwnd = WindowFromPoint(new System.Drawing.Point(x, y));
                // The m.HWnd check prevents a loop. The reposted message arrives at the target,
                // whose handle then matches, so the message passes through. Returning true drops
                // the original message.
                if ((targetHwnd != IntPtr.Zero) && (targetHwnd != m.HWnd)
                    && (Control.FromHandle(targetHwnd) != null))
                {
                    PostMessage(targetHwnd, m.Msg, m.WParam, m.LParam);
                    return true;
                }
            }
            return false;
        }
    }
}
