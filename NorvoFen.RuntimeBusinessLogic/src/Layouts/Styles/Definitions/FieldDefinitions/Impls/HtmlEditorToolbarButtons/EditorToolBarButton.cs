namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlEditorToolbarButtons
{
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	/// <summary>
	/// A button that a style adds to the toolbar of its HTML editor field (kept in the style's
	/// widget.json): a click inserts <see cref="Html"/>; a drop-down button offers its menu items.
	/// </summary>
	public class EditorToolBarButton
	{
		public string Caption { get; set; }

		public string TooltipText { get; set; }

		/// <summary>The picture of the button, a file beside the style's widget.json.</summary>
		public string IconFileName { get; set; }

		public string Html { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public EditorToolBarButtonType ButtonType { get; set; }

		/// <summary>The toolbar line the button goes to, counted from 1.</summary>
		public int LineNumber { get; set; } = 1;

		/// <summary>The place in the line, counted from 0.</summary>
		public int ColumnNumber { get; set; }

		public bool BeginGroup { get; set; }

		public EditorToolBarButtonMenuItem[] MenuItems { get; set; }
	}
}
