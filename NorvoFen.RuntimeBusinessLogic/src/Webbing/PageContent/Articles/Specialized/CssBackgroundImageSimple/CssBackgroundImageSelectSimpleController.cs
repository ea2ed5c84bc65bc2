namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImageSimple
{
	using System;
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Keeps a simple CSS background field in the article's values, as JSON.</summary>
	public static class CssBackgroundImageSelectSimpleController
	{
		/// <summary>The field's background; an empty one when the field (or the values) has none.</summary>
		public static CssBackgroundImageSelectSimpleModel GetModel(IDictionary<string, object> values, string fieldName)
		{
			return CssBackgroundImageSelectController.Read<CssBackgroundImageSelectSimpleModel>(SpecializedValueHelper.GetText(values, fieldName));
		}

		/// <summary>Stores the background; see <see cref="CssBackgroundImageSelectController.PutModel"/>.</summary>
		public static void PutModel(IDictionary<string, object> values, string fieldName, CssBackgroundImageSelectSimpleModel model, Func<string, string> getImageUrl = null)
		{
			values[fieldName] = CssBackgroundImageSelectController.Write(model, getImageUrl);
		}

		/// <summary>
		/// Removes the field's background; with <paramref name="onlyImage"/> only its image. The image
		/// asset itself stays in the project.
		/// </summary>
		public static void DeleteModel(IDictionary<string, object> values, string fieldName, WebProject project, bool onlyImage, string newImageObjectID, bool isNew)
		{
			CssBackgroundImageSelectController.DeleteModel(values, fieldName, project, onlyImage, newImageObjectID);
		}

		public static CssBackgroundImageSelectSimpleModel GetDefaults(IEnumerable<StyleDefault> defaults)
		{
			return CssBackgroundImageSelectController.Read<CssBackgroundImageSelectSimpleModel>(SpecializedValueHelper.GetDefaultText(defaults));
		}
	}
}
