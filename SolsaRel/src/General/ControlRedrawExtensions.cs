/*
 * Turns repainting of a WinForms control on and off by sending WM_SETREDRAW to its window handle.
 * ControlRedrawPauser wraps that pair as a disposable scope: its constructor suspends drawing, and
 * disposing it resumes drawing once. If the pauser is never disposed, the finalizer queues the
 * resume onto the control's thread.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SolsaRel.General
{
    public static class ControlRedrawExtensions
    {
        private const int WMSetredraw = 0x000B;

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        /// <summary>
        /// Reading parent.Handle creates the window if it does not exist yet, so the control gets a
        /// handle before redraw is turned off.
        /// </summary>
        public static void SuspendDrawing(this Control parent)
        {
            SendMessage(parent.Handle, WMSetredraw, false, 0);
        }

        /// <summary>
        /// Windows does not repaint a window when redraw is switched back on, so Refresh forces a
        /// full repaint of the control and its children.
        /// </summary>
        public static void ResumeDrawing(this Control parent)
        {
            SendMessage(parent.Handle, WMSetredraw, true, 0);
            parent.Refresh();
        }
    }

    /// <summary>
    /// Dispose is an explicit interface member, so it runs through a using block or a cast to
    /// IDisposable, not through a call on the class.
    /// </summary>
    public sealed class ControlRedrawPauser : IDisposable
    {
        private readonly bool _enabled;
        private readonly Control _parent;
        private bool _released = false;

        /// <summary>
        /// When enabled is false, _parent stays null and nothing is suspended; every later path
        /// checks _enabled before it touches _parent.
        /// </summary>
        public ControlRedrawPauser(Control parent, bool enabled = true)
        {
            _enabled = enabled;
            if (enabled)
            {
                _parent = parent;
                _parent.SuspendDrawing();
            }
        }

        void IDisposable.Dispose()
        {
            release();
        }

        ~ControlRedrawPauser()
        {
            // The finalizer thread may not touch the control: the release goes to the control's own thread
            // while its window is there.
            if (_enabled && !_released && _parent.IsHandleCreated)
            {
                _parent.BeginInvoke(new Action(release));
            }
        }

        /// <summary>
        /// Release runs at most once, whether it comes from Dispose or from the finalizer's
        /// BeginInvoke.
        /// </summary>
        private void release()
        {
            if (!_released && _enabled)
            {
                // The flag is set before DoEvents pumps messages, so a nested call to release
                // during the pump does nothing.
                _released = true;

                // Queued window messages are processed both before and after redraw comes back on
                // and the control repaints.
                Application.DoEvents();
                _parent.ResumeDrawing();
                Application.DoEvents();
            }
        }
    }
}
