namespace NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring
{
	using System.Text.RegularExpressions;

	/// <summary>What the preview's pages carry beyond the website: the elements of the editing on the page.</summary>
	public static class PreviewManager
	{
		// The menus and markers of the editing on the page ("zpie-..." and "inline-editing-..." classes), without nested elements of the same tag.
		private static readonly Regex InlineEditingElementRegex = new Regex(
			@"<(?<tag>div|span|a)\b[^>]*\bclass\s*=\s*[""'][^""']*\b(?:zpie-|inline-editing-)[^""']*[""'][^>]*>(?:(?!<\k<tag>\b).)*?</\k<tag>\s*>",
			RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.Compiled);

		private static readonly Regex InlineEditingClassRegex = new Regex(
			@"\s*\b(?:zpie-|inline-editing-)[\w-]*", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		/// <summary>
		/// The page without the elements of the editing on the page; with <paramref name="keepElements"/>
		/// the elements stay and only lose their editing classes.
		/// </summary>
		public static string RemoveInlineEditingPlaceholders(string html, bool keepElements)
		{
			if (string.IsNullOrEmpty(html)) return html;

			if (!keepElements)
			{
				string before;
				do
				{
					before = html;
					html = InlineEditingElementRegex.Replace(html, string.Empty);
				}
				while (html != before);
				return html;
			}

			return Regex.Replace(html, @"\bclass\s*=\s*([""'])(?<value>[^""']*)\1",
				m => @"class=" + m.Groups[1].Value + InlineEditingClassRegex.Replace(m.Groups[@"value"].Value, string.Empty).Trim() + m.Groups[1].Value,
				RegexOptions.IgnoreCase);
		}
	}
}
