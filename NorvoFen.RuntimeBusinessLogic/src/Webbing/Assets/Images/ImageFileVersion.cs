namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	// The versions (sizes, working copies) of an image asset that the callers ask for, under the
	// names of the program's generations. A project keeps two files per image asset: the working copy
	// that edits write, which every version reads, and the untouched original, which the original
	// versions (Original, OriginalImage, Source and ImageFileVersion3's Original, assetOriginal) read.

	public enum ImageFileVersion
	{
		Unknown,
		Original,
		Origin,
		OriginalImage,
		Source,
		Best,
		Full,
		FullSize,
		WorkingAreaFullRes,
		WorkingCopy,
		UncroppedResizedImage,
		Version1,
		FileVersion2,
		Preview1,
		Small,
		Thumbnail
	}

	public enum ImageFileVersion1
	{
		ImageFile,
		Content,
		WorkingCopyClean,
		Usage,
		Resolution3,
		InitialPreGenerated,
		Preview,
		PreviewImage,
		Scaled200x200,
		CroppedThumbnail
	}

	public enum ImageFileVersion3
	{
		Original,
		assetOriginal,
		ContentCopyCleanedFromMeta,
		WorkingCopyCleanedFromMeta,
		Preview
	}

	/// <summary>How an image asset is compressed when it is written out.</summary>
	public enum ImageCompressionType
	{
		Default
	}
}
