namespace NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage
{
	public enum WebDatabaseType
	{
		SqlCe,
		SqlServer,
		AccessMdb,

		/// <summary>A SQLite file in the project folder (what new projects get here).</summary>
		Sqlite
	}
}
