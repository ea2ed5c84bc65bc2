namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding2Lr
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;

	/// <summary>Keeps a left and right padding field in the article's values as its two lengths ("10px 0").</summary>
	public static class Padding2LrSelectController
	{
		/// <summary>The field's sides; both empty when the field has no value; null without values.</summary>
		public static Padding2LrSelectModel GetModel(IDictionary<string, object> values, string fieldName)
		{
			if (values == null)
			{
				return null;
			}

			return Padding2LrSelectHelper.ParseSingle(SpecializedValueHelper.GetText(values, fieldName)) ?? new Padding2LrSelectModel();
		}

		public static void PutModel(IDictionary<string, object> values, string fieldName, Padding2LrSelectModel model)
		{
			values[fieldName] = model?.MakeSingle() ?? string.Empty;
		}

		/// <summary>The sides of a new field, from the first default of its field definition.</summary>
		public static Padding2LrSelectModel GetDefaults(IEnumerable<StyleDefault> defaults)
		{
			return Padding2LrSelectHelper.ParseSingle(SpecializedValueHelper.GetDefaultText(defaults)) ?? new Padding2LrSelectModel();
		}
	}
}
