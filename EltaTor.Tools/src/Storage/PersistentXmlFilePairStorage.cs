/*
 * Backs the in-memory pair store with an XML file. The constructor loads the file into the shared
 * Values dictionary, changes only mark the store dirty under SyncRoot, and Flush writes the whole
 * dictionary back when something changed. A ProcessExit handler flushes once more. Each value is
 * saved with its name, a type tag from typeName and invariant-culture text from toText, and
 * fromText parses the tag back on load.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace EltaTor.Tools.Storage
{
	/// <summary>
	/// Keeps the pairs in an XML file. Changes stay in memory until <see cref="Flush"/>
	/// writes them (at the latest when the process exits).
	/// Strings, booleans, numbers, dates and GUIDs come back with their type; any other
	/// value comes back as its string.
	/// </summary>
	public class PersistentXmlFilePairStorage : PersistentInMemoryPairStorage
	{
		private readonly string _filePath;
		/// <summary>
		/// Set by each change to Values and cleared after a load or a successful write. Flush does
		/// nothing while it is false.
		/// </summary>
		private bool _isDirty;

		public PersistentXmlFilePairStorage(string filePath)
		{
			_filePath = filePath;
			RefreshFromFile();
			AppDomain.CurrentDomain.ProcessExit += (sender, args) =>
			{
				try
				{
					Flush();
				}
				catch (PersistentPairStorageException)
				{
					// Nothing left to report to at exit.
				}
			};
		}

		public override void PersistValue(string name, object value)
		{
			lock (SyncRoot)
			{
				base.PersistValue(name, value);
				_isDirty = true;
			}
		}

		public override void DeleteValue(string name)
		{
			lock (SyncRoot)
			{
				// Removing a name that is not stored leaves the store clean, so no file write
				// follows.
				if (Values.ContainsKey(name))
				{
					base.DeleteValue(name);
					_isDirty = true;
				}
			}
		}

		/// <summary>
		/// Drops the values in memory and reads them again from the file
		/// (e.g. after another process changed it).
		/// </summary>
		public void RefreshFromFile()
		{
			lock (SyncRoot)
			{
				Values.Clear();
				_isDirty = false;
				// A missing file gives an empty store, not an error.
				if (!File.Exists(_filePath)) return;

				try
				{
					var doc = XDocument.Load(_filePath);
					foreach (var element in doc.Root.Elements("value"))
					{
						// A later element whose name matches an earlier one, ignoring case,
						// overwrites it.
						Values[(string)element.Attribute("name")] =
							fromText((string)element.Attribute("type"), element.Value);
					}
				}
				catch (Exception x) when (x is IOException || x is UnauthorizedAccessException || x is System.Xml.XmlException || x is FormatException)
				{
					throw new PersistentPairStorageException($"Cannot read the persistent storage file '{_filePath}'.", x);
				}
			}
		}

		public override void Flush()
		{
			lock (SyncRoot)
			{
				if (!_isDirty) return;

				var root = new XElement("values");
				foreach (var pair in Values)
				{
					// Null values are not written, so after a reload that name is absent and reads
					// give the default.
					if (pair.Value == null) continue;
					root.Add(new XElement("value",
						new XAttribute("name", pair.Key),
						new XAttribute("type", typeName(pair.Value)),
						toText(pair.Value)));
				}

				try
				{
					var folder = Path.GetDirectoryName(Path.GetFullPath(_filePath));
					Directory.CreateDirectory(folder);
					// The new content is saved in full to a .tmp file before the old file is
					// deleted and replaced by it.
					var tempPath = _filePath + ".tmp";
					new XDocument(root).Save(tempPath);
					if (File.Exists(_filePath)) File.Delete(_filePath);
					File.Move(tempPath, _filePath);
					// Stays dirty when writing fails, so the next Flush tries again.
					_isDirty = false;
				}
				catch (Exception x) when (x is IOException || x is UnauthorizedAccessException)
				{
					throw new PersistentPairStorageException($"Cannot write the persistent storage file '{_filePath}'.", x);
				}
			}
		}

		private static string typeName(object value)
		{
			switch (value)
			{
				case bool _: return "bool";
				case int _: return "int";
				case long _: return "long";
				case double _: return "double";
				// A float is tagged and written as a double, so it comes back as a double.
				case float _: return "double";
				case decimal _: return "decimal";
				case DateTime _: return "datetime";
				case Guid _: return "guid";
				default: return "string";
			}
		}

		private static string toText(object value)
		{
			switch (value)
			{
				// The round-trip format "o" keeps the DateTime's Kind, which fromText restores
				// with RoundtripKind.
				case DateTime d: return d.ToString("o", CultureInfo.InvariantCulture);
				case float f: return ((double)f).ToString("R", CultureInfo.InvariantCulture);
				case double d: return d.ToString("R", CultureInfo.InvariantCulture);
				default: return Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		private static object fromText(string type, string text)
		{
			var c = CultureInfo.InvariantCulture;
			switch (type)
			{
				case "bool": return bool.Parse(text);
				case "int": return int.Parse(text, c);
				case "long": return long.Parse(text, c);
				case "double": return double.Parse(text, c);
				case "decimal": return decimal.Parse(text, c);
				case "datetime": return DateTime.Parse(text, c, DateTimeStyles.RoundtripKind);
				case "guid": return Guid.Parse(text);
				default: return text;
			}
		}
	}
}
