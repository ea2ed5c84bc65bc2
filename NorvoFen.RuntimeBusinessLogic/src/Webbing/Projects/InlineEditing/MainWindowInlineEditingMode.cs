namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.InlineEditing
{
	/// <summary>
	/// How the main window shows a page: the normal preview, or the content as wireframes with the
	/// preview hidden. The main form's buttons name the first pair, the toggle the second.
	/// </summary>
	public enum MainWindowInlineEditingMode
	{
		Normal = 0,
		PreviewVisible = Normal,
		Wireframes = 1,
		PreviewHidden = Wireframes
	}
}
