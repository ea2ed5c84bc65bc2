namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base
{
	using System.Collections.Generic;
	using Newtonsoft.Json.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

	/// <summary>Reads field definitions kept in a style's JSON beyond its own fields (its "ExtendedJson").</summary>
	public static class FieldDefinitionLoader
	{
		/// <summary>
		/// The fields of a JSON array (one field object each, or a single field object), each read as
		/// the class of its FieldType and belonging to <paramref name="style"/>; empty for none.
		/// </summary>
		public static IEnumerable<WebStyleFieldDefinitionBase> LoadFields(JToken fields, IArticleStyleLike style)
		{
			var result = new List<WebStyleFieldDefinitionBase>();
			if (fields == null || fields.Type == JTokenType.Null)
			{
				return result;
			}

			var items = fields is JArray array ? (IEnumerable<JToken>)array : new[] { fields };
			foreach (var item in items)
			{
				var field = item.ToObject<WebStyleFieldDefinitionBase>();
				if (field != null)
				{
					result.Add(field);
				}
			}

			foreach (var field in result.GetAllFlat())
			{
				field.Style = style;
			}

			return result;
		}
	}
}
