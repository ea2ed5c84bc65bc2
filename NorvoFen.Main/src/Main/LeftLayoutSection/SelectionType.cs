namespace NorvoFen.Main.Main.LeftLayoutSection
{
	/// <summary>
	/// The kind of the innermost element selected in the preview (InlineEditingSelectionInformationHelper
	/// checks article, column, paragraph, container in that order).
	/// </summary>
	public enum SelectionType
	{
		None,
		Container,
		Paragraph,
		Column,
		Article
	}
}
