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
		/// The file name of the image of an import (<paramref name="runningIndex"/> counts from 0) of an import that names its
		/// images itself: prefix, variable part, postfix and the extension of <paramref name="fileName"/>.
		/// A number as the variable part counts up from it (keeping its digits, "001", "002", ...);
		/// any other variable part gets the image's number (from 1) appended.
		/// </summary>
		public static string AutoGenerateImageFileName(WebImageAsset asset, int runningIndex, string fileName, string prefix, string variable, string postfix)
		{
			variable = variable ?? string.Empty;
			string variablePart;
			if (long.TryParse(variable, out var start))
			{
				variablePart = (start + runningIndex).ToString(new string('0', variable.Length));
			}
			else
			{
				variablePart = variable + (runningIndex + 1);
			}

			return prefix + variablePart + postfix + Path.GetExtension(fileName);
		}

		/// <summary>
		/// Puts an edited image file in place of the image's file in the project. With
		/// <paramref name="store"/> the asset is stored (and the file copied) at once, and its untouched
		/// original goes under the new file's name.
		/// </summary>
		public static void ReplaceWorkingCopyWithNewFile(WebImageAsset asset, string newFilePath, bool store)
		{
			var originalFile = asset.OriginalFile;
			asset.SetSourceFile(new ZlpFileInfo(newFilePath));
			if (store)
			{
				asset.Store();
				if (originalFile != null && originalFile.Exists)
				{
					originalFile.MoveTo(asset.OriginalFile, true);
				}
			}
		}
	}
}
