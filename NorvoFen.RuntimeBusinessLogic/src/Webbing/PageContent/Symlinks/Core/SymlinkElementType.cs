namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks.Core
{
	/// <summary>The kinds of elements that can show another element (<see cref="ISymlinkableEntity"/>); kept in [Symlink].[ElementType].</summary>
	public enum SymlinkElementType
	{
		Container = 1,
		Paragraph = 2,
		ParagraphColumn = 3,
		Article = 4
	}
}
