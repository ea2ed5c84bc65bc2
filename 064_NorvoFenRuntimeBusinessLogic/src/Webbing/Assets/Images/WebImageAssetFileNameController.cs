namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	using System.IO;
	using ZetaLongPaths;

	/// <summary>The names and files of image assets.</summary>
	public static class WebImageAssetFileNameController
	{
		/// <summary>
		/// Names the image's files in the generated website after <paramref name="fileName"/>; the
		/// extension stays that of the image's file. With <paramref name="store"/> the asset is stored.
		/// </summary>
		public static void SetContentCopyAndWorkingCopyOutputFileNames(WebImageAsset asset, string fileName, bool store)
		{
			asset.Name = Path.GetFileNameWithoutExtension(fileName);
			if (store)
			{
				asset.Store();
			}
		}

		/// <summary>
		/// Puts an edited image file in place of the image's file in the project. With
		/// <paramref name="store"/> the asset is stored (and the file copied) at once.
		/// </summary>
		public static void ReplaceWorkingCopyWithNewFile(WebImageAsset asset, string newFilePath, bool store)
		{
			asset.SetSourceFile(new ZlpFileInfo(newFilePath));
			if (store)
			{
				asset.Store();
			}
		}
	}
}
