/*
 * Sets the routing engine's PauseAllIdleProcessing for the lifetime of a using block, and restores
 * the earlier value on dispose or finalization. Because each pauser restores the value it saved,
 * nested pausers keep idle processing paused until the outermost one ends.
 */
using System;

namespace NorvoFen.Main.CommandRouting.Core
{
    internal sealed class UICommandRoutingIdlePauser : IDisposable
    {
        private readonly bool _p;

        public UICommandRoutingIdlePauser()
        {
            _p = UICommandRoutingEngine.Current.PauseAllIdleProcessing;
            UICommandRoutingEngine.Current.PauseAllIdleProcessing = true;
        }

        void IDisposable.Dispose()
        {
            GC.SuppressFinalize(this);
            this.doDispose();
        }

        ~UICommandRoutingIdlePauser()
        {
            this.doDispose();
        }

        private void doDispose()
        {
            UICommandRoutingEngine.Current.PauseAllIdleProcessing = _p;
        }
    }
}
