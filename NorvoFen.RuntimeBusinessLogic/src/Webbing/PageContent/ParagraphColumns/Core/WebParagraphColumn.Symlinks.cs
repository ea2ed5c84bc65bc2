namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core
{
	public partial class WebParagraphColumn
	{
		/// <summary>The column this one shows; 0 when it is no symlink.</summary>
		public int TargetParagraphColumnID => SymlinkTargetID;
	}
}
