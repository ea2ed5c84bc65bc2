namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;

	/// <summary>What an editor dialog needs of a style: its fields and the dialog's size.</summary>
	public interface IArticleStyleLike
	{
		WebStyleFieldDefinitionBase[] FieldDefinitions { get; }

		bool UseDialogWidth { get; }

		bool UseDialogHeight { get; }

		int DialogWidthValue { get; }

		int DialogHeightValue { get; }

		DialogSizeType DialogWidthType { get; }

		DialogSizeType DialogHeightType { get; }

		bool UserCanResizeDialog { get; }

		string LoadedFromJsonFolderPath { get; }

		/// <summary>The name of the widget (the style) the fields belong to; null when they belong to none.</summary>
		string WidgetName { get; }
	}
}
