/*
 * Suppresses repeated app commands: a command is let through unless one with the same name and the
 * same parameters at each position was let through less than 500 ms earlier. Each accepted call is
 * stamped with the local time and stored, replacing any earlier matching entry, so the list holds
 * at most one entry per distinct command until Clear empties it.
 */
namespace NorvoFen.Main.UI.Main.AreaSection.Preview
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NorvoFen.RuntimeGui.ExtendedWebBrowser;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.PageItems.PageItemDataInputs;
    using System.Windows.Forms;
    using NorvoFen.MainControls;
    using NorvoFen.Main.MainForm;
    using NorvoFen.RuntimeWebCommon.Pages;
    using ZetaLongPaths;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.Main.UI.General.MultipleSelecting;
    using NorvoFen.RuntimeBase.Sys;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.PageItems.Tools;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.PageItems.PageItemApps;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.PageItems;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages.PageItems.PageItemContainers;

    internal class AppCommandDoubleCallProtector
    {
        private readonly List<AppCommandEventArgsWrapper> _recent = new List<AppCommandEventArgsWrapper>();

        public void Clear()
        {
            this._recent.Clear();
        }

        /// <summary>
        /// Returns true and records the call if it should run, false if it repeats a recent one.
        /// </summary>
        public bool CheckAllow(AppCommandEventArgs args)
        {
            var wrapper = new AppCommandEventArgsWrapper(args);
            var other = this.getRecent(wrapper);
            if (other == null)
            {
                this._recent.Add(wrapper);
                return true;
            }

            var diff = (wrapper.CallTime - other.CallTime).TotalMilliseconds;
            // The window is measured from the last accepted call, since rejected calls are not
            // stored: calls at 0, 300 and 600 ms give true, false, true. Abs also rejects a match
            // whose stamp lies ahead, as after a clock change.
            if (Math.Abs(diff) < 500)
            {
                return false;
            }

            // Dropping the old match keeps a single entry per command, so the next lookup compares
            // against this newer time.
            this._recent.Remove(other);
            this._recent.Add(wrapper);
            return true;
        }

        private AppCommandEventArgsWrapper getRecent(AppCommandEventArgsWrapper w)
        {
            foreach (var r in this._recent)
            {
                // The count check comes first so the index loop never reads past the shorter
                // parameter list.
                if (r.Args.CommandName == w.Args.CommandName && r.Args.CommandParameters.Count == w.Args.CommandParameters.Count)
                {
                    var allmatch = true;

                    for (int i = 0; i < r.Args.CommandParameters.Count; i++)
                    {
                        var rval = r.Args.CommandParameters[i];
                        var wval = w.Args.CommandParameters[i];
                        if (rval != wval)
                        {
                            allmatch = false;
                            break;
                        }
                    }

                    if(allmatch == true)
                    {
                        return r;
                    }
                }
            }

            return null;
        }





        /// <summary>
        /// Pairs the event arguments with the local time at which they were wrapped.
        /// </summary>
        private class AppCommandEventArgsWrapper
        {
            private readonly AppCommandEventArgs _args;
            private readonly DateTime _callTime;
            public AppCommandEventArgsWrapper(AppCommandEventArgs args)
            {
                this._args = args;
                this._callTime = DateTime.Now;
            }

            public DateTime CallTime
            {
                get { return this._callTime; }
            }

            public AppCommandEventArgs Args
            {
                get { return this._args; }
            }
        }

    }

}
