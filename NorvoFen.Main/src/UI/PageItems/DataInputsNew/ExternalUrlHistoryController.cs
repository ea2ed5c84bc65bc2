/*
 * Keeps a most-recent-first list of URLs in memory and stores it through PersistanceHelper under a
 * key built from the constructor's prefix. The stored list is loaded lazily on the first read or
 * edit. Edits only mark the list as changed, and nothing is written until Save is called. Stored
 * entries are joined by a fixed separator, and at most MaxEntries of them are written.
 */
using System;
using System.Collections.Generic;
using Zeta.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.PageItems.DataInputsNew
{
    class ExternalUrlHistoryController
    {
        /// <summary>
        /// The cap applies only when saving: the list in memory can grow past 50, but only its
        /// first 50 non-empty entries are written.
        /// </summary>
        private const int MaxEntries = 50;
        private const string Separator = "---###---";
        private readonly string _prefix;
        private bool _historyLoaded = false;
        /// <summary>
        /// Starts true, so calling Save before any load or edit writes nothing.
        /// </summary>
        private bool _historySaved = true;
        private readonly List<string> _history = new List<string>();

        public ExternalUrlHistoryController(string prefix)
        {
            _prefix = prefix;
        }

        public string[] GetOrderedHistory()
        {
            checkLoadHistory();
            return _history.ToArray();
        }

        public void AddNewHistoryItem(string url)
        {
            // Input is trimmed first, so " a " and "a" are treated as the same entry; null or
            // blank input is ignored.
            url = normalize(url);
            if (!string.IsNullOrEmpty(url))
            {
                checkLoadHistory();
                // at the first place
                RemoveHistoryItem(url);
                _history.Insert(0, url);
                _historySaved = false;
            }
        }

        public void RemoveHistoryItem(string url)
        {
			url = normalize(url);
			if (!string.IsNullOrEmpty(url))
            {
                checkLoadHistory();
                if (_history.Remove(url))
                {
                    _historySaved = false;
                }
            }        
        }

        /// <summary>
        /// Writes only if the list changed since it was loaded or last saved.
        /// </summary>
        public void Save()
        {
            checkSaveHistory();
        }

        private static string normalize(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            string theUrl = url.Trim();
            if (!string.IsNullOrEmpty(theUrl))
            {
                return theUrl;
            }
            return null;
        }

        /// <summary>
        /// For example, a prefix of "x" gives "urlHistory_x", so each prefix has its own stored
        /// list.
        /// </summary>
        private string key
        {
            get
            {
                return string.Format("urlHistory_{0}", _prefix);
            }
        }

        private void checkLoadHistory()
        {
            if (!_historyLoaded)
            {
                _historyLoaded = true;
                // The freshly loaded list matches the store, so it counts as saved until an edit
                // changes it.
                _historySaved = true;
                loadHistory();
            }
        }

        private void checkSaveHistory()
        {
            if (!_historySaved)
            {
                _historySaved = true;
                saveHistory();
            }
        }

        private void loadHistory()
        {
            // A stored value that is missing, empty or not a string leaves the history empty.
            string values = PersistanceHelper.RestoreValue(key) as string;
            if (string.IsNullOrEmpty(values))
            {
                _history.Clear();
                return;
            }
            string[] entries = values.Split(new string[] { Separator }, StringSplitOptions.RemoveEmptyEntries);
            _history.Clear();
            foreach (string e in entries)
            {
                string ee = e.Trim();
                if (!string.IsNullOrEmpty(ee))
                {
                    _history.Add(ee);
                }
            }
        }

        private void saveHistory()
        {
            List<string> values = new List<string>();
            foreach (string u in _history)
            {
                string uu = u.Trim();
                if (!string.IsNullOrEmpty(uu))
                {
                    values.Add(uu);
                }
                if (values.Count >= MaxEntries)
                {
                    break;
                }
            }

            string val = string.Join(Separator, values.ToArray());
            PersistanceHelper.SaveValue(key, val);
        }
    }
}
