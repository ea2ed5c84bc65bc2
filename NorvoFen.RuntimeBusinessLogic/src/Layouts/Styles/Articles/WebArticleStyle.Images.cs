namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	using NorvoFen.RuntimeBase.Images;
	using ZetaLongPaths;

	public partial class WebArticleStyle
	{
		/// <summary>The picture of the style in the lists of the main window, beside its widget.json.</summary>
		public const string SvgImageFileName = @"widget.svg";

		/// <summary>The style's own SVG picture (<see cref="SvgImageFileName"/>); null for a style without one.</summary>
		public MemoryStreamSvgImageHolder GetSvgImage()
		{
			if (LoadedFromJsonFolderPath == null)
			{
				return null;
			}

			var file = new ZlpDirectoryInfo(LoadedFromJsonFolderPath).CombineFile(SvgImageFileName);
			return file.Exists ? new MemoryStreamSvgImageHolder(file.ReadAllBytes()) : null;
		}
	}
}
