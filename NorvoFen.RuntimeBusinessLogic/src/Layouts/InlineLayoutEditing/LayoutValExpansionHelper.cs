namespace NorvoFen.RuntimeBusinessLogic.Layouts.InlineLayoutEditing
{
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;

	/// <summary>
	/// The value macros of the layout's texts, <c>&lt;$= variant.value("id") $&gt;</c> (as the
	/// renderer writes them): the value of the layout item of that ID in the variant, else its default.
	/// </summary>
	public static class LayoutValExpansionHelper
	{
		private static readonly Regex ValMacroRegex = new Regex(
			@"<\$=\s*variant\.value\(\s*(?:""(?<id>[^""]*)""|'(?<id>[^']*)')\s*\)\s*\$>",
			RegexOptions.IgnoreCase | RegexOptions.Compiled);

		public static bool DoesContainValMacros(string text)
		{
			return !string.IsNullOrEmpty(text) && ValMacroRegex.IsMatch(text);
		}

		/// <summary>The text with each value macro replaced by the value of the layout and variant the controller reads.</summary>
		public static string ExandValMacros(ScopedTemplateContentReadController readController, string text)
		{
			if (string.IsNullOrEmpty(text)) return text;

			var context = readController.Context;
			return ExpandValMacros(context.Layout, context.Variant, text);
		}

		/// <summary>The text with each value macro replaced by the value of the layout and variant.</summary>
		public static string ExpandValMacros(Core.Layout layout, Variants.LayoutVariant variant, string text)
		{
			if (string.IsNullOrEmpty(text)) return text;

			return ValMacroRegex.Replace(text, m => RenderEngine.getVariantValue(layout, variant?.Values, m.Groups[@"id"].Value));
		}
	}
}
