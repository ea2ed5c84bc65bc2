namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core
{
	using System;

	/// <summary>The edges of the editor dialog that a field's input keeps its distance to when the dialog is resized.</summary>
	[Flags]
	public enum FieldLayoutAnchorStyles
	{
		None = 0,
		Top = 1,
		Bottom = 2,
		Left = 4,
		Right = 8
	}
}
