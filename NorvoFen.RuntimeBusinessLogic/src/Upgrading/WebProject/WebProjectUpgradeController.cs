namespace NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Text.RegularExpressions;
	using Mono.Data.Sqlite;
	using NorvoFen.RuntimeBusinessLogic.Database;
	using ZetaLongPaths;
	using Project = NorvoFen.RuntimeBusinessLogic.Webbing.Projects.WebProject;

	/// <summary>
	/// Brings a project of an older version to the current database schema: the schema file is
	/// append-only, so an older project's database lacks the tables, indexes and columns added since;
	/// the upgrade runs their statements as written. The database's "user_version" holds the version a
	/// project was forced to (<see cref="ForceDbVersion"/>); 0 means none was recorded.
	/// </summary>
	public static class WebProjectUpgradeController
	{
		private static readonly Regex SchemaObjectName = new Regex(@"^CREATE\s+(?:TABLE|INDEX)\s+\[([^\]]+)\]", RegexOptions.IgnoreCase);
		private static readonly Regex SchemaColumnName = new Regex(@"^ALTER\s+TABLE\s+\[([^\]]+)\]\s+ADD\s+\[([^\]]+)\]", RegexOptions.IgnoreCase);

		/// <summary>The current database version: the number of schema statements.</summary>
		public static int CurrentDbVersion => readSchemaStatements().Count;

		/// <summary>Marks the project's database as of the given version, so that the next check upgrades it; 0 leaves it.</summary>
		public static void ForceDbVersion(Project project, int forceDbVersion)
		{
			if (forceDbVersion <= 0)
			{
				return;
			}

			using (var connection = open(Project.GetDatabaseFilePath(project.BaseFolderPath).FullName))
			using (var command = connection.CreateCommand())
			{
				command.CommandText = "PRAGMA user_version = " + forceDbVersion.ToString(System.Globalization.CultureInfo.InvariantCulture);
				command.ExecuteNonQuery();
			}
		}

		public static WebProjectUpgradeCheckResult CheckUpdate(WebProjectUpgradeCheckInformation info)
		{
			var databaseFilePath = Project.GetDatabaseFilePath(new ZlpDirectoryInfo(info.WebProjectBaseFolderPath)).FullName;
			if (!File.Exists(databaseFilePath))
			{
				throw new Webbing.Projects.WebProjectException("„" + info.WebProjectBaseFolderPath + "“ is no project folder.");
			}

			int version;
			string[] missing;
			using (var connection = open(databaseFilePath))
			{
				version = readDbVersion(connection);
				missing = readSchemaStatements().Keys.Where(name => !hasSchemaObject(connection, name)).ToArray();
			}

			return new WebProjectUpgradeCheckResult
			{
				NeedUpgrade = info.Force || missing.Length > 0 || (version > 0 && version < CurrentDbVersion),
				AllowUpgrade = version <= CurrentDbVersion,
				ShouldAskConfirm = !info.Force && (missing.Length > 0 || (version > 0 && version < CurrentDbVersion)),
				NeedLegacyConverter = false,
				IsMajorVersionUpgrade = false,
				MajorUpgradeFromVersion = version,
				MissingSchemaObjects = missing
			};
		}

		/// <summary>Adds the schema's missing tables and indexes to a closed project's database and records the current version.</summary>
		public static WebProjectUpgradePerformResult UpgradeDatabase(string webProjectBaseFolderPath)
		{
			var result = new WebProjectUpgradePerformResult { ProjectBasePath = webProjectBaseFolderPath, OriginalSourceProjectBasePath = webProjectBaseFolderPath };
			var databaseFilePath = Project.GetDatabaseFilePath(new ZlpDirectoryInfo(webProjectBaseFolderPath)).FullName;
			try
			{
				using (var connection = open(databaseFilePath))
				{
					using (var transaction = connection.BeginTransaction())
					{
						foreach (var statement in readSchemaStatements())
						{
							if (hasSchemaObject(connection, statement.Key)) continue;
							using (var command = connection.CreateCommand())
							{
								command.Transaction = transaction;
								command.CommandText = statement.Value;
								command.ExecuteNonQuery();
							}
							result.AddedSchemaObjects.Add(statement.Key);
						}
						transaction.Commit();
					}
					using (var command = connection.CreateCommand())
					{
						command.CommandText = "PRAGMA user_version = " + CurrentDbVersion.ToString(System.Globalization.CultureInfo.InvariantCulture);
						command.ExecuteNonQuery();
					}
				}
			}
			catch (Exception x)
			{
				result.Exceptions.Add(x);
			}

			if (result.AddedSchemaObjects.Count > 0)
			{
				result.RebuildSuggestion = WebProjectUpgradePerformResult.RebuildType.WantRebuild;
			}
			return result;
		}

		/// <summary>Converts a project of the legacy format with the external upgrade module (its program is given the project folder).</summary>
		public static WebProjectUpgradePerformResult PerformUpgradeThroughExternalUpgradeProcessInDynamicModule(WebProjectUpgradePerformInformation info)
		{
			var result = new WebProjectUpgradePerformResult
			{
				ProjectBasePath = info.WebProjectBaseFolderPath,
				OriginalSourceProjectBasePath = info.WebProjectBaseFolderPath,
				IsMajorVersionUpgrade = info.IsMajorUpgrade
			};

			var upgraderPath = info.UpgradeModuleDownloader?.Invoke();
			if (string.IsNullOrEmpty(upgraderPath) || !File.Exists(upgraderPath))
			{
				result.Exceptions.Add(new InvalidOperationException("Das Modul zum Aktualisieren ist nicht verfügbar."));
				return result;
			}

			using (var process = Process.Start(new ProcessStartInfo(upgraderPath, "\"" + info.WebProjectBaseFolderPath + "\"") { UseShellExecute = false }))
			{
				process.WaitForExit();
				if (process.ExitCode != 0)
				{
					result.Exceptions.Add(new InvalidOperationException("Das Modul zum Aktualisieren wurde mit dem Code " + process.ExitCode + " beendet."));
				}
			}
			return result;
		}

		private static SqliteConnection open(string databaseFilePath)
		{
			var connection = new SqliteConnection(ProjectDataQuerier.MakeConnectionString(databaseFilePath));
			connection.Open();
			return connection;
		}

		private static int readDbVersion(SqliteConnection connection)
		{
			using (var command = connection.CreateCommand())
			{
				command.CommandText = "PRAGMA user_version";
				return Convert.ToInt32(command.ExecuteScalar());
			}
		}

		/// <summary>Whether the table or index of the name, or the column of a "table.column" name, is there.</summary>
		private static bool hasSchemaObject(SqliteConnection connection, string name)
		{
			var dot = name.IndexOf('.');
			using (var command = connection.CreateCommand())
			{
				if (dot < 0)
				{
					command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name = @name";
					command.Parameters.AddWithValue("@name", name);
				}
				else
				{
					command.CommandText = "SELECT COUNT(*) FROM pragma_table_info(@table) WHERE name = @column";
					command.Parameters.AddWithValue("@table", name.Substring(0, dot));
					command.Parameters.AddWithValue("@column", name.Substring(dot + 1));
				}
				return Convert.ToInt32(command.ExecuteScalar()) > 0;
			}
		}

		/// <summary>The schema's CREATE statements by the name of what they create, and its ALTER TABLE ... ADD statements by "table.column", in order.</summary>
		private static Dictionary<string, string> readSchemaStatements()
		{
			string schema;
			using (var stream = typeof(ProjectDataQuerier).Assembly.GetManifestResourceStream(ProjectDataQuerier.SchemaResourceName))
			using (var reader = new StreamReader(stream))
			{
				schema = reader.ReadToEnd();
			}

			var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (var part in schema.Split(';'))
			{
				var statement = string.Join("\n", part.Split('\n').Where(l => !l.TrimStart().StartsWith("--"))).Trim();
				var match = SchemaObjectName.Match(statement);
				var column = SchemaColumnName.Match(statement);
				if (match.Success)
				{
					result[match.Groups[1].Value] = statement;
				}
				else if (column.Success)
				{
					result[column.Groups[1].Value + "." + column.Groups[2].Value] = statement;
				}
			}
			return result;
		}
	}
}
