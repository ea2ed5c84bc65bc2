/*
 * Read from widget.json by name, so renamed members break files.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlEditorToolbarButtons
{
	public enum EditorToolBarButtonType
	{
		Normal,
		DropDown
	}
}
