namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding2Tb
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;

	/// <summary>Keeps a top and bottom padding field in the article's values as its two lengths ("10px 0").</summary>
	public static class Padding2TbSelectController
	{
		/// <summary>The field's sides; both empty when the field has no value; null without values.</summary>
		public static Padding2TbSelectModel GetModel(IDictionary<string, object> values, string fieldName)
		{
			if (values == null)
			{
				return null;
			}

			return Padding2TbSelectHelper.ParseSingle(SpecializedValueHelper.GetText(values, fieldName)) ?? new Padding2TbSelectModel();
		}

		public static void PutModel(IDictionary<string, object> values, string fieldName, Padding2TbSelectModel model)
		{
			values[fieldName] = model?.MakeSingle() ?? string.Empty;
		}

		/// <summary>The sides of a new field, from the first default of its field definition.</summary>
		public static Padding2TbSelectModel GetDefaults(IEnumerable<StyleDefault> defaults)
		{
			return Padding2TbSelectHelper.ParseSingle(SpecializedValueHelper.GetDefaultText(defaults)) ?? new Padding2TbSelectModel();
		}
	}
}
