namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	using Newtonsoft.Json.Linq;
	using NorvoFen.CommonInterfaces;

	/// <summary>Reads the free settings a style keeps in its JSON beyond its own values (its "ExtendedJson").</summary>
	public static class StyleSettingsLoader
	{
		/// <summary>
		/// Puts each setting into <paramref name="settings"/> as text: the properties of a JSON object,
		/// or the "name"/"value" pairs of a JSON array. A later setting of the same name wins.
		/// </summary>
		public static void Load(JToken json, StringStringDictionary settings)
		{
			if (json is JObject obj)
			{
				foreach (var property in obj.Properties())
				{
					settings[property.Name] = toText(property.Value);
				}
			}
			else if (json is JArray array)
			{
				foreach (var item in array)
				{
					var name = (item as JObject)?.GetValue(@"name", System.StringComparison.OrdinalIgnoreCase)?.ToString();
					if (!string.IsNullOrEmpty(name))
					{
						settings[name] = toText(((JObject)item).GetValue(@"value", System.StringComparison.OrdinalIgnoreCase));
					}
				}
			}
		}

		private static string toText(JToken value)
		{
			if (value == null || value.Type == JTokenType.Null)
			{
				return null;
			}

			return value is JValue plain ? System.Convert.ToString(plain.Value, System.Globalization.CultureInfo.InvariantCulture) : value.ToString(Newtonsoft.Json.Formatting.None);
		}
	}
}
