namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;

	/// <summary>
	/// Free named values of a project (what dialogs remember per project), kept in the project's
	/// database. A value is written at once.
	/// </summary>
	public sealed class WebProjectSettingsDynamic
	{
		private const string Prefix = @"Dynamic.";

		private readonly WebProject _project;

		internal WebProjectSettingsDynamic(WebProject project)
		{
			_project = project;
		}

		/// <summary>The value as text; null when not set. Setting null removes it.</summary>
		public object this[string name]
		{
			get => RetrieveValue(name);
			set => PersistValue(name, value);
		}

		public string RetrieveValue(string name)
		{
			return _project.ReadSetting(Prefix + name);
		}

		public void PersistValue(string name, object value)
		{
			_project.WriteSetting(Prefix + name, toText(value));
		}

		/// <summary>Every value by its name.</summary>
		public Dictionary<string, string> GetAll()
		{
			var result = new Dictionary<string, string>();
			foreach (var pair in _project.ReadSettings(Prefix))
			{
				result[pair.Key.Substring(Prefix.Length)] = pair.Value;
			}

			return result;
		}

		/// <summary>Values are written at once; nothing is left to write.</summary>
		public void Flush()
		{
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
}
