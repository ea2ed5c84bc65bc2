namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlEditorToolbarButtons;

	public partial class WebStyleFieldDefinitionHtmlWysiwygEditor
	{
		/// <summary>The buttons the style adds to the editor's toolbars.</summary>
		public EditorToolBarButton[] ToolBarButtons { get; set; }

		/// <summary>The <see cref="ToolBarButtons"/> with their pictures looked up in the style's folder.</summary>
		[JsonIgnore]
		public PreparedEditorToolBarButton[] PreparedToolBarButtons =>
			(ToolBarButtons ?? new EditorToolBarButton[0])
			.Select(b => new PreparedEditorToolBarButton(b, Style?.LoadedFromJsonFolderPath)).ToArray();
	}
}
