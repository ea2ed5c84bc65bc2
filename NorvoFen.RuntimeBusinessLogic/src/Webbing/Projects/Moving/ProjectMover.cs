/*
 * Copies a project's database, read through SQLite, into either a SQL Server reached through a
 * MoveDataQuerier's connection factory or a database file made by ProjectDataQuerier.
 * ProjectMover.Move closes the project, lists the source tables and copies each one in its own
 * destination transaction. A file destination is filled as a ".moving" file and copied over the
 * target only after every table succeeded. Progress goes to Action, which may throw to stop the
 * move. Move leaves the project closed, and ReopenProject loads it again from the remembered
 * folder.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Moving
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using System.IO;
	using System.Linq;
	using EltaTor.Logging;
	using Mono.Data.Sqlite;
	using NorvoFen.RuntimeBusinessLogic.Database;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage;
	using ZetaLongPaths;

	/// <summary>Where a project's database is moved to.</summary>
	public interface IMoveConfiguration
	{
		WebDatabaseType DatabaseType { get; }

		/// <summary>Runs statements against the destination (e.g. to create a database on the server).</summary>
		MoveDataQuerier DataQuerier { get; }
	}

	/// <summary>The connection to a move destination.</summary>
	public sealed class MoveDataQuerier
	{
		/// <summary>
		/// Each call is expected to return a new, unopened connection; OpenConnection opens it and
		/// hands it to the caller, who disposes it.
		/// </summary>
		private readonly Func<DbConnection> _connectionFactory;

		public MoveDataQuerier(DbConnectionStringBuilder connectionString, Func<DbConnection> connectionFactory)
		{
			ConnectionString = connectionString;
			_connectionFactory = connectionFactory;
		}

		public DbConnectionStringBuilder ConnectionString { get; }

		public DbConnection OpenConnection()
		{
			var connection = _connectionFactory();
			connection.Open();
			return connection;
		}

		public void ExecuteNonQuery(string sql)
		{
			using (var connection = OpenConnection())
			using (var command = connection.CreateCommand())
			{
				command.CommandText = sql;
				command.ExecuteNonQuery();
			}
		}
	}

	/// <summary>A database on a SQL Server.</summary>
	public sealed class SqlServerMoveConfiguration : IMoveConfiguration
	{
		public WebDatabaseType DatabaseType => WebDatabaseType.SqlServer;

		public MoveDataQuerier DataQuerier { get; private set; }

		public void Initialize(SqlConnectionStringBuilder connectionString)
		{
			// DataQuerier stays null until this runs, so it must be called before the
			// configuration reaches ProjectMover; the factory reads the builder's string on every
			// call.
			DataQuerier = new MoveDataQuerier(connectionString, () => new SqlConnection(connectionString.ConnectionString));
		}
	}

	/// <summary>A database file in the project folder (the local database engine of this program).</summary>
	public sealed class SqlCeMoveConfiguration : IMoveConfiguration
	{
		public SqlCeMoveConfiguration(string databaseFilePath)
		{
			DatabaseFilePath = databaseFilePath;
			// Move does not use this querier for a file destination; it writes to DatabaseFilePath
			// plus ".moving" and copies the result over.
			DataQuerier = new MoveDataQuerier(
				new DbConnectionStringBuilder { ConnectionString = ProjectDataQuerier.MakeConnectionString(databaseFilePath) },
				() => new SqliteConnection(ProjectDataQuerier.MakeConnectionString(databaseFilePath)));
		}

		public WebDatabaseType DatabaseType => WebDatabaseType.SqlCe;

		public string DatabaseFilePath { get; }

		public MoveDataQuerier DataQuerier { get; }
	}

	/// <summary>Makes the move configurations for a project from where its database is configured.</summary>
	public sealed class ProjectMoveDatabaseHelper
	{
		private readonly string _configFilePath;

		/// <param name="configFilePath">The project's database configuration (here: its database file); may be null.</param>
		public ProjectMoveDatabaseHelper(string configFilePath)
		{
			_configFilePath = configFilePath;
		}

		/// <summary>A database file in the project's folder, beside the configuration.</summary>
		public IMoveConfiguration MakeSqlCeMoveConfiguration()
		{
			// A null or empty path throws; otherwise the database file goes in the configuration
			// file's folder, e.g. "C:\P\x.cfg" gives "C:\P" joined with
			// WebProject.DatabaseFileName.
			if (string.IsNullOrEmpty(_configFilePath))
			{
				throw new WebProjectException(@"Die Datenbankeinstellungen des Projekts sind unbekannt.");
			}

			return new SqlCeMoveConfiguration(Path.Combine(Path.GetDirectoryName(_configFilePath), WebProject.DatabaseFileName));
		}
	}

	/// <summary>
	/// Moves a project's database to another database (a SQL Server database, or a database file in
	/// the project folder): the project is closed, every table of its database is made at the
	/// destination and its rows copied (values as parameters); a moved database file becomes the
	/// project's database.
	/// </summary>
	public sealed class ProjectMover
	{
		private readonly WebProject _project;
		private readonly IMoveConfiguration _destination;
		/// <summary>
		/// Taken at construction and refreshed on close, so Move and ReopenProject still know the
		/// folder after the project is closed.
		/// </summary>
		private ZlpDirectoryInfo _projectFolder;

		public ProjectMover(WebProject project, IMoveConfiguration destination)
		{
			_project = project;
			_destination = destination;
			_projectFolder = project.BaseFolderPath;
		}

		/// <summary>Told what is moved; may throw to cancel.</summary>
		public Action<string> Action { get; set; }

		public void CloseProject()
		{
			if (_project.IsLoaded)
			{
				_projectFolder = _project.BaseFolderPath;
				WebProjectCloseAndOpenController.FullyCloseWebProject(_project);
			}
		}

		public void ReopenProject()
		{
			if (!_project.IsLoaded && _projectFolder != null)
			{
				_project.Load(new ZlpFileOrDirectoryInfo(_projectFolder));
			}
		}

		public void Move()
		{
			// Move never reopens the project, not on the early return and not on failure; callers
			// follow with ReopenProject.
			CloseProject();
			var sourcePath = WebProject.GetDatabaseFilePath(_projectFolder).FullName;
			var localDestination = _destination as SqlCeMoveConfiguration;
			// Full paths are compared ignoring case; moving the database file onto itself only
			// reports and returns.
			if (localDestination != null && string.Equals(Path.GetFullPath(localDestination.DatabaseFilePath), Path.GetFullPath(sourcePath), StringComparison.OrdinalIgnoreCase))
			{
				report(@"Die Datenbank des Projekts ist bereits seine Datenbankdatei.");
				return;
			}

			// Example: destination "D:\P\db" is built as "D:\P\db.moving"; a leftover file of that
			// name is deleted and a fresh database created in its place. For SQL Server the path
			// stays null.
			var targetPath = localDestination == null ? null : localDestination.DatabaseFilePath + @".moving";
			if (targetPath != null)
			{
				File.Delete(targetPath);
				ProjectDataQuerier.CreateDatabase(targetPath);
			}

			using (var source = new SqliteConnection(ProjectDataQuerier.MakeConnectionString(sourcePath)))
			using (var destination = targetPath != null
				       ? new SqliteConnection(ProjectDataQuerier.MakeConnectionString(targetPath))
				       : _destination.DataQuerier.OpenConnection())
			{
				source.Open();
				if (destination.State != ConnectionState.Open)
				{
					destination.Open();
				}

				foreach (var table in tableNames(source))
				{
					report(string.Format(@"Die Tabelle „{0}“ wird verschoben …", table));
					// Tables are only created for SQL Server; for a file each table must already
					// exist in the database CreateDatabase made, or the DELETE in copyTable
					// throws.
					copyTable(source, destination, table, targetPath == null);
				}
			}

			if (targetPath != null)
			{
				// Reached only after every table committed; if any step throws, the ".moving" file
				// stays and the existing destination file is untouched.
				File.Copy(targetPath, localDestination.DatabaseFilePath, true);
				File.Delete(targetPath);
			}

			LogCentral.Current.Info($@"Project database '{sourcePath}' moved to {_destination.DatabaseType}.");
		}

		private static List<string> tableNames(SqliteConnection source)
		{
			var names = new List<string>();
			using (var command = source.CreateCommand())
			{
				command.CommandText = @"SELECT [name] FROM sqlite_master WHERE [type]='table' AND [name] NOT LIKE 'sqlite_%' ORDER BY [name]";
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						names.Add(reader.GetString(0));
					}
				}
			}
			return names;
		}

		private void copyTable(SqliteConnection source, DbConnection destination, string table, bool createTable)
		{
			// The whole table is loaded into memory before writing, and each table gets its own
			// transaction, so a failure keeps earlier tables copied and rolls back only the
			// current one.
			var data = new DataTable();
			using (var command = source.CreateCommand())
			{
				command.CommandText = @"SELECT * FROM [" + table.Replace(@"]", @"]]") + @"]";
				using (var reader = command.ExecuteReader())
				{
					data.Load(reader);
				}
			}

			var columns = data.Columns.Cast<DataColumn>().ToList();
			var quotedTable = @"[" + table.Replace(@"]", @"]]") + @"]";
			using (var transaction = destination.BeginTransaction())
			{
				if (createTable)
				{
					// T-SQL: the table is created only when OBJECT_ID finds none; an existing
					// table keeps its own columns and types.
					execute(destination, transaction, @"IF OBJECT_ID(N'" + quotedTable.Replace(@"'", @"''") + @"') IS NULL CREATE TABLE " + quotedTable + @" (" +
						string.Join(@", ", columns.Select(c => @"[" + c.ColumnName.Replace(@"]", @"]]") + @"] " + sqlServerType(c.DataType))) + @")");
				}

				// Existing rows are removed first, so running the move again replaces data instead
				// of duplicating it.
				execute(destination, transaction, @"DELETE FROM " + quotedTable);
				// Example: columns Id and Name give "INSERT INTO [T] ([Id], [Name]) VALUES (@p0,
				// @p1)", and each row binds @p0 and @p1 by column position.
				var insert = @"INSERT INTO " + quotedTable + @" (" + string.Join(@", ", columns.Select(c => @"[" + c.ColumnName.Replace(@"]", @"]]") + @"]")) +
				             @") VALUES (" + string.Join(@", ", columns.Select((c, i) => @"@p" + i)) + @")";
				foreach (DataRow row in data.Rows)
				{
					// A null call per row is a progress tick; a throw leaves the transaction
					// uncommitted, and its disposal rolls this table back.
					Action?.Invoke(null);
					using (var command = destination.CreateCommand())
					{
						command.Transaction = transaction;
						command.CommandText = insert;
						for (var i = 0; i < columns.Count; i++)
						{
							var parameter = command.CreateParameter();
							parameter.ParameterName = @"@p" + i;
							parameter.Value = row[i] ?? DBNull.Value;
							command.Parameters.Add(parameter);
						}
						command.ExecuteNonQuery();
					}
				}

				transaction.Commit();
			}
		}

		private static void execute(DbConnection connection, DbTransaction transaction, string sql)
		{
			using (var command = connection.CreateCommand())
			{
				command.Transaction = transaction;
				command.CommandText = sql;
				command.ExecuteNonQuery();
			}
		}

		private static string sqlServerType(Type type)
		{
			// Example: bool and int both become BIGINT; any type not listed, such as string or
			// Guid, becomes NVARCHAR(MAX).
			if (type == typeof(long) || type == typeof(int) || type == typeof(short) || type == typeof(bool)) return @"BIGINT";
			if (type == typeof(double) || type == typeof(float) || type == typeof(decimal)) return @"FLOAT";
			if (type == typeof(byte[])) return @"VARBINARY(MAX)";
			if (type == typeof(DateTime)) return @"DATETIME2";
			return @"NVARCHAR(MAX)";
		}

		private void report(string message)
		{
			Action?.Invoke(message);
		}
	}
}
