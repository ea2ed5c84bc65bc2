namespace NorvoFen.RuntimeBase.App.AdditionalClientSettings
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml;
	using System.Xml.Linq;
	using ZetaLongPaths;

	/// <summary>
	/// Settings that the maker's server hands out to the program (fetched in the background).
	/// They are kept in "additional-client-settings.xml" in the misc settings folder, in the form
	/// of an appSettings section: <c>&lt;settings&gt;&lt;add key="..." value="..." /&gt;&lt;/settings&gt;</c>.
	/// A stored setting takes the place of the setting of the same name.
	/// </summary>
	public sealed class AdditionalClientSettingsController
	{
		private const string FileName = "additional-client-settings.xml";

		private readonly IAdditionalClientSettingsEnvironment _environment;
		private Dictionary<string, string> _values;

		public AdditionalClientSettingsController(IAdditionalClientSettingsEnvironment environment)
		{
			_environment = environment;
		}

		private string FilePath => ZlpPathHelper.Combine(_environment.MiscSettingsFolderPath.FullName, FileName);

		/// <summary>
		/// Replaces the stored settings file with the given content.
		/// </summary>
		public void StoreNewFile(string fileContent)
		{
			lock (this)
			{
				Directory.CreateDirectory(_environment.MiscSettingsFolderPath.FullName);
				File.WriteAllText(FilePath, fileContent ?? string.Empty);
				_values = null;
			}
		}

		public bool GetValue(string key, out string value)
		{
			lock (this)
			{
				if (_values == null) _values = read();
			}

			value = null;
			return key != null && _values.TryGetValue(key, out value);
		}

		private Dictionary<string, string> read()
		{
			var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			var path = FilePath;
			if (!File.Exists(path)) return result;

			try
			{
				foreach (var element in XDocument.Load(path).Descendants("add"))
				{
					var key = (string)element.Attribute("key");
					if (!string.IsNullOrEmpty(key)) result[key] = (string)element.Attribute("value");
				}
			}
			catch (XmlException)
			{
				// A damaged file counts as no additional settings; the next fetch replaces it.
			}
			return result;
		}
	}
}
