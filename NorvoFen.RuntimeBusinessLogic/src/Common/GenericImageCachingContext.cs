/*
 * Caches scaled pictures by key, all under one lock. A picture put with PutScaledImageToCache has
 * no source yet; the first GetScaledImageFromCache binds it to that call's source path, the file's
 * write time and the colour profile flag. Later reads return the picture only while all three
 * still match; otherwise the entry is dropped and null returned, so the caller scales again and
 * puts.
 */
namespace NorvoFen.RuntimeBusinessLogic.Common
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;

	/// <summary>
	/// An in-memory picture cache: an entry counts as long as the source file it was scaled from
	/// keeps its time of last change.
	/// </summary>
	public class GenericImageCachingContext : IGenericImageCachingContext
	{
		private sealed class Entry
		{
			public Image Image;
			public string SourceFilePath;
			public DateTime SourceWriteTime;
			public bool LoadWithColorProfile;
		}

		private readonly Dictionary<string, Entry> _entries = new Dictionary<string, Entry>();
		private readonly object _lock = new object();

		public Image GetScaledImageFromCache(string key, string sourceFilePath, bool loadWithColorProfile)
		{
			lock (_lock)
			{
				if (!_entries.TryGetValue(key, out var entry)) return null;

				// A freshly put entry takes the state of its first read.
				if (entry.SourceFilePath == null)
				{
					entry.SourceFilePath = sourceFilePath;
					entry.SourceWriteTime = getWriteTime(sourceFilePath);
					entry.LoadWithColorProfile = loadWithColorProfile;
					return entry.Image;
				}

				if (string.Equals(entry.SourceFilePath, sourceFilePath, StringComparison.OrdinalIgnoreCase) &&
					entry.SourceWriteTime == getWriteTime(sourceFilePath) &&
					entry.LoadWithColorProfile == loadWithColorProfile)
				{
					return entry.Image;
				}

				// Once removed, each read returns null until the next put.
				_entries.Remove(key);
				return null;
			}
		}

		public void PutScaledImageToCache(string key, Image scaledImage)
		{
			lock (_lock)
			{
				_entries[key] = new Entry { Image = scaledImage };
			}
		}

		public void Invalidate(string key)
		{
			lock (_lock)
			{
				_entries.Remove(key);
			}
		}

		private static DateTime getWriteTime(string path)
		{
			// A missing file or empty path yields MinValue, so an entry bound while the file is
			// missing stays valid until it appears.
			return string.IsNullOrEmpty(path) || !File.Exists(path) ? DateTime.MinValue : File.GetLastWriteTimeUtc(path);
		}
	}
}
