namespace NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage
{
	public enum WebDatabaseType
	{
		/// <summary>The database file in the project folder (here a SQLite file; what new projects get).</summary>
		SqlCe,
		SqlServer,
		AccessMdb
	}
}
