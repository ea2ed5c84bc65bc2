namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;

	public partial class WebProject
	{
		/// <summary>The shop of this project; its data lives in the shop database in the project folder.</summary>
		public ShopContext CreateShopContext()
		{
			return new ShopContext(this);
		}

		/// <summary>Tells this project apart from others (in cache keys): its folder.</summary>
		public string UniqueID => BaseFolderPath.FullName;
	}
}
