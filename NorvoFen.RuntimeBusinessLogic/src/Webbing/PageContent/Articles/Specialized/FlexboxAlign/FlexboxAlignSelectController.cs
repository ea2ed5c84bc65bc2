namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.FlexboxAlign
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;

	/// <summary>Keeps a flexbox alignment field in the article's values as its CSS keyword.</summary>
	public static class FlexboxAlignSelectController
	{
		/// <summary>The field's alignment (empty when it has none); null without values.</summary>
		public static FlexboxAlignSelectModel GetModel(IDictionary<string, object> values, string fieldName)
		{
			if (values == null)
			{
				return null;
			}

			return new FlexboxAlignSelectModel { Alignment = (SpecializedValueHelper.GetText(values, fieldName) ?? string.Empty).Trim() };
		}

		public static void PutModel(IDictionary<string, object> values, string fieldName, FlexboxAlignSelectModel model)
		{
			values[fieldName] = model?.Alignment ?? string.Empty;
		}

		/// <summary>The alignment of a new field, from the first default of its field definition.</summary>
		public static FlexboxAlignSelectModel GetDefaults(IEnumerable<StyleDefault> defaults)
		{
			return new FlexboxAlignSelectModel { Alignment = (SpecializedValueHelper.GetDefaultText(defaults) ?? string.Empty).Trim() };
		}
	}
}
