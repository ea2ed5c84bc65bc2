/*
 * Keeps a most-recent-first list of URLs and persists it through PersistanceHelper under a key
 * built from the constructor prefix. The stored text is read lazily on the first call to
 * GetOrderedHistory, AddNewHistoryItem or RemoveHistoryItem, then split on the separator. Adding
 * or removing changes only the in-memory list and marks it unsaved. Nothing reaches storage until
 * Save is called, and Save writes only when something changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.Articles.ArticleDataInputs.Link
{
	class ExternalUrlHistoryController
	{
		readonly string _prefix;

		/// <summary>
		/// Limits only what saveHistory writes. The in-memory list can grow past this until it is
		/// reloaded.
		/// </summary>
		const int MaxEntries = 50;
		const string Separator = "---###---";

		bool _historyLoaded;
		readonly List<string> _history = new List<string>();
		bool _historySaved = true;

		public ExternalUrlHistoryController(string prefix)
		{
			_prefix = prefix;
		}

		string key
		{
			get {
				string k = "urlHistory_" + _prefix;
				return k;
			}
		}

		public string[] GetOrderedHistory()
		{
			checkLoadHistory();

			return _history.ToArray(); // sonst können die Originaldaten verändert werden
		}

		public void AddNewHistoryItem(string url)
		{
			url = normalize(url);
			if (string.IsNullOrEmpty(url))
				return;

			checkLoadHistory();

			// Removing an equal entry first keeps each URL once and moves a repeat to the front.
			// For example, adding "a" to [b, a] gives [a, b]. The comparison is exact and
			// case-sensitive.
			RemoveHistoryItem(url);

			_history.Insert(0, url);
			_historySaved = false;
		}

		void RemoveHistoryItem(string url)
		{
			url = normalize(url);
			if (string.IsNullOrEmpty(url))
				return;

			checkLoadHistory();

			if (_history.Remove(url)) {
				_historySaved = false;
			}
		}

		public void Save()
		{
			checkSaveHistory();
		}

		static string normalize(string url)
		{
			if (string.IsNullOrEmpty(url))
				return null;

			string normalizedValue = url.Trim();
			if (!string.IsNullOrEmpty(normalizedValue))
				return normalizedValue;

			return null;
		}

		void checkLoadHistory()
		{
			if (!_historyLoaded) {
				_historyLoaded = true;
				_historySaved = true; // diesen auf true, sonst spinnt der bei _historyLoaded == false
				loadHistory();
			}
		}

		void checkSaveHistory()
		{
			if (!_historySaved) {
				_historySaved = true; // vor dem save kurz auf true setzen!
				saveHistory();
			}
		}

		void loadHistory()
		{
			string text = PersistanceHelper.RestoreValue(key) as string;
			if (string.IsNullOrEmpty(text)) {
				_history.Clear();
				return;
			}

			string[] parts = text.Split(new string[] { Separator }, StringSplitOptions.RemoveEmptyEntries);

			_history.Clear();
			foreach (string s in parts) {
				string item = s.Trim();
				if (string.IsNullOrEmpty(item))
					continue;
				_history.Add(item);
			}
		}

		void saveHistory()
		{
			List<string> history = new List<string>();
			foreach (string s in _history) {
				string item = s.Trim();
				if (!string.IsNullOrEmpty(item)) {
					history.Add(item);
				}

				// The count includes only entries that survive trimming, so up to 50 non-empty
				// URLs are written and any later ones are dropped.
				if (history.Count >= MaxEntries)
					break; // den Rest von _history lass ich weg, ist mir zu bloed, den noch irgendwo zu sichern
			}

			string text = string.Join(Separator, history.ToArray());

			PersistanceHelper.SaveValue(key, text);
		}
	}
}
