namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4
{
	/// <summary>The four sides of a CSS padding field, each a CSS length such as "10px" (empty for none).</summary>
	public class Padding4SelectModel
	{
		public string PaddingTop { get; set; }

		public string PaddingRight { get; set; }

		public string PaddingBottom { get; set; }

		public string PaddingLeft { get; set; }

		/// <summary>The field's value: the CSS shorthand "top right bottom left"; empty when no side is set.</summary>
		public string MakeSingle()
		{
			return Padding4SelectHelper.Join(PaddingTop, PaddingRight, PaddingBottom, PaddingLeft);
		}
	}
}
