/*
 * Helpers for the control tree: one reads a window handle from any thread, and the others find
 * descendants of an exact control type. Matching compares GetType with typeof(T), so subclasses of
 * T are never returned. The list search walks the whole tree depth first and keeps each match
 * once. The single search returns the first match it meets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.General
{
    public static class FormHelper
    {
        public static IntPtr SafeGetHandle(this Control control)
        {
            IntPtr result;

            if (control == null)
            {
                return IntPtr.Zero;
            }

            // On the owning thread the handle is read directly. From another thread, Invoke runs
            // the read on the owning thread and blocks until result is set.
            if (!control.InvokeRequired)
            {
                return control.Handle;
            }

            result = IntPtr.Zero;
            control.Invoke(new MethodInvoker(() => result = control.Handle));
            return result;
        }

        public static T[] DeepFindControlsOfType<T>(this Control control) where T : Control
        {
            var results = new List<T>();
            doDeepFindControlsOfType(control, ref results);
            return results.ToArray();
        }

        private static void doDeepFindControlsOfType<T>(Control control, ref List<T> results) where T : Control
        {
            if (control.GetType() == typeof(T))
            {
                if (!results.Contains((T)control))
                {
                    results.Add((T)control);
                }
            }

            // Each direct child is checked here and again as the root of its own recursive call,
            // so the Contains check keeps it from being added twice.
            foreach (Control controlTemp in control.Controls)
            {
                if (controlTemp.GetType() == typeof(T))
                {
                    if (!results.Contains((T)controlTemp))
                    {
                        results.Add((T)controlTemp);
                    }
                }
            }

            if (control.Controls.Count <= 0)
            {
                return;
            }

            foreach (Control childControl in control.Controls)
            {
                doDeepFindControlsOfType(childControl, ref results);
            }
        }

        public static T DeepFindControlOfType<T>(this Control control) where T : Control
        {
            if (control.GetType() == typeof(T))
            {
                return (T)control;
            }

            foreach (Control controlTemp in control.Controls)
            {
                if (controlTemp.GetType() == typeof(T))
                {
                    return (T)controlTemp;
                }
            }

            // The search order is the control itself, then every direct child, then a recursive
            // search of each child in turn. It returns the first non-null result.
            return control.Controls.Count <= 0 ? null : control.Controls.Cast<Control>().Select(DeepFindControlOfType<T>).FirstOrDefault(d => d != null);
        }
    }
}
