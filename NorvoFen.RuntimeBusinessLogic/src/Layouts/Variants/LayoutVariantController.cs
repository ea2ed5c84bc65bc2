namespace NorvoFen.RuntimeBusinessLogic.Layouts.Variants
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBase.Files;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using ZetaLongPaths;

	/// <summary>
	/// Records the working copy of a variant that the layout designer edits as a variant folder of
	/// its own, in the designer's temporary layouts tree (&lt;tree&gt;\&lt;layout&gt;\variants\&lt;variant&gt;),
	/// from where it is copied back into the project when the designer is left with OK.
	/// </summary>
	public static class LayoutVariantController
	{
		private const string AutomaticVariantNamePrefix = @"auto";

		/// <summary>The folder of the variants of <paramref name="layout"/> in the temporary tree.</summary>
		private static ZlpDirectoryInfo variantsFolder(Layout layout, ZlpDirectoryInfo temporaryFolderPath)
		{
			return temporaryFolderPath.CombineDirectory(layout.FolderNameIntelligent, @"variants");
		}

		/// <summary>A folder name for a new automatic variant of <paramref name="layout"/> that no variant there has yet.</summary>
		public static string GetAutomaticVariantName(Layout layout, LayoutVariant variant, ZlpDirectoryInfo temporaryFolderPath)
		{
			var folder = variantsFolder(layout, temporaryFolderPath);
			var baseName = AutomaticVariantNamePrefix + @"-" + MakeValidFolderName(variant?.FolderNameIntelligent ?? layout.FolderNameIntelligent);
			var name = baseName;
			for (var i = 2; folder.CombineDirectory(name).Exists; i++)
			{
				name = baseName + @"-" + i;
			}

			return name;
		}

		/// <summary>
		/// Writes the values of <paramref name="variant"/> to a new automatic variant folder (with
		/// the variant's assets) and returns that folder.
		/// </summary>
		public static ZlpDirectoryInfo RecordAutomaticVariant(Layout layout, LayoutVariant variant, ZlpDirectoryInfo temporaryFolderPath)
		{
			var newFolder = variantsFolder(layout, temporaryFolderPath).CombineDirectory(GetAutomaticVariantName(layout, variant, temporaryFolderPath));
			copyVariant(variant, newFolder, null, null);
			return newFolder;
		}

		/// <summary>
		/// Writes the values of <paramref name="variant"/> as a variant named <paramref name="name"/>
		/// (with <paramref name="color"/>, when given). A manufacturer installation records it
		/// among the layout's own variants, else in the temporary tree. An existing folder of that
		/// name is replaced only with <paramref name="overwriteExisting"/>.
		/// </summary>
		public static ZlpDirectoryInfo RecordVariant(Layout layout, LayoutVariant variant, string name, Color? color,
			bool isManufacturerInstallation, bool overwriteExisting, ZlpDirectoryInfo temporaryFolderPath)
		{
			var parent = isManufacturerInstallation ? layout.VariantsFolderPath : variantsFolder(layout, temporaryFolderPath);
			var folderName = MakeValidFolderName(name);
			if (!overwriteExisting)
			{
				folderName = ZlpPathHelper.GetFileNameFromFilePath(ProducerFileHelper.GetUniqueFolderNameInFolder(parent.FullName, folderName));
			}

			var newFolder = parent.CombineDirectory(folderName);
			copyVariant(variant, newFolder, name, color);
			return newFolder;
		}

		private static void copyVariant(LayoutVariant variant, ZlpDirectoryInfo newFolder, string name, Color? guiColor)
		{
			if (newFolder.Exists)
			{
				newFolder.Delete(true);
			}

			newFolder.Create();
			if (variant != null && variant.BaseFolderPath.Exists &&
				!string.Equals(variant.BaseFolderPath.FullName, newFolder.FullName, StringComparison.OrdinalIgnoreCase))
			{
				ProducerFileHelper.CopyFolderTree(variant.BaseFolderPath, newFolder);
			}

			var copy = new LayoutVariant(newFolder);
			if (variant != null)
			{
				copy.Values.Clear();
				foreach (var pair in variant.Values)
				{
					copy.Values[pair.Key] = pair.Value;
				}

				copy.GuiColor = variant.GuiColor;
			}

			if (guiColor.HasValue)
			{
				copy.GuiColor = guiColor.Value;
			}

			copy.Store(name ?? variant?.Name);
		}

		/// <summary>The name with the characters a folder name may not hold replaced by "_".</summary>
		public static string MakeValidFolderName(string name)
		{
			var invalid = Path.GetInvalidFileNameChars();
			var result = new string((name ?? string.Empty).Trim().Select(c => invalid.Contains(c) ? '_' : c).ToArray());
			return result.Length == 0 ? @"variant" : result;
		}
	}
}
