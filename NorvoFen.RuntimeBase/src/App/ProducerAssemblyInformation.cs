namespace NorvoFen.RuntimeBase.App
{
	using System;
	using System.IO;
	using System.Reflection;

	/// <summary>
	/// Version, date and flavour of the running program, read from its entry assembly.
	/// </summary>
	public static class ProducerAssemblyInformation
	{
		private static Assembly EntryAssembly => Assembly.GetEntryAssembly() ?? typeof(ProducerAssemblyInformation).Assembly;

		/// <summary>
		/// Full path of the program's executable.
		/// </summary>
		public static string EntryAssemblyLocation => EntryAssembly.Location;

		public static Version EntryAssemblyVersion => EntryAssembly.GetName().Version;

		public static Version ApplicationBuildVersion => EntryAssemblyVersion;

		/// <summary>
		/// Major and minor version, e.g. "16.2".
		/// </summary>
		public static string ApplicationBuildVersionShort => ApplicationBuildVersion.ToString(2);

		/// <summary>
		/// When the executable was built (its file's last write time).
		/// </summary>
		public static DateTime ApplicationBuildDate
		{
			get
			{
				var location = EntryAssemblyLocation;
				return string.IsNullOrEmpty(location) || !File.Exists(location)
					? DateTime.MinValue
					: File.GetLastWriteTime(location);
			}
		}

		/// <summary>
		/// The build configuration the executable names (e.g. "Release"), "Release" when it names none.
		/// </summary>
		public static string ApplicationBuildFlavour
		{
			get
			{
				var attribute = (AssemblyConfigurationAttribute)Attribute.GetCustomAttribute(EntryAssembly, typeof(AssemblyConfigurationAttribute));
				return string.IsNullOrEmpty(attribute?.Configuration) ? "Release" : attribute.Configuration;
			}
		}
	}
}
