using System.Collections.Generic;
using EltaTor.Logging;

namespace NorvoFen.Main.Updating.Cumulated
{
    /// <summary>Collects what an update run did, line by line, and writes it to the log at the end.</summary>
    public class WhatHappenedUpdateInfo
    {
        private readonly List<string> _lines = new List<string>();

        public void AddLine(string line)
        {
            lock (_lines) _lines.Add(line);
        }

        public void LogAll()
        {
            lock (_lines)
            {
                foreach (var line in _lines)
                {
                    LogCentral.Current.Info(line);
                }
            }
        }
    }
}
