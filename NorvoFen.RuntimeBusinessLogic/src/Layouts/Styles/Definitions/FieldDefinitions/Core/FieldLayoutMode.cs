namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core
{
	/// <summary>How the editor places a field's input.</summary>
	public enum FieldLayoutMode
	{
		/// <summary>Stacked below the previous field, beside its label.</summary>
		Standard,

		/// <summary>At the position and size its layout expressions give.</summary>
		Layout
	}
}
