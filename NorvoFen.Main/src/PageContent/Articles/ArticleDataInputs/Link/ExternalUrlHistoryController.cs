/*
 * Keeps a most-recent-first list of entered URLs and persists it as one string under a key built
 * from the constructor prefix. The stored list is loaded lazily on the first read or change, and
 * edits only mark it unsaved. Save writes it back only when something changed, joining the entries
 * with the separator and keeping at most the first 50. Adding a URL first removes one equal entry,
 * so re-entering a URL moves it to the front instead of adding it twice.
 */
using System;
using System.Collections.Generic;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link
{
	internal class ExternalUrlHistoryController
	{
		private const int MaxEntries = 50;
		private const string Separator = "---###---";

		private readonly string _prefix;

		public ExternalUrlHistoryController(string prefix)
		{
			this._prefix = prefix;
		}

		private string key
		{
			get { return "urlHistory_" + _prefix; }
		}

		private bool _historyLoaded;
		private readonly List<string> _history = new List<string>();

		/// <summary>
		/// Starts true so that calling Save before any load or change writes nothing.
		/// </summary>
		private bool _historySaved = true;

		public string[] GetOrderedHistory()
		{
			this.checkLoadHistory();
			return _history.ToArray();
		}

		public void AddNewHistoryItem(string url)
		{
			url = normalize(url);

			if (string.IsNullOrEmpty(url))
			{
				return;
			}

			this.checkLoadHistory();

			// List.Remove drops only the first equal entry, and the comparison is exact and
			// case-sensitive after trimming.
			this.RemoveHistoryItem(url);

			this._history.Insert(0, url);
			this._historySaved = false;
		}

		private void RemoveHistoryItem(string url)
		{
			url = normalize(url);

			if (string.IsNullOrEmpty(url))
			{
				return;
			}

			this.checkLoadHistory();

			if (this._history.Remove(url))
			{
				this._historySaved = false;
			}
		}

		public void Save()
		{
			this.checkSaveHistory();
		}

		/// <summary>
		/// Returns null for null, empty or whitespace-only input, and otherwise returns the trimmed
		/// text, so callers only need one null check.
		/// </summary>
		private static string normalize(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return null;
			}

			string newUrl = url.Trim();

			return string.IsNullOrEmpty(newUrl) ? null : newUrl;
		}

		private void checkLoadHistory()
		{
			if (_historyLoaded == false)
			{
				// Both flags are set before loading, so later calls return at once and a fresh
				// load counts as already saved.
				_historyLoaded = true;
				_historySaved = true;
				this.loadHistory();
			}
		}

		private void checkSaveHistory()
		{
			if (_historySaved == false)
			{
				// Cleared before writing, so a second Save with no new changes writes nothing.
				_historySaved = true;
				this.saveHistory();
			}
		}

		private void loadHistory()
		{
			var history = PersistanceHelper.RestoreValue(key) as string;

			if (string.IsNullOrEmpty(history))
			{
				// When nothing is stored, any entries added in memory before the first load are
				// also discarded.
				_history.Clear();
				return;
			}

			string[] items = history.Split(new[] { NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link.ExternalUrlHistoryController.Separator }, StringSplitOptions.RemoveEmptyEntries);

			this._history.Clear();

			foreach (string item in items)
			{
				string newItem = item.Trim();

				if (!string.IsNullOrEmpty(newItem))
				{
					_history.Add(newItem);
				}
			}
		}

		private void saveHistory()
		{
			var list = new List<string>();

			foreach (var item in _history)
			{
				var newItem = item.Trim();

				if (!string.IsNullOrEmpty(newItem))
				{
					list.Add(newItem);

					// Only the newest 50 non-empty entries are stored; for example, with 52 in
					// memory the oldest 2 are dropped from storage but stay in the list until the
					// next load.
					if (list.Count >= MaxEntries)
					{
						break;
					}
				}
			}

			var finalHistory = string.Join(Separator, list.ToArray());
			PersistanceHelper.SaveValue(this.key, finalHistory);
		}
	}
}
