namespace EltaTor.Tools.Miscellaneous
{
	using System;
	using Microsoft.Win32;

	/// <summary>Whether the system has a program for a kind of file.</summary>
	public static class FileExtensionRegistration
	{
		/// <summary>True when a program is registered to open files with the extension (e.g. "pdf").</summary>
		public static bool IsFileExtensionRegistered(string extension)
		{
			if (string.IsNullOrEmpty(extension)) return false;
			var name = @"." + extension.TrimStart('.');
			try
			{
				using (var key = Registry.ClassesRoot.OpenSubKey(name))
				{
					var progID = key?.GetValue(string.Empty) as string;
					if (string.IsNullOrEmpty(progID)) return false;
					using (var command = Registry.ClassesRoot.OpenSubKey(progID + @"\shell\open\command"))
					{
						return !string.IsNullOrEmpty(command?.GetValue(string.Empty) as string);
					}
				}
			}
			catch (Exception x) when (x is System.Security.SecurityException || x is UnauthorizedAccessException || x is PlatformNotSupportedException)
			{
				return false;
			}
		}
	}
}
