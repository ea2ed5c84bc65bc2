namespace NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// The logo of a project as a branch carries it: the picture of the project's layout item "logo"
	/// (in its variant's or its layout's assets), kept in the branch as "logo" with the picture's
	/// extension.
	/// </summary>
	internal static class BranchContentLogo
	{
		private const string LogoUniqueID = @"logo";
		private const string FileNameWithoutExtension = @"logo";
		private const string LogoVisibleAttributeName = @"show_web_logo";

		/// <summary>The picture of the project's logo; null when its layout shows none.</summary>
		public static ZlpFileInfo GetLogo(WebProject project)
		{
			var layout = project.GetLayout(false);
			if (layout?.DetectLogoItem(LogoUniqueID, false) == null)
			{
				return null;
			}

			var variant = project.GetVariant(true);
			var url = new LayoutItemReadWriterHelperController(layout, variant).GetItemFromLayout(LogoUniqueID);
			var picture = variant?.GetStockImageByRelativeFilePath(url) ?? layout.GetStockImageByRelativeFilePath(url);
			return picture?.FilePath;
		}

		/// <summary>The logo a branch (unpacked into the folder) carries; null for none.</summary>
		public static ZlpFileInfo FindInBranch(ZlpDirectoryInfo branchFolder)
		{
			return branchFolder.GetFiles(FileNameWithoutExtension + @".*").FirstOrDefault();
		}

		/// <summary>The file name the logo gets in a branch.</summary>
		public static string GetBranchFileName(ZlpFileInfo logo)
		{
			return FileNameWithoutExtension + logo.Extension.ToLowerInvariant();
		}

		/// <summary>
		/// Makes the picture the logo of the project's layout variant (copied into its assets, as the
		/// logo dialog does) and shows it; false when the layout has no logo or the variant is not one
		/// the user may change.
		/// </summary>
		public static bool SetLogo(WebProject project, ZlpFileInfo picture)
		{
			var layout = project.GetLayout(false);
			var variant = project.GetVariant(true);
			if (layout?.DetectLogoItem(LogoUniqueID, false) == null || variant == null || !variant.CanNormalUserEdit())
			{
				return false;
			}

			var url = LayoutLogoController.DoCopyImage(layout, variant, picture.FullName, FileNameWithoutExtension);
			new LayoutItemReadWriterHelperController(layout, variant).SetItemToLayout(LogoUniqueID, url, true);
			project.AttributeManager.SetGlobalAttribute(LogoVisibleAttributeName, @"true");
			return true;
		}
	}
}
