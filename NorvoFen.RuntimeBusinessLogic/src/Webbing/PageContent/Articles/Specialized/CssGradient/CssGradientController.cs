namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage;

	/// <summary>Keeps a CSS gradient field in the article's values, as JSON.</summary>
	public static class CssGradientController
	{
		/// <summary>The field's gradient; an empty one when the field (or the values) has none.</summary>
		public static CssGradientModel GetModel(IDictionary<string, object> values, string fieldName)
		{
			return CssBackgroundImageSelectController.Read<CssGradientModel>(SpecializedValueHelper.GetText(values, fieldName));
		}

		public static void PutModel(IDictionary<string, object> values, string fieldName, CssGradientModel model)
		{
			values[fieldName] = model == null ? string.Empty : Newtonsoft.Json.JsonConvert.SerializeObject(model);
		}

		/// <summary>The gradient of a new field, from the first default of its field definition (JSON as stored).</summary>
		public static CssGradientModel GetDefaults(IEnumerable<StyleDefault> defaults)
		{
			return CssBackgroundImageSelectController.Read<CssGradientModel>(SpecializedValueHelper.GetDefaultText(defaults));
		}
	}
}
