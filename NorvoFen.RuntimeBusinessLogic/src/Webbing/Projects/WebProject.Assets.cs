namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;

	public partial class WebProject
	{
		private WebAssetManager _assetManager;

		/// <summary>The project's images and files and their categories.</summary>
		public WebAssetManager AssetManager => _assetManager ?? (_assetManager = new WebAssetManager(this));
	}
}
