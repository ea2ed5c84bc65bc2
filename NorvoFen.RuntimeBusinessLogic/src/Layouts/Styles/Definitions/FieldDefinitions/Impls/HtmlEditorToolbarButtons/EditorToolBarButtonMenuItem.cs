namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlEditorToolbarButtons
{
	/// <summary>An entry of a drop-down <see cref="EditorToolBarButton"/>: a click inserts <see cref="Html"/>.</summary>
	public class EditorToolBarButtonMenuItem
	{
		public string Caption { get; set; }

		/// <summary>The picture of the entry, a file beside the style's widget.json.</summary>
		public string IconFileName { get; set; }

		public string Html { get; set; }

		public bool BeginGroup { get; set; }
	}
}
