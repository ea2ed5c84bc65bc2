namespace NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting
{
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using EltaTor.Logging;
	using Newtonsoft.Json;
	using NorvoFen.CommonInterfaces;
	using ZetaLongPaths;

	/// <summary>The broken links of the last link check of a project, and whether that check ran to its end.</summary>
	public sealed class LinkCheckingPersistanceData
	{
		public List<ProgressInfo> LastScanResults { get; set; } = new List<ProgressInfo>();

		public bool IsCompleted { get; set; }
	}

	/// <summary>What a link check of a project did.</summary>
	public sealed class LinkCheckingProcessResult
	{
		public int CheckedLinkCount { get; set; }

		public int BrokenLinkCount { get; set; }

		/// <summary>The error that stopped the check; null when it ran through.</summary>
		public System.Exception Exception { get; set; }
	}

	/// <summary>
	/// Keeps the results of the last link check in the project folder ("linkcheck.json"), so that
	/// the link check dialog shows them again when it is opened the next time.
	/// </summary>
	public sealed class LinkCheckingPersistanceManager
	{
		public const string FileName = @"linkcheck.json";

		private readonly ZlpDirectoryInfo _projectFolder;

		public LinkCheckingPersistanceManager(ZlpDirectoryInfo projectFolder)
		{
			_projectFolder = projectFolder;
		}

		private ZlpFileInfo filePath => _projectFolder.CombineFile(FileName);

		public void Store(LinkCheckingPersistanceData data)
		{
			File.WriteAllText(filePath.FullName, JsonConvert.SerializeObject(data, Formatting.Indented), Encoding.UTF8);
		}

		/// <summary>The stored results; null when there are none (or, with <paramref name="ignoreErrors"/>, when they cannot be read).</summary>
		public LinkCheckingPersistanceData TryRestore(bool ignoreErrors)
		{
			if (!filePath.Exists)
			{
				return null;
			}

			try
			{
				return JsonConvert.DeserializeObject<LinkCheckingPersistanceData>(File.ReadAllText(filePath.FullName, Encoding.UTF8));
			}
			catch (JsonException x) when (ignoreErrors)
			{
				LogCentral.Current.Warn(x, $@"Cannot read the link check results '{filePath.FullName}'.");
				return null;
			}
		}
	}
}
