namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient
{
	/// <summary>A CSS gradient field: the gradient ("linear-gradient(...)") and the CSS background properties beside it.</summary>
	public class CssGradientModel
	{
		public string Gradient { get; set; }

		public string Color { get; set; }

		/// <summary>"repeat", "repeat-x", "repeat-y" or "no-repeat".</summary>
		public string Repeat { get; set; }

		/// <summary>"x y", e.g. "100% 100%".</summary>
		public string Size { get; set; }
	}
}
