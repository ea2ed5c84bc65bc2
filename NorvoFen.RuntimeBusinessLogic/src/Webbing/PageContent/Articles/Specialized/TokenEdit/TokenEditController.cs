namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TokenEdit
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Keeps a token field in the article's values as its tokens separated by commas.</summary>
	public static class TokenEditController
	{
		private const char Separator = ',';

		/// <summary>The field's tokens; null tokens when the field has no value.</summary>
		public static TokenEditModel GetModel(IDictionary<string, object> values, string fieldName)
		{
			var text = SpecializedValueHelper.GetText(values, fieldName);
			return new TokenEditModel { Tokens = string.IsNullOrEmpty(text) ? null : split(text) };
		}

		public static void PutModel(IDictionary<string, object> values, string fieldName, TokenEditModel model)
		{
			values[fieldName] = model?.Tokens == null
				? string.Empty
				: string.Join(Separator.ToString(), model.Tokens.Select(t => t?.Trim()).Where(t => !string.IsNullOrEmpty(t)));
		}

		/// <summary>Every token that a token field of an article of the project holds, each once (without case), sorted.</summary>
		public static List<string> GetAllDistinctTokens(WebProject webProject)
		{
			var tokens = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (var article in webProject.ArticleManager.GetAllArticles())
			{
				var style = article.GetStyle();
				if (style == null)
				{
					continue;
				}

				foreach (var field in style.FieldDefinitions.Where(f => f.FieldType == StyleFieldType.TokenEdit))
				{
					var model = GetModel(article.Values, field.Name);
					if (model.Tokens != null)
					{
						tokens.UnionWith(model.Tokens);
					}
				}
			}

			return tokens.ToList();
		}

		private static string[] split(string text)
		{
			return text.Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries)
				.Select(t => t.Trim())
				.Where(t => t.Length > 0)
				.ToArray();
		}
	}
}
