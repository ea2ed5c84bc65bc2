namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage
{
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Keeps a CSS background field in the article's values, as JSON.</summary>
	public static class CssBackgroundImageSelectController
	{
		/// <summary>The field's background; an empty one when the field (or the values) has none.</summary>
		public static CssBackgroundImageSelectModel GetModel(IDictionary<string, object> values, string fieldName)
		{
			return Read<CssBackgroundImageSelectModel>(SpecializedValueHelper.GetText(values, fieldName));
		}

		/// <summary>
		/// Stores the background; with <paramref name="getImageUrl"/> the address of its image (from the
		/// image's object ID string) is stored with it, for the live preview.
		/// </summary>
		public static void PutModel(IDictionary<string, object> values, string fieldName, CssBackgroundImageSelectModel model, Func<string, string> getImageUrl = null)
		{
			values[fieldName] = Write(model, getImageUrl);
		}

		/// <summary>
		/// Removes the field's background. With <paramref name="onlyImage"/> only its image goes and the
		/// other settings stay. The image asset itself stays in the project.
		/// </summary>
		public static void DeleteModel(IDictionary<string, object> values, string fieldName, WebProject project, bool onlyImage = false, string newImageObjectID = null)
		{
			if (!onlyImage)
			{
				values.Remove(fieldName);
				return;
			}

			var model = GetModel(values, fieldName);
			model.ImageObjectID = null;
			model.ImageUrl = null;
			PutModel(values, fieldName, model);
		}

		/// <summary>The background of a new field, from the first default of its field definition (JSON as stored).</summary>
		public static CssBackgroundImageSelectModel GetDefaults(IEnumerable<StyleDefault> defaults)
		{
			return Read<CssBackgroundImageSelectModel>(SpecializedValueHelper.GetDefaultText(defaults));
		}

		internal static T Read<T>(string json) where T : new()
		{
			if (string.IsNullOrWhiteSpace(json))
			{
				return new T();
			}

			try
			{
				return JsonConvert.DeserializeObject<T>(json) ?? new T();
			}
			catch (JsonException)
			{
				return new T();
			}
		}

		internal static string Write(CssBackgroundImageSelectModel model, Func<string, string> getImageUrl)
		{
			if (model == null)
			{
				return string.Empty;
			}

			if (getImageUrl != null)
			{
				model.ImageUrl = string.IsNullOrEmpty(model.ImageObjectID) ? null : getImageUrl(model.ImageObjectID);
			}

			return JsonConvert.SerializeObject(model);
		}
	}
}
