namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base
{
	using System.Collections.Generic;

	public static class WebStyleFieldDefinitionBaseExtensions
	{
		/// <summary>
		/// The field definitions and, after each, the ones inside it (those of a style group), at
		/// every depth; empty for null.
		/// </summary>
		public static WebStyleFieldDefinitionBase[] GetAllFlat(this IEnumerable<WebStyleFieldDefinitionBase> fieldDefinitions)
		{
			var result = new List<WebStyleFieldDefinitionBase>();
			addFlat(fieldDefinitions, result);
			return result.ToArray();
		}

		private static void addFlat(IEnumerable<WebStyleFieldDefinitionBase> fieldDefinitions, List<WebStyleFieldDefinitionBase> result)
		{
			if (fieldDefinitions == null)
			{
				return;
			}

			foreach (var fieldDefinition in fieldDefinitions)
			{
				if (fieldDefinition == null)
				{
					continue;
				}

				result.Add(fieldDefinition);
				addFlat(fieldDefinition.Children, result);
			}
		}
	}
}
