namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using NorvoFen.CommonInterfaces;

	/// <summary>
	/// Free named values of a project (what dialogs remember per project), kept in the project's
	/// database. <see cref="PersistValue"/> writes a value at once; a value set through the indexer
	/// is written by <see cref="Persist"/> (or <see cref="Flush"/>); <see cref="Reload"/> forgets
	/// what is not written.
	/// </summary>
	public sealed class WebProjectSettingsDynamic : EltaTor.Tools.Storage.IPersistentPairStorage
	{
		private readonly string _prefix;

		private readonly WebProject _project;
		private readonly Dictionary<string, string> _unwritten = new Dictionary<string, string>();

		internal WebProjectSettingsDynamic(WebProject project)
			: this(project, @"Dynamic.")
		{
		}

		/// <summary>Values kept under their own prefix (those of one user: <see cref="WebProject.SettingsDynamicUser"/>).</summary>
		internal WebProjectSettingsDynamic(WebProject project, string prefix)
		{
			_project = project;
			_prefix = prefix;
		}

		/// <summary>The value as text; null when not set. Setting null removes it.</summary>
		public object this[string name]
		{
			get => RetrieveValue(name);
			set
			{
				lock (_unwritten)
				{
					_unwritten[name] = toText(value);
				}
			}
		}

		public string RetrieveValue(string name)
		{
			lock (_unwritten)
			{
				if (_unwritten.TryGetValue(name, out var value))
				{
					return value;
				}
			}

			return _project.ReadSetting(_prefix + name);
		}

		object EltaTor.Tools.Storage.IPersistentPairStorage.RetrieveValue(string name)
		{
			return RetrieveValue(name);
		}

		/// <summary>The value as text; <paramref name="defaultValue"/> when not set.</summary>
		public object RetrieveValue(string name, object defaultValue)
		{
			return RetrieveValue(name) ?? defaultValue;
		}

		/// <summary>Removes the value at once.</summary>
		public void DeleteValue(string name)
		{
			PersistValue(name, null);
		}

		public void PersistValue(string name, object value)
		{
			lock (_unwritten)
			{
				_unwritten.Remove(name);
			}

			_project.WriteSetting(_prefix + name, toText(value));
		}

		/// <summary>Writes a value of any type (an array, a list ...) at once, as JSON.</summary>
		public void SerializeValue(string name, object value)
		{
			PersistValue(name, value == null ? null : Newtonsoft.Json.JsonConvert.SerializeObject(value));
		}

		/// <summary>Every value by its name.</summary>
		public Dictionary<string, string> GetAll()
		{
			var result = new Dictionary<string, string>();
			foreach (var pair in _project.ReadSettings(_prefix))
			{
				result[pair.Key.Substring(_prefix.Length)] = pair.Value;
			}

			lock (_unwritten)
			{
				foreach (var pair in _unwritten)
				{
					if (pair.Value == null)
					{
						result.Remove(pair.Key);
					}
					else
					{
						result[pair.Key] = pair.Value;
					}
				}
			}

			return result;
		}

		/// <summary>Writes the values set through the indexer.</summary>
		public void Persist()
		{
			KeyValuePair<string, string>[] unwritten;
			lock (_unwritten)
			{
				unwritten = new List<KeyValuePair<string, string>>(_unwritten).ToArray();
				_unwritten.Clear();
			}

			foreach (var pair in unwritten)
			{
				_project.WriteSetting(_prefix + pair.Key, pair.Value);
			}
		}

		public void Flush()
		{
			Persist();
		}

		/// <summary>Forgets the values not written yet, so that the stored ones are read again.</summary>
		public void Reload()
		{
			lock (_unwritten)
			{
				_unwritten.Clear();
			}
		}

		private static string toText(object value)
		{
			switch (value)
			{
				case null:
					return null;
				case DateTime date:
					return date.ToString(@"o", CultureInfo.InvariantCulture);
				default:
					return Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}
	}

	public static class WebProjectSettingsDynamicExtensions
	{
		/// <summary>The values (e.g. of <see cref="WebProjectSettingsDynamic.GetAll"/>) as a <see cref="StringStringDictionary"/>.</summary>
		public static StringStringDictionary ToStringStringDictionary(this IDictionary<string, string> values)
		{
			var result = new StringStringDictionary();
			foreach (var pair in values)
			{
				result[pair.Key] = pair.Value;
			}

			return result;
		}
	}
}
