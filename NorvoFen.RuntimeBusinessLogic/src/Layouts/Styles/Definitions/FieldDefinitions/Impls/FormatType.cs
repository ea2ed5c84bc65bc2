namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	/// <summary>How <see cref="Base.WebStyleFieldDefinitionBase.FormatString"/> writes a value.</summary>
	public enum FormatType
	{
		Text,
		DateTime
	}
}
