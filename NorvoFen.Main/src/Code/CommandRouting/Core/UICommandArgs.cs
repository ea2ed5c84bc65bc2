/*
 * Event arguments that carry loosely keyed values for a UI command, each instance owning its own
 * Hashtable.
 */
using System;
using System.Collections;

namespace NorvoFen.Main.Code.CommandRouting.Core
{
    public class UICommandArgs : EventArgs
    {
        public UICommandArgs()
        {
            // Created here, so Values is never null.
            Values = new Hashtable();
        }

        // ReSharper disable MemberCanBePrivate.Global
        // ReSharper disable UnusedAutoPropertyAccessor.Global

        public Hashtable Values { get; private set; }
        /// <summary>
        /// A single shared instance whose Values table is the same object for every caller that
        /// uses Empty.
        /// </summary>
        public static readonly UICommandArgs Empty = new UICommandArgs();
    }
}
