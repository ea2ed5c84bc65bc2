namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.FlexboxAlign
{
	/// <summary>A flexbox alignment field: "flex-start", "center", "flex-end", "stretch" or empty for none.</summary>
	public class FlexboxAlignSelectModel
	{
		public string Alignment { get; set; }
	}
}
