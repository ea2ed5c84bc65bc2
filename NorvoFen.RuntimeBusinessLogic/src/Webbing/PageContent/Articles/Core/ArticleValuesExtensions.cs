namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using System;
	using System.Globalization;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions;

	/// <summary>Reading the field values of an article (<see cref="WebArticle.Values"/>).</summary>
	public static class ArticleValuesExtensions
	{
		/// <summary>The value of a field; null when the article has none.</summary>
		public static object GetValue(this StringObjectDictionary values, string name)
		{
			return values != null && values.TryGetValue(name, out var value) ? value : null;
		}

		/// <summary>The text of a field; null when the article has none.</summary>
		public static string GetValueOrDefault(this StringObjectDictionary values, string name)
		{
			var value = GetValue(values, name);
			return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>The text of a field; when the article has none (or an empty one), the style's default of that name.</summary>
		public static string GetValueOrDefault(this StringObjectDictionary values, string name, WebArticleStyle style)
		{
			var value = GetValueOrDefault(values, name);
			return string.IsNullOrEmpty(value) ? StyleDefaultHelper.GetDefault(style, name) : value;
		}
	}
}
