namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>The image of an image field that owns its image (one imported for that field alone).</summary>
	public static class ImageSelectController
	{
		/// <summary>
		/// Removes the owned image (its row and its file) from the project; nothing happens for an
		/// empty object ID or an image that is no longer there.
		/// </summary>
		public static void DeleteModel(string imageObjectID, WebProject project)
		{
			if (string.IsNullOrEmpty(imageObjectID) || project == null)
			{
				return;
			}

			project.AssetManager.GetImageAssetByObjectID(imageObjectID)?.Delete();
		}
	}
}
