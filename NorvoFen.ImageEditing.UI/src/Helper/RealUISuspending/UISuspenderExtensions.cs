/*
 * Suspends drawing of a control while a disposable helper lives and resumes it on release, then
 * runs the optional callback. A static list of window handles turns a second suspender on an
 * already suspended control into a no-op, so only the outermost one resumes drawing.
 */
namespace NorvoFen.ImageEditing.UI.Helper.RealUISuspending
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ExtendedControls.Core.General;

    public static class UISuspenderExtensions
    {
        public static System.IDisposable GetUISuspender(this Control control, UISuspenderFinalDelegate fd = null)
        {
            return new UISuspenderHelper(control, fd);
        }
    }

    internal class UISuspenderHelper
        : System.IDisposable
    {
        private static readonly List<long> CurrentHandles = new List<long>();
        private readonly Control _control;
        private readonly UISuspenderFinalDelegate _fd;
        private readonly bool _wasSuspended;
        private readonly long _handle;

        private bool _released;

        public UISuspenderHelper(Control control, UISuspenderFinalDelegate fd)
        {
            _control = control;
            _fd = fd;
            // Reading Handle creates the window handle if the control has none yet.
            if (!CurrentHandles.Contains(_control.Handle.ToInt64()))
            {
                _handle = _control.Handle.ToInt64();
                CurrentHandles.Add(_handle);
                _control.SuspendDrawing();
                _wasSuspended = true;
            }
        }

        void System.IDisposable.Dispose()
        {
            release();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only when Dispose was skipped; release is posted to the control's own thread, and
        /// an InvalidOperationException from BeginInvoke is ignored.
        /// </summary>
        ~UISuspenderHelper()
        {
            try
            {
                if (!_control.IsDisposed && _control.IsHandleCreated)
                {
                    _control.BeginInvoke(new MethodInvoker(release));
                }
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        private void release()
        {
            if (!_released && _wasSuspended)
            {
                // Set before DoEvents, which pumps pending messages and could otherwise re-enter
                // release.
                _released = true;
                Application.DoEvents();
                _control.ResumeDrawing();
                Application.DoEvents();
                _fd?.Invoke();
                CurrentHandles.Remove(_handle);
            }
        }
    }
}
