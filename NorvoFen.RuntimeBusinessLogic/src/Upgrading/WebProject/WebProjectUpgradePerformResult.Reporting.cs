namespace NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>What an upgrade run has to tell the user: its errors, warnings and infos, and what goes with a report of it.</summary>
	public sealed partial class WebProjectUpgradePerformResult
	{
		public enum EntryType
		{
			Error,
			Warning,
			Info
		}

		public List<ErrorWarningInfo> ErrorsAndWarnings { get; set; } = new List<ErrorWarningInfo>();

		/// <summary>The validation errors the run was told to pass over.</summary>
		public List<Exception> IgnoredValidationExceptions { get; set; } = new List<Exception>();

		/// <summary>The copy of the project the converter worked on when it failed (kept for a report); null when none.</summary>
		public string TemporaryProjectOnErrorFolderPath { get; set; }

		/// <summary>Further files that go with a report of the run; null when none.</summary>
		public string[] AdditionalFilesToSendDuringProjectReporting { get; set; }

		/// <summary>Whether there are exceptions or messages to show.</summary>
		public bool AnythingToShowToEndUser => Exceptions.Count > 0 || ErrorsAndWarnings.Count > 0;

		/// <summary>Whether all there is to show are infos (no exception, error or warning).</summary>
		public bool HasEndUserInfosOnly()
		{
			return Exceptions.Count == 0 && ErrorsAndWarnings.Count > 0 && ErrorsAndWarnings.All(e => e.Type == EntryType.Info);
		}

		/// <summary>The infos of the run for the user, one a line; empty when there are none.</summary>
		public string EndUserInfos => string.Join(
			Environment.NewLine,
			ErrorsAndWarnings.Where(e => e.Type == EntryType.Info && !string.IsNullOrEmpty(e.Text)).Select(e => e.Text));

		/// <summary>One exception for all there is to show: the only exception, or one whose message lists the errors and warnings.</summary>
		public Exception GetException()
		{
			if (Exceptions.Count == 1 && ErrorsAndWarnings.All(e => e.Error == Exceptions[0] || e.Type == EntryType.Info))
			{
				return Exceptions[0];
			}

			var lines = Exceptions.Select(x => x.Message)
				.Concat(ErrorsAndWarnings.Where(e => e.Error == null || !Exceptions.Contains(e.Error)).Select(e => e.Text))
				.Where(t => !string.IsNullOrEmpty(t))
				.Distinct();
			return new AggregateException(string.Join(Environment.NewLine, lines), Exceptions);
		}
	}

	/// <summary>An error, warning or info of an upgrade run.</summary>
	public sealed class ErrorWarningInfo
	{
		public Exception Error { get; set; }

		public string Text { get; set; }

		public WebProjectUpgradePerformResult.EntryType Type { get; set; }
	}
}
