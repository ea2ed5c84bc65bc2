/*
 * Keeps a most-recent-first list of URLs, persisted as one joined string under a key built from
 * the constructor's prefix. The list is loaded lazily on the first read or change. Changes only
 * mark it unsaved, and nothing is written until Save runs, which writes only after a change.
 * Adding a URL already present moves it to the front instead of duplicating it, and only the first
 * 50 non-blank entries are persisted.
 */
using System;
using System.Collections.Generic;
using EltaTor.Tools.Storage;

namespace  NorvoFen.Main.PageItems.PageItemDataInputs {
    internal class ExternalUrlHistoryController {
        private const int MaxEntries = 50;
        /// <summary>
        /// Entries are joined with this marker on save and split on it on load, so a URL containing
        /// it would come back as several entries.
        /// </summary>
        private const string Separator = "---###---";

        private readonly string _prefix;
        private readonly List<string> _history = new List<string>();

        private bool _historyLoaded;
        /// <summary>
        /// Starts true so that Save writes nothing before any change.
        /// </summary>
        private bool _historySaved = true;

        public ExternalUrlHistoryController(string prefix) {
            _prefix = prefix;
        }

        private string key {
            get {
                return string.Format("urlHistory_{0}", _prefix);
            }
        }

        public string[] GetOrderedHistory() {
            checkLoadHistory();
            return _history.ToArray();
        }

        public void AddNewHistoryItem(string url) {
            url = normalize(url);
            if (!string.IsNullOrEmpty(url)) {
                checkLoadHistory();
                // Removing first makes re-adding move the URL to the front; matching is
                // case-sensitive on the trimmed text.
                RemoveHistoryItem(url);
                _history.Insert(0, url);
                _historySaved = false;
            }
        }

        public void RemoveHistoryItem(string url) {
            url = normalize(url);
            if (!string.IsNullOrEmpty(url)) {
                checkLoadHistory();
                if (_history.Remove(url)) {
                    _historySaved = false;
                }
            }
        }


        public void Save() {
            checkSaveHistory();
        }

        /// <summary>
        /// Null, empty or all-blank input becomes null, which the public methods treat as nothing
        /// to do.
        /// </summary>
        private static string normalize(string url) {
            if (string.IsNullOrEmpty(url)) {
                return null;
            }

            string _url = url.Trim();
            if (!string.IsNullOrEmpty(_url)) {
                return _url;
            }

            return null;
        }


        private void checkLoadHistory() {
            if (!_historyLoaded) {
                // The flags are set before loading, so the freshly loaded list counts as saved,
                // and a failing load is not attempted again.
                _historyLoaded = true;
                _historySaved = true;
                loadHistory();
            }
        }

        private void checkSaveHistory() {
            if (!_historySaved) {
                _historySaved = true;
                saveHistory();
            }
        }

        private void loadHistory() {
            // A missing or non-string stored value gives an empty history.
            string value = PersistanceHelper.RestoreValue(key) as string;
            if (string.IsNullOrEmpty(value)) {
                _history.Clear();
                return;
            }

            string[] items = value.Split(new[] {Separator}, StringSplitOptions.RemoveEmptyEntries);

            _history.Clear();
            foreach (string item in items) {
                string _item = item.Trim();
                if (!string.IsNullOrEmpty(_item)) {
                    _history.Add(_item);
                }
            }
        }

        private void saveHistory() {
            var tempList = new List<string>();
            foreach (string historyItem in _history) {
                string item = historyItem.Trim();
                if (!string.IsNullOrEmpty(item)) {
                    tempList.Add(item);
                }

                // The check follows each add, so at most 50 entries are written, and they are the
                // most recent ones.
                if (tempList.Count >= MaxEntries) {
                    break;
                }
            }

            {
                string value = string.Join(Separator, tempList.ToArray());
                PersistanceHelper.SaveValue(key, value);
            }
        }
    }
}
