namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using NorvoFen.Data;
	using NorvoFen.RuntimeBase.App;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// An image kept in a project: the imported file is copied into the project's
	/// <see cref="FolderRelative"/> folder under a name of its own, the working copy that edits write. The original
	/// versions (<see cref="OriginalVersions"/>) read an untouched copy of it in the Originals folder beside it, made
	/// before an edit first asks for the original; every other version reads the working copy.
	/// </summary>
	public abstract class WebImageAssetBase : WebAsset
	{
		public static readonly string FolderRelative = Path.Combine(@"Assets", @"Images");

		protected WebImageAssetBase(WebProject webProject)
			: base(webProject, AssetType.Image)
		{
		}

		/// <summary>The versions that the editor replays the stored transformations on, and that show the image as it was imported.</summary>
		private static readonly Enum[] OriginalVersions = { ImageFileVersion.Original, ImageFileVersion.OriginalImage, ImageFileVersion.Source, ImageFileVersion3.Original, ImageFileVersion3.assetOriginal };

		public bool IsSvgImage => string.Equals(Path.GetExtension(FileName), @".svg", StringComparison.OrdinalIgnoreCase);

		protected override string GetTargetFolderRelative()
		{
			return FolderRelative;
		}

		protected override string GetTargetFileName(ZlpFileInfo sourceFile)
		{
			return Guid.NewGuid().ToString(@"N") + sourceFile.Extension.ToLowerInvariant();
		}

		/// <summary>The untouched original beside the working copy: its name in the Originals folder; null before the image has a file.</summary>
		internal ZlpFileInfo OriginalFile => StoredFile == null ? null : originalOf(StoredFile);

		/// <summary>Where the untouched original of an image's file stands: in the Originals folder beside it, under its name.</summary>
		private static ZlpFileInfo originalOf(ZlpFileInfo file) => file.Directory.CombineDirectory(@"Originals").CombineFile(file.Name);

		/// <summary>The file of the version: the original (made from the working copy when there is none yet) or the working copy.</summary>
		private ZlpFileInfo getFile(Enum version)
		{
			if (StoredFile == null || Array.IndexOf(OriginalVersions, version) < 0)
			{
				return StoredFile;
			}

			if (!OriginalFile.Exists && StoredFile.Exists)
			{
				OriginalFile.Directory.CheckCreate();
				StoredFile.CopyTo(OriginalFile);
			}

			return OriginalFile;
		}

		/// <summary>The file of the version in the project; null before the image has one.</summary>
		public string GetFilePath(Enum version = null)
		{
			return getFile(version)?.FullName;
		}

		/// <summary>The name (without folder) of the image's file in the project (the same for every version); null before it has one.</summary>
		public string GetFileName(Enum version = null)
		{
			return string.IsNullOrEmpty(FileName) ? null : Path.GetFileName(FileName);
		}

		public bool DoesFileExist(Enum version)
		{
			return getFile(version)?.Exists ?? false;
		}

		public long GetFileSize(Enum version)
		{
			return DoesFileExist(version) ? getFile(version).Length : 0;
		}

		public DateTime GetFileChangeDate(Enum version)
		{
			return DoesFileExist(version) ? getFile(version).LastWriteTime : DateTime.MinValue;
		}

		/// <summary>The image loaded from its file (a copy, so that the file stays free); null without one.</summary>
		public Image GetImage(Enum version)
		{
			if (!DoesFileExist(version) || IsSvgImage)
			{
				return null;
			}

			using (var image = Image.FromFile(getFile(version).FullName))
			{
				return new Bitmap(image);
			}
		}

		/// <summary>A copy of another image's file (from this or another project) gets a copy of that image's original too.</summary>
		protected override void OnFileStored(ZlpFileInfo sourceFile)
		{
			var sourceOriginalFile = originalOf(sourceFile);
			if (sourceOriginalFile.Exists)
			{
				OriginalFile.Directory.CheckCreate();
				sourceOriginalFile.CopyTo(OriginalFile, true);
			}
		}

		/// <summary>Removes the row, the image's file and its original from the project.</summary>
		public override void Delete()
		{
			var originalFile = OriginalFile;
			base.Delete();
			originalFile?.SafeDelete();
		}

		/// <summary>
		/// The file name the image gets in the generated website: its name and its file's extension; an image whose name an
		/// older image of the project has too gets its ID after the name, so that the two keep two files.
		/// </summary>
		public string GetVisualOutputFileName(Enum version)
		{
			var baseName = string.IsNullOrEmpty(Name) ? ObjectID : Name;
			foreach (var c in Path.GetInvalidFileNameChars())
			{
				baseName = baseName.Replace(c, '-');
			}

			var nameTaken = DBHelper.ReadFieldInteger(WebProject.Querier.ExecuteScalar(@"SELECT COUNT(*) FROM [Asset] WHERE [Type]=@Type AND [ID]<@ID AND lower([Name])=lower(@Name)",
				new Dictionary<string, object> { { @"@Type", (int) AssetType.Image }, { @"@ID", ID }, { @"@Name", Name ?? string.Empty } })) > 0;
			return baseName + (nameTaken ? @"-" + ID : string.Empty) + Path.GetExtension(FileName ?? string.Empty);
		}

		/// <summary>As <see cref="GetVisualOutputFileName"/>: the output name has no prefix of its own.</summary>
		public string GetVisualOutputFileNameWithoutPrefix(Enum version = null)
		{
			return GetVisualOutputFileName(version);
		}
	}

	/// <summary>An image asset with the settings the user gives it.</summary>
	public partial class WebImageAsset : WebImageAssetBase
	{
		public WebImageAsset(WebProject webProject)
			: base(webProject)
		{
		}

		public ImageCompressionType Compression { get; set; }

		public string TransformationsXml { get; set; }

		/// <summary>The category name the user typed for the image.</summary>
		public string UICategoryName { get; set; }

		/// <summary>The image's description (its title); one for every language and project folder.</summary>
		public string GetDynamicDescription(object language)
		{
			return Description;
		}

		public void SetDynamicDescription(object projectFolder, string description)
		{
			Description = description;
		}

		/// <summary>The image's alternative text: its name.</summary>
		public string GetDynamicAltText(object language)
		{
			return Name;
		}

		/// <summary>An image needs a name; with <paramref name="throwIfInvalid"/> a missing one throws.</summary>
		public bool Validate(bool throwIfInvalid)
		{
			var valid = !string.IsNullOrWhiteSpace(Name);
			if (!valid && throwIfInvalid)
			{
				throw new ValidationException(@"Bitte geben Sie einen Namen für das Bild ein.");
			}

			return valid;
		}

		/// <summary>A new image of another project with this image's values and a copy of its file.</summary>
		internal WebImageAsset CopyToOtherWebProject(WebProject destinationWebProject, string objectIDPrefix, IDictionary<int, int> oldNewCategoryIDs)
		{
			var result = new WebImageAsset(destinationWebProject);
			CopyToOtherWebProject(result, objectIDPrefix, oldNewCategoryIDs);
			result.Compression = Compression;
			result.TransformationsXml = TransformationsXml;
			result.UICategoryName = UICategoryName;
			return result;
		}

		/// <summary>Takes over the values and the file of another image asset (e.g. an edited clone).</summary>
		public void CopyFrom(WebImageAsset source)
		{
			CopyValuesFrom(source);
			Compression = source.Compression;
			TransformationsXml = source.TransformationsXml;
			UICategoryName = source.UICategoryName;
		}

		protected override void AddStoreParameters(IDictionary<string, object> parameters)
		{
			parameters[@"@Compression"] = (int) Compression;
			parameters[@"@TransformationsXml"] = TransformationsXml;
			parameters[@"@UICategoryName"] = UICategoryName;
		}

		internal override void Read(DataRow row)
		{
			base.Read(row);
			Compression = (ImageCompressionType) DBHelper.ReadFieldInteger(row[@"Compression"]);
			TransformationsXml = DBHelper.ReadFieldString(row[@"TransformationsXml"]);
			UICategoryName = DBHelper.ReadFieldString(row[@"UICategoryName"]);
		}
	}
}
