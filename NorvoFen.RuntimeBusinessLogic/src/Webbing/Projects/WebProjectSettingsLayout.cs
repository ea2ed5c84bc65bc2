namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;

	/// <summary>
	/// Which layout and variant a project uses (their folder names), kept in the project's
	/// database; <see cref="Store"/> writes them. Without a layout name the project uses the
	/// program's default layout.
	/// </summary>
	public sealed class WebProjectSettingsLayout
	{
		private const string Prefix = @"Layout.";

		private readonly WebProject _project;

		internal WebProjectSettingsLayout(WebProject project)
		{
			_project = project;
		}

		public string LayoutFolderName { get; set; }

		public string VariantFolderName { get; set; }

		/// <summary>Whether the project names a layout of its own.</summary>
		public bool IsLayoutDefined => !string.IsNullOrEmpty(LayoutFolderName);

		/// <summary>The layout the project uses; null when it is not found.</summary>
		public Layout Layout => _project.GetLayout(false);

		public void Load()
		{
			LayoutFolderName = _project.ReadSetting(Prefix + nameof(LayoutFolderName));
			VariantFolderName = _project.ReadSetting(Prefix + nameof(VariantFolderName));
		}

		public void Store()
		{
			_project.WriteSetting(Prefix + nameof(LayoutFolderName), string.IsNullOrEmpty(LayoutFolderName) ? null : LayoutFolderName);
			_project.WriteSetting(Prefix + nameof(VariantFolderName), string.IsNullOrEmpty(VariantFolderName) ? null : VariantFolderName);
		}
	}
}
