namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlAnnotations
{
	using System.Drawing;
	using System.Globalization;
	using System.Web;

	/// <summary>Makes an HTML annotation a page of its own, in the font and colours of its environment.</summary>
	public static class HtmlAnnotationHelper
	{
		public static string MakeFullHtmlDocument(IHtmlAnnotationEnvironment environment, string html)
		{
			var style = string.Format(CultureInfo.InvariantCulture,
				@"body {{ margin: 0; padding: 0; font-family: '{0}'; font-size: {1}pt; color: {2}; }} a {{ color: {3}; }}",
				HttpUtility.HtmlEncode(environment.FontFace), environment.FontSizeInPt,
				ColorTranslator.ToHtml(environment.TextColor), ColorTranslator.ToHtml(environment.LinkColor));

			return @"<!DOCTYPE html><html><head><meta charset=""utf-8"" /><style>" + style + @"</style></head><body>" + html + @"</body></html>";
		}
	}
}
