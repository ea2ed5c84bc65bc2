namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files
{
	using System;
	using System.Linq;

	/// <summary>
	/// The allowed file types as the user enters them ("pdf; .doc, *.zip"): as a file dialog's
	/// pattern and as a test of an extension. No types mean all files.
	/// </summary>
	public static class FileTypesNormalizationHelper
	{
		private static string[] split(string fileTypes)
		{
			return (fileTypes ?? string.Empty)
				.Split(new[] { ';', ',', ' ', '|' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(t => t.TrimStart('*').TrimStart('.').ToLowerInvariant())
				.Where(t => t.Length > 0)
				.Distinct()
				.ToArray();
		}

		/// <summary>The types as a file dialog's pattern, e.g. "*.pdf;*.doc"; "*.*" for all files.</summary>
		public static string Normalize(string fileTypes)
		{
			var types = split(fileTypes);
			return types.Length == 0 ? @"*.*" : string.Join(@";", types.Select(t => @"*." + t));
		}

		/// <summary>Whether a file extension (with or without its dot) is one of the types.</summary>
		public static bool IsMatch(string fileExtension, string fileTypes)
		{
			var types = split(fileTypes);
			return types.Length == 0 || types.Contains((fileExtension ?? string.Empty).TrimStart('.').ToLowerInvariant());
		}
	}
}
