namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images
{
	using System;
	using System.Web;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Finds the image asset of a picture of the generated website by its path there.</summary>
	public class ImageReverseCalculationHelper
	{
		private readonly WebProject _project;

		public ImageReverseCalculationHelper(WebProject project)
		{
			_project = project;
		}

		/// <summary>
		/// The image whose file a path from the website's root names ("media/images/photo.jpg",
		/// URL-encoded or not, with or without a query): by its name in the website, else by the
		/// name of its file in the project; null when no image has it.
		/// </summary>
		public WebImageAsset GetImageOidFromPath(string pathFromRoot)
		{
			if (string.IsNullOrEmpty(pathFromRoot)) return null;

			var path = pathFromRoot;
			var query = path.IndexOfAny(new[] { '?', '#' });
			if (query >= 0) path = path.Substring(0, query);

			var fileName = HttpUtility.UrlDecode(path.Replace('\\', '/'));
			fileName = fileName.Substring(fileName.LastIndexOf('/') + 1);
			if (fileName.Length == 0) return null;

			var manager = _project.AssetManager;
			return manager.GetImageAssetByVisualWorkingCopyFileName(fileName) ?? manager.GetImageAssetByWorkingCopyFileName(fileName);
		}
	}
}
