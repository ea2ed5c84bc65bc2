namespace NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage
{
	using NorvoFen.RuntimeBusinessLogic.Database;

	/// <summary>A project database kept as a file in the project folder (<see cref="WebDatabaseType.SqlCe"/>), a SQLite file here.</summary>
	public sealed class SqliteProjectDatabaseInformation : ProjectDatabaseInformationBase
	{
		private readonly ProjectDataQuerier _querier;

		public SqliteProjectDatabaseInformation(ProjectDataQuerier querier)
		{
			_querier = querier;
			ConfigurationFileSettings = new ProjectDatabaseConfigurationFileSettings { ConfigFilePath = querier.DatabaseFilePath };
		}

		public override WebDatabaseType DatabaseType => WebDatabaseType.SqlCe;

		public string DatabaseFilePath => _querier.DatabaseFilePath;

		public override void CompactDatabase()
		{
			_querier.ExecuteNonQuery(@"VACUUM", null, null);
		}
	}
}
