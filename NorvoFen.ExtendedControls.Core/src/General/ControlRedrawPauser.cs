/*
 * Pauses a control's drawing for the life of a using block. The constructor suspends drawing and
 * then runs the optional pause action. Disposal runs the optional resume action and then resumes
 * drawing with a repaint. With enabled false, neither end does anything.
 */
using System;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.General
{
    public sealed class ControlRedrawPauser : IDisposable
    {
        private readonly bool _enabled;
        private readonly Control _parent;
        /// <summary>
        /// Set on the first release, so Dispose followed by the finalizer resumes drawing only
        /// once.
        /// </summary>
        private bool _released;
        private readonly Action _additionalActionOnResume;

        public ControlRedrawPauser(Control parent, bool enabled = true, Action additionalActionOnPause = null, Action additionalActionOnResume = null)
        {
            _enabled = enabled;

            if (!enabled)
            {
                return;
            }

            _parent = parent;
            ControlRedrawExtensions.SuspendDrawing(_parent);
            additionalActionOnPause?.Invoke();
            _additionalActionOnResume = additionalActionOnResume;
        }

        void IDisposable.Dispose()
        {
            this.release();
        }

        #pragma warning disable S1048
        #pragma warning disable S4027
        ~ControlRedrawPauser()
        {
            // The finalizer thread may not touch the control: the release goes to the control's own thread
            // while its window is there.
            if (this._enabled && !this._released && this._parent.IsHandleCreated)
            {
                this._parent.BeginInvoke(new Action(this.release));
            }
        }
        #pragma warning restore S1048
        #pragma warning restore S4027

        private void release()
        {
            if (this._released)
            {
                return;
            }

            if (!this._enabled)
            {
                return;
            }

            this._released = true;
            // The resume action runs before drawing is switched back on, so the repaint in
            // ResumeDrawing shows its changes.
            _additionalActionOnResume?.Invoke();
            ControlRedrawExtensions.ResumeDrawing(this._parent);
        }
    }
}
