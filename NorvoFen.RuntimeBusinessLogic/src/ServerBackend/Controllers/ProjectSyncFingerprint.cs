namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers
{
	using System;
	using System.IO;
	using System.IO.Compression;
	using System.Linq;
	using System.Security.Cryptography;
	using System.Text;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// The state of a project's files when it was last synced with its server backend: a hash of
	/// every file's relative path, size and time, kept in a file beside the project database (outside
	/// the hash and the archive), so that writing it does not count as a change. Also packs and
	/// unpacks the project's files (without the built website) as the archive the backend keeps.
	/// </summary>
	public static class ProjectSyncFingerprint
	{
		public const string FileName = @"ServerBackendSync.txt";

		public static string Compute(ZlpDirectoryInfo projectFolder)
		{
			var builder = new StringBuilder();
			foreach (var file in projectFiles(projectFolder))
			{
				var info = new FileInfo(file);
				builder.Append(relative(projectFolder, file)).Append('|').Append(info.Length).Append('|').Append(info.LastWriteTimeUtc.Ticks).Append('\n');
			}

			using (var sha = SHA1.Create())
			{
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(builder.ToString()))).Replace(@"-", string.Empty);
			}
		}

		public static string ReadStored(ZlpDirectoryInfo projectFolder)
		{
			var path = Path.Combine(projectFolder.FullName, FileName);
			return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
		}

		public static void Store(ZlpDirectoryInfo projectFolder)
		{
			File.WriteAllText(Path.Combine(projectFolder.FullName, FileName), Compute(projectFolder));
		}

		/// <summary>The project's files (its database closed) as a zip archive.</summary>
		public static byte[] Pack(ZlpDirectoryInfo projectFolder)
		{
			using (var stream = new MemoryStream())
			{
				using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
				{
					foreach (var file in projectFiles(projectFolder))
					{
						archive.CreateEntryFromFile(file, relative(projectFolder, file).Replace('\\', '/'));
					}
				}

				return stream.ToArray();
			}
		}

		/// <summary>Writes the archive's files into the project folder (its database closed); entries outside it are skipped.</summary>
		public static void Unpack(byte[] zip, ZlpDirectoryInfo projectFolder, EltaTor.Common.IO.Cancelable cancelable)
		{
			var root = projectFolder.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			using (var stream = new MemoryStream(zip))
			using (var archive = new ZipArchive(stream, ZipArchiveMode.Read))
			{
				foreach (var entry in archive.Entries)
				{
					cancelable?.CheckThrowCancel(entry.FullName);
					var target = Path.GetFullPath(Path.Combine(projectFolder.FullName, entry.FullName.Replace('/', Path.DirectorySeparatorChar)));
					if (!target.StartsWith(root, StringComparison.Ordinal) || string.IsNullOrEmpty(entry.Name))
					{
						continue;
					}

					Directory.CreateDirectory(Path.GetDirectoryName(target));
					entry.ExtractToFile(target, true);
				}
			}
		}

		private static string[] projectFiles(ZlpDirectoryInfo projectFolder)
		{
			// The built website (below the output folder) is made anew from the project; it is not synced.
			var output = Path.Combine(projectFolder.FullName, Rendering.Engine.RenderEngine.OutputFolderName) + Path.DirectorySeparatorChar;
			return Directory.GetFiles(projectFolder.FullName, @"*", SearchOption.AllDirectories)
				.Where(f => !f.StartsWith(output, StringComparison.OrdinalIgnoreCase)
				            && !string.Equals(Path.GetFileName(f), FileName, StringComparison.OrdinalIgnoreCase)
				            && !f.EndsWith(@"-journal", StringComparison.OrdinalIgnoreCase)
				            && !f.EndsWith(@"-wal", StringComparison.OrdinalIgnoreCase)
				            && !f.EndsWith(@"-shm", StringComparison.OrdinalIgnoreCase))
				.OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
				.ToArray();
		}

		private static string relative(ZlpDirectoryInfo projectFolder, string file)
		{
			return file.Substring(projectFolder.FullName.TrimEnd(Path.DirectorySeparatorChar).Length + 1);
		}
	}
}
