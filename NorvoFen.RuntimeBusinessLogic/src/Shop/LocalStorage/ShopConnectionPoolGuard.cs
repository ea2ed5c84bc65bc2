namespace NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage
{
	using Mono.Data.Sqlite;

	/// <summary>
	/// Closes the pooled connections to shop databases, so that a database file can be replaced.
	/// </summary>
	public static class ShopConnectionPoolGuard
	{
		public static void CloseAll()
		{
			SqliteConnection.ClearAllPools();
		}
	}
}
