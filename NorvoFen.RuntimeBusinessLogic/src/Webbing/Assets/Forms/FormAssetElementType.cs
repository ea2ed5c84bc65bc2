namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Forms
{
	/// <summary>The kind of an element of a form; kept in [FormAssetElement].[ElementType].</summary>
	public enum FormAssetElementType
	{
		Text,
		List,
		RadioButton,
		CheckBox,
		Hidden,
		Description,
		Separator,
		FileUpload
	}
}
