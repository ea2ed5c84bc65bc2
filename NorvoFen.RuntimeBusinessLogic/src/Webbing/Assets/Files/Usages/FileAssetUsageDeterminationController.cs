namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files.Usages
{
	using System;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>What the orphan check reports: the file it checks now, or one that no article uses.</summary>
	public class FileAssetOrphanCheckInformation
	{
		public WebFileAsset ProgressAsset { get; set; }

		public WebFileAsset MatchAsset { get; set; }
	}

	/// <summary>Finds the file assets of a project that nothing uses.</summary>
	public static class FileAssetUsageDeterminationController
	{
		/// <summary>
		/// Checks every file of the project and reports each one before it is checked and each one
		/// that no article uses (<see cref="Base.WebAssetManager.IsFileAssetBeingReferenced"/>).
		/// </summary>
		public static void CheckForOrphans(WebProject project, Cancelable cancelable, Action<FileAssetOrphanCheckInformation> report)
		{
			foreach (var file in project.AssetManager.GetAllFileAssets())
			{
				cancelable?.CheckThrowCancel();
				report(new FileAssetOrphanCheckInformation { ProgressAsset = file });

				if (!project.AssetManager.IsFileAssetBeingReferenced(file))
				{
					report(new FileAssetOrphanCheckInformation { MatchAsset = file });
				}
			}
		}
	}
}
