/*
 * Logs a start line when built and an end line with elapsed milliseconds when disposed, so a using
 * block is bracketed in the log.
 */
using System;
using System.Diagnostics;
using EltaTor.Logging;

namespace NorvoFen.Main.Updating.Cumulated
{
    /// <summary>Logs when a block starts and when it ends, with its duration.</summary>
    public sealed class StartEndLogger : IDisposable
    {
        private readonly string _category;
        private readonly string _name;
        /// <summary>
        /// Started at construction, so the reported duration covers the whole using block.
        /// </summary>
        private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

        public StartEndLogger(string category, string name)
        {
            _category = category;
            _name = name;
            LogCentral.Current.Info($"[{_category}] Start „{_name}“.");
        }

        public void Dispose()
        {
            LogCentral.Current.Info($"[{_category}] End „{_name}“ after {_stopwatch.ElapsedMilliseconds} ms.");
        }
    }
}
