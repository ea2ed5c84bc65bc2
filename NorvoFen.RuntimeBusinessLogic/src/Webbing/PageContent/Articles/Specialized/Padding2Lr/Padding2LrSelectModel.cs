namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding2Lr
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;

	/// <summary>The left and right sides of a CSS padding field, each a CSS length such as "10px" (empty for none).</summary>
	public class Padding2LrSelectModel
	{
		public string PaddingLeft { get; set; }

		public string PaddingRight { get; set; }

		/// <summary>The field's value: "left right" as two lengths; empty when no side is set.</summary>
		public string MakeSingle()
		{
			return Padding4SelectHelper.Join(PaddingLeft, PaddingRight);
		}
	}
}
