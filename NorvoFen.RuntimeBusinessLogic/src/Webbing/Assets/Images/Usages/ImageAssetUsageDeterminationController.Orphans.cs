namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.Usages
{
	using System;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>What the orphan check reports: the image it checks now, or one that no article uses.</summary>
	public class ImageAssetOrphanCheckInformation
	{
		public WebImageAsset ProgressAsset { get; set; }

		public WebImageAsset MatchAsset { get; set; }
	}

	public static partial class ImageAssetUsageDeterminationController
	{
		/// <summary>
		/// Checks every image of the project and reports each one before it is checked and each one
		/// that no article uses (<see cref="Base.WebAssetManager.IsImageAssetBeingReferenced"/>).
		/// </summary>
		public static void CheckForOrphans(WebProject project, Cancelable cancelable, Action<ImageAssetOrphanCheckInformation> report)
		{
			foreach (var image in project.AssetManager.GetAllImageAssets())
			{
				cancelable?.CheckThrowCancel();
				report(new ImageAssetOrphanCheckInformation { ProgressAsset = image });

				if (!project.AssetManager.IsImageAssetBeingReferenced(image))
				{
					report(new ImageAssetOrphanCheckInformation { MatchAsset = image });
				}
			}
		}
	}
}
