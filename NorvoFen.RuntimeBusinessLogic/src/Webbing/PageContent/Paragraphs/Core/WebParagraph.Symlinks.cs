namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core
{
	public partial class WebParagraph
	{
		/// <summary>The paragraph this one shows; 0 when it is no symlink.</summary>
		public int TargetParagraphID => SymlinkTargetID;
	}
}
