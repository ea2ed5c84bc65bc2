/*
 * Wraps an index given to the constructor and exposes it read-only to event handlers.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard
{
    public class SimpleNavigationBarTopClickEventArgs : EventArgs
    {
        public SimpleNavigationBarTopClickEventArgs(int index)
        {
            Index = index;
        }


        /// <summary>
        /// Stored as given with no range check, so handlers should validate it themselves.
        /// </summary>
        public int Index { get; private set; }
    }
}
