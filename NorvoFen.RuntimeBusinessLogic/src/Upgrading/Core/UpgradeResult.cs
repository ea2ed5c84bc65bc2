namespace NorvoFen.RuntimeBusinessLogic.Upgrading.Core
{
	using System;
	using System.Collections.Generic;

	/// <summary>What an upgrade of a project (<see cref="UpgradeController.UpgradeEverything"/>) did.</summary>
	public sealed class UpgradeResult
	{
		public enum EntryType
		{
			Error,
			Warning,
			Info
		}

		public enum RebuildType
		{
			NoRebuild,
			WantBuild,
			WantRebuild
		}

		/// <summary>The folder of the upgraded project.</summary>
		public string ProjectBasePath { get; set; }

		public List<Exception> Exceptions { get; } = new List<Exception>();

		public List<Exception> IgnoredValidationExceptions { get; } = new List<Exception>();

		public List<Tuple<EntryType, string>> ErrorsWarningsAndInfos { get; } = new List<Tuple<EntryType, string>>();

		public RebuildType RebuildSuggestion { get; set; }

		/// <summary>The copy of the project kept after a failed upgrade; null when none.</summary>
		public string TemporaryProjectOnErrorFolderPath { get; set; }
	}
}
