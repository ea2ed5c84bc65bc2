/*
 * Sets EventsPaused on an IEventPausable for the life of a using block and clears it again on
 * disposal. Only a pauser that found events unpaused clears the flag. Nested pausers therefore
 * leave an outer pause in place until the outermost one is disposed.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.General
{
    public sealed class EventPauser : IDisposable
    {
        private readonly bool _mustUnpause;

        public EventPauser(IEventPausable pausable, bool pause = true)
        {
            if (!pause)
            {
                return;
            }

            this.Pausable = pausable;
            if (this.Pausable == null)
            {
                this._mustUnpause = false;
                return;
            }

            // This is false when events were already paused, for example by an enclosing pauser,
            // and then this pauser never unpauses them.
            this._mustUnpause = !this.Pausable.EventsPaused;
            this.Pausable.EventsPaused = true;
        }
        #pragma warning disable S4027
        ~EventPauser()
        {
            GC.SuppressFinalize(this);
            this.doDispose();
        }
        #pragma warning restore S4027

        public IEventPausable Pausable { get; }

        void IDisposable.Dispose()
        {
            this.doDispose();
            GC.SuppressFinalize(this);
        }

        private void doDispose()
        {
            if ((this.Pausable == null) || (!this._mustUnpause))
            {
                return;
            }

            this.Pausable.EventsPaused = false;
        }
    }
}
