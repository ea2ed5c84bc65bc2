namespace NorvoFen.Upgrading.ClientLibrary.Converter.Information
{
	using System;
	using System.Collections.Generic;

	/// <summary>What the upgrader is asked about: the program's version and the project's settings.</summary>
	public sealed class NeedConvertInputParameter
	{
		public Version MainVersion { get; set; }

		public IDictionary<string, string> ProjectDynamicSettings { get; set; }

		/// <summary>The project's folder; when given, its database is checked against the program's schema.</summary>
		public string ProjectBaseFolderPath { get; set; }

		/// <summary>Makes the address of an online help command (for the converter's messages).</summary>
		public Func<string, string> GetOnlineCommandUrl { get; set; }
	}

	/// <summary>Whether (and how) a project must be upgraded before this program may use it.</summary>
	public sealed class NeedConvertOutputParameter
	{
		public bool NeedConvert { get; set; }

		public bool NeedLegacyConverter { get; set; }

		public bool IsMajorVersionUpgrade { get; set; }
	}
}

namespace NorvoFen.Upgrading.ClientLibrary.Converter.Core
{
	using System;
	using NorvoFen.Upgrading.ClientLibrary.Converter.Information;

	/// <summary>
	/// Tells whether a project was last written by an older program than this one: its setting
	/// "ProducerVersion" (missing in projects of the oldest generation, which need the legacy
	/// converter) against the program's version; for a project folder, its database against the
	/// current schema (what the linked converter adds).
	/// </summary>
	public static class WebProjectUpgrader
	{
		public const string ProjectVersionSettingName = "ProducerVersion";

		public static NeedConvertOutputParameter CheckNeedConvert(NeedConvertInputParameter input)
		{
			if (!string.IsNullOrEmpty(input.ProjectBaseFolderPath))
			{
				var check = NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject.WebProjectUpgradeController.CheckUpdate(
					new NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject.WebProjectUpgradeCheckInformation { WebProjectBaseFolderPath = input.ProjectBaseFolderPath });
				return new NeedConvertOutputParameter
				{
					NeedConvert = check.NeedUpgrade,
					NeedLegacyConverter = check.NeedLegacyConverter,
					IsMajorVersionUpgrade = check.IsMajorVersionUpgrade
				};
			}

			string text = null;
			input.ProjectDynamicSettings?.TryGetValue(ProjectVersionSettingName, out text);
			if (!Version.TryParse(text ?? string.Empty, out var projectVersion))
			{
				return new NeedConvertOutputParameter { NeedConvert = true, NeedLegacyConverter = true };
			}
			return new NeedConvertOutputParameter
			{
				NeedConvert = projectVersion < input.MainVersion,
				IsMajorVersionUpgrade = projectVersion.Major < input.MainVersion.Major
			};
		}
	}
}
