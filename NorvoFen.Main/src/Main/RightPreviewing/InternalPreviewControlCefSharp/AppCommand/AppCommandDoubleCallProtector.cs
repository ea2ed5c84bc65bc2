/*
 * Filters out repeated app commands. A command counts as a repeat when its name and every
 * positional parameter equal those of the remembered command, and it arrives within 500
 * milliseconds of it. CheckAllow stamps each command with the current time and finds the matching
 * entry through getRecent. It then either rejects the call or stores the new entry in place of the
 * old one. The shared list keeps one entry per distinct command and is emptied only by Clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using NorvoFen.RuntimeGui.ExtendedCefWebBrowser;

namespace NorvoFen.Main.Main.RightPreviewing.InternalPreviewControlCefSharp.AppCommand
{
    internal sealed class AppCommandDoubleCallProtector
    {
        public void Clear()
        {
            _recent.Clear();
        }

        /// <summary>
        /// A rejected call leaves the stored time unchanged, so the window runs from the last
        /// allowed call: calls at 0, 300 and 600 ms return true, false (300 &lt; 500) and true (600
        /// ≥ 500).
        /// </summary>
        public bool CheckAllow(AppCommandEventArgs args)
        {
            AppCommandEventArgsWrapper wrap = new AppCommandEventArgsWrapper(args);

            AppCommandEventArgsWrapper recent = getRecent(wrap);
            if (recent == null)
            {
                _recent.Add(wrap);
                return true;
            }
            else
            {
                var diff = wrap.CallTime - recent.CallTime;
                double diffMs = diff.TotalMilliseconds;
                // Abs means a timestamp earlier than the stored one, as after a system clock
                // change, also counts as inside the window.
                if (Math.Abs(diffMs) < DeltaIgnoreMilliseconds)
                {
                    return false;
                }
                else
                {
                    // Replacing the entry rather than adding another keeps only one entry per
                    // distinct command.
                    _recent.Remove(recent);
                    _recent.Add(wrap);
                    return true;
                }
            }
        }

        private AppCommandEventArgsWrapper getRecent(AppCommandEventArgsWrapper w)
        {
            // Iterating a snapshot means other threads adding or removing entries cannot break the
            // enumeration.
            AppCommandEventArgsWrapper[] defensiveCopy = _recent.ToArray();

            foreach (AppCommandEventArgsWrapper a in defensiveCopy)
            {
                if (a.Args.CommandName == w.Args.CommandName)
                {
                    if (a.Args.CommandParameters.Count == w.Args.CommandParameters.Count)
                    {
                        bool allSame = true;
                        // Parameters are read by the keys "0", "1" and so on up to Count, so
                        // values are compared position by position.
                        for (int i = 0; i < a.Args.CommandParameters.Count; i++)
                        {
                            string ap = a.Args.CommandParameters[i.ToString()];
                            string wp = w.Args.CommandParameters[i.ToString()];
                            if (ap != wp)
                            {
                                allSame = false;
                                break;
                            }
                        }
                        if (allSame)
                            return a;
                    }
                }
            }

            return null;
        }

        private sealed class AppCommandEventArgsWrapper
        {
            public AppCommandEventArgsWrapper(AppCommandEventArgs args)
            {
                Args = args;
                CallTime = DateTime.Now;
            }

            public DateTime CallTime { get; }
            public AppCommandEventArgs Args { get; }
        }

        private const int DeltaIgnoreMilliseconds = 500;

        private readonly System.Collections.Generic.SynchronizedCollection<AppCommandEventArgsWrapper> _recent =
            new System.Collections.Generic.SynchronizedCollection<AppCommandEventArgsWrapper>();
    }
}
