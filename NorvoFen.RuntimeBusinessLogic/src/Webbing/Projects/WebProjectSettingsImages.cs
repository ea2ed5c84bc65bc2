namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using System;
	using EltaTor.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;

	/// <summary>
	/// How a project takes in images, kept in the project's database; read when first used,
	/// <see cref="Store"/> writes them.
	/// </summary>
	public sealed class WebProjectSettingsImages
	{
		private const string Prefix = @"Images.";

		/// <summary>The width imported images are scaled down to when they are wider.</summary>
		public const int DefaultMaxOriginalImageWidth = 2000;

		private readonly WebProject _project;

		internal WebProjectSettingsImages(WebProject project)
		{
			_project = project;
		}

		/// <summary>Whether images are loaded with their embedded color profile.</summary>
		public bool LoadImagesWithColorProfile { get; set; }

		/// <summary>The widest an imported image is kept; 0 keeps every width.</summary>
		public int MaxOriginalImageWidth { get; set; } = DefaultMaxOriginalImageWidth;

		/// <summary>The compression new image assets get.</summary>
		public ImageCompressionType DefaultCompression { get; set; }

		public void Load()
		{
			LoadImagesWithColorProfile = ConvertHelper.ToBoolean(_project.ReadSetting(Prefix + nameof(LoadImagesWithColorProfile)), false);
			MaxOriginalImageWidth = ConvertHelper.ToInt32(_project.ReadSetting(Prefix + nameof(MaxOriginalImageWidth)), DefaultMaxOriginalImageWidth);
			Enum.TryParse(_project.ReadSetting(Prefix + nameof(DefaultCompression)), out ImageCompressionType compression);
			DefaultCompression = compression;
		}

		public void Store()
		{
			_project.WriteSetting(Prefix + nameof(LoadImagesWithColorProfile), LoadImagesWithColorProfile.ToString());
			_project.WriteSetting(Prefix + nameof(MaxOriginalImageWidth), MaxOriginalImageWidth.ToString());
			_project.WriteSetting(Prefix + nameof(DefaultCompression), ((int) DefaultCompression).ToString());
		}
	}
}
