namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient.Parsing;

	public static class CssGradientModelExtensions
	{
		/// <summary>The angle and colour stops of the field's gradient.</summary>
		public static ParsedCssGradientModel GetStopMarks(this CssGradientModel model)
		{
			return ParsedCssGradientStopMarkController.ParseStopMarks(model?.Gradient);
		}
	}
}
