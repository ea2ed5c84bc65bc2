/*
 * Keeps string values under string keys in one XML file, with one item element per key, shared by
 * every instance. Each call loads the whole file into a dictionary and, when something changes,
 * writes the whole dictionary back, all under one static lock.
 */
namespace NorvoFen.RuntimeBusinessLogic.Persistance
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Xml.Linq;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;

	/// <summary>
	/// The system cache kept in the file "system-cache.xml" in the folder of the program's
	/// settings (<see cref="FolderStorageManager.MiscSettingsFolderPath"/>), so that every
	/// instance (the hosts make a new one on each use) sees the same values.
	/// </summary>
	public class SystemCache : ISystemCache
	{
		private const string FileName = @"system-cache.xml";
		/// <summary>
		/// Static, so instances made separately still take turns on the file within this process.
		/// </summary>
		private static readonly object TypeLock = new object();
		private readonly IGlobalFolderEnvironment _environment;

		public SystemCache(IGlobalFolderEnvironment environment)
		{
			_environment = environment;
		}

		private string filePath => Path.Combine(_environment.FolderStorageManager.MiscSettingsFolderPath.FullName, FileName);

		public string Get(string key, string fallback)
		{
			lock (TypeLock)
			{
				// A key stored with a null value is still found, so null is returned rather than
				// the fallback.
				return read().TryGetValue(key, out var value) ? value : fallback;
			}
		}

		public void Set(string key, string value)
		{
			lock (TypeLock)
			{
				var values = read();
				values[key] = value;
				write(values);
			}
		}

		public void Remove(string key)
		{
			lock (TypeLock)
			{
				var values = read();
				// Remove returns false for an absent key, and then the file is not written.
				if (values.Remove(key))
				{
					write(values);
				}
			}
		}

		public void ClearCache(string reason)
		{
			lock (TypeLock)
			{
				LogCentral.Current.Info("Clearing the system cache. Reason: {0}.", reason);
				write(new Dictionary<string, string>());
			}
		}

		private Dictionary<string, string> read()
		{
			var path = filePath;
			if (!File.Exists(path))
			{
				return new Dictionary<string, string>();
			}
			// An item without a value attribute gives a null value for its key.
			return XDocument.Load(path).Root.Elements(@"item").ToDictionary(e => (string)e.Attribute(@"key"), e => (string)e.Attribute(@"value"));
		}

		private void write(Dictionary<string, string> values)
		{
			// A null value gets no value attribute, which read turns back into null.
			new XDocument(new XElement(@"systemCache",
				values.Select(p => new XElement(@"item", new XAttribute(@"key", p.Key), p.Value == null ? null : new XAttribute(@"value", p.Value))))).Save(filePath);
		}
	}
}
