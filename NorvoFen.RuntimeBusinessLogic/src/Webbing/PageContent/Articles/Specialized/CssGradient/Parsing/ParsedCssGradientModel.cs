namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient.Parsing
{
	using System.Drawing;

	/// <summary>A linear CSS gradient as its angle (degrees) and its colour stops.</summary>
	public class ParsedCssGradientModel
	{
		public double Angle { get; set; }

		public ParsedCssGradientStopMarkModel[] StopMarks { get; set; } = new ParsedCssGradientStopMarkModel[0];
	}

	/// <summary>A colour stop of a gradient: its colour and position (0 to 100 %).</summary>
	public class ParsedCssGradientStopMarkModel
	{
		public Color Color { get; set; }

		public float PercentagePosition { get; set; }
	}
}
