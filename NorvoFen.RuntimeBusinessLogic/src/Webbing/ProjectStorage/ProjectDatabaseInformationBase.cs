namespace NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage
{
	/// <summary>
	/// What kind of database a project keeps its data in, and where.
	/// </summary>
	public abstract class ProjectDatabaseInformationBase
	{
		public abstract WebDatabaseType DatabaseType { get; }

		public ProjectDatabaseConfigurationFileSettings ConfigurationFileSettings { get; protected set; }

		/// <summary>Gives the space of deleted rows back to the file system.</summary>
		public abstract void CompactDatabase();
	}

	public sealed class ProjectDatabaseConfigurationFileSettings
	{
		/// <summary>The file that names the project's database.</summary>
		public string ConfigFilePath { get; set; }
	}
}
