namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssBackgroundImage
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public static class CssBackgroundImageHelper
	{
		/// <summary>The non-empty, trimmed parts of a CSS value ("50% 0%" by ' '); none for an empty value.</summary>
		public static IEnumerable<string> Split(string value, char separator)
		{
			return (value ?? string.Empty)
				.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries)
				.Select(p => p.Trim())
				.Where(p => p.Length > 0);
		}
	}
}
