namespace NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using ZetaLongPaths;

	/// <summary>
	/// Where a project's shop keeps its data: the SQLite file shop.db in the project folder.
	/// </summary>
	public class ShopLocalStorageController
	{
		public const string DbFileName = @"shop.db";

		private readonly ShopContext _context;

		public ShopLocalStorageController(ShopContext context)
		{
			_context = context;
		}

		public ZlpFileInfo GetDbFilePath()
		{
			return _context.Project.BaseFolderPath.CombineFile(DbFileName);
		}
	}
}
