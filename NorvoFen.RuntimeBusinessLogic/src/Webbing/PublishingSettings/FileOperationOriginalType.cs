namespace NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings
{
	/// <summary>What a file operation of building or publishing stems from (an asset, a template ...).</summary>
	public enum FileOperationOriginalType
	{
		NotSpecified,
		General,
		ImageAsset,
		FileAsset,
		ImageCollectionAsset,
		FileCollectionAsset,
		SingleFileAsset,
		MainPageTemplate,
		Uploading_GeneralFile
	}
}
