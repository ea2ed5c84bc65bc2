namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4
{
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;

	/// <summary>Keeps a padding field in the article's values as its CSS shorthand ("10px 0 10px 0").</summary>
	public static class Padding4SelectController
	{
		/// <summary>The field's sides; all empty when the field has no value; null without values.</summary>
		public static Padding4SelectModel GetModel(IDictionary<string, object> values, string fieldName)
		{
			if (values == null)
			{
				return null;
			}

			return Padding4SelectHelper.ParseSingle(SpecializedValueHelper.GetText(values, fieldName)) ?? new Padding4SelectModel();
		}

		public static void PutModel(IDictionary<string, object> values, string fieldName, Padding4SelectModel model)
		{
			values[fieldName] = model?.MakeSingle() ?? string.Empty;
		}

		/// <summary>The sides of a new field, from the first default of its field definition.</summary>
		public static Padding4SelectModel GetDefaults(IEnumerable<StyleDefault> defaults)
		{
			return Padding4SelectHelper.ParseSingle(SpecializedValueHelper.GetDefaultText(defaults)) ?? new Padding4SelectModel();
		}
	}
}
