/*
 * Builds a one-line label for an article. The label holds the style's display name, the template
 * name only when it adds information, and the article ID.
 */
using System;
using ZetaLongPaths;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.Main.RightAreaSection.Combined
{
	internal static class InfoTextHelper
	{
		internal static string MakeInfoText(WebArticle article)
		{
			var styleUIName = getStyleUIName(article);
			var templateName = article.ItemTemplateName;

			// The template is left out when it equals the style name ignoring case, or is blank or
			// "standard". For example, style "Text", template "Wide" and ID 42 give "Text, Wide —
			// 42".
			var text = (styleUIName.EqualsNoCase(templateName) || isStandard(templateName)) ? styleUIName : styleUIName + ", " + templateName;
			text += " — " + article.ID;
			return text;
		}

		private static bool isStandard(string text)
			=> string.IsNullOrWhiteSpace(text) || text.Trim().EqualsNoCase("standard");

		private static string getStyleUIName(WebArticle item)
		{
			// When the manager finds no style by that name, the raw style name is used instead.
			var styleName = item.WebProject.StyleManager.GetArticleStyleByName(item.StyleName);

			if (styleName != null)
			{
				return styleName.UINameIntelligent;
			}
			else
			{
				return item.StyleName;
			}
		}
	}
}
