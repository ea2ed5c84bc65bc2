namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding2Tb
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;

	/// <summary>The top and bottom sides of a CSS padding field, each a CSS length such as "10px" (empty for none).</summary>
	public class Padding2TbSelectModel
	{
		public string PaddingTop { get; set; }

		public string PaddingBottom { get; set; }

		/// <summary>The field's value: "top bottom" as two lengths; empty when no side is set.</summary>
		public string MakeSingle()
		{
			return Padding4SelectHelper.Join(PaddingTop, PaddingBottom);
		}
	}
}
