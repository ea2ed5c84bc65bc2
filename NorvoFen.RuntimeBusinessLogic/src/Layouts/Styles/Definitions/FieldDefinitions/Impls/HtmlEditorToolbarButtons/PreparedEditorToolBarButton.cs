namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlEditorToolbarButtons
{
	using System.Linq;
	using ZetaLongPaths;

	/// <summary>A toolbar button of a style with the paths of its pictures found in the style's folder.</summary>
	public class PreparedEditorToolBarButton
	{
		public PreparedEditorToolBarButton(EditorToolBarButton button, string styleFolderPath)
		{
			Button = button;
			IconFilePath = PreparedEditorToolBarButtonMenuItem.GetIconFile(button.IconFileName, styleFolderPath);
			MenuItems = (button.MenuItems ?? new EditorToolBarButtonMenuItem[0])
				.Select(i => new PreparedEditorToolBarButtonMenuItem(i, styleFolderPath)).ToArray();
		}

		public EditorToolBarButton Button { get; }

		/// <summary>Null when the button has no picture.</summary>
		public ZlpFileInfo IconFilePath { get; }

		public PreparedEditorToolBarButtonMenuItem[] MenuItems { get; }
	}
}
