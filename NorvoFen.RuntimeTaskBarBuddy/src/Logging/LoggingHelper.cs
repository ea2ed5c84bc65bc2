namespace NorvoFen.RuntimeTaskBarBuddy.Logging
{
	using System.Text;
	using EltaTor.Common.IO.Compression;
	using NorvoFen.RuntimeBase;
	using NorvoFen.RuntimeBase.Configuration;
	using ZetaLongPaths;

	/// <summary>
	/// Switches the log files of the tray companion (producer-tbb) on and off together with the main
	/// program's: the tray companion logs when its logging configuration file is there (it reads
	/// Documents\&lt;application title&gt;\Settings\producer-tbb.logging.config when it starts).
	/// </summary>
	public static class LoggingHelper
	{
		private const string TaskBarBuddyBaseName = @"producer-tbb";

		public static ZlpFileInfo LogConfigurationFilePath => miscSettingsFolderPath.CombineFile(TaskBarBuddyBaseName + @".logging.config");

		/// <summary>Writes the tray companion's logging configuration (a rolling log file in the LogFiles folder).</summary>
		public static void SetLoggingActive()
		{
			var logFilePath = ZlpPathHelper.Combine(
				currentUserBaseFolderPath.CombineDirectory(@"LogFiles").FullName,
				@"(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp-tbb.log").Replace('\\', '/');

			var content = loggingConfigurationFileTemplate.Replace(@"{LogFilePath}", logFilePath);
			miscSettingsFolderPath.CheckCreate();
			UnicodeString.WriteTextFile(LogConfigurationFilePath, NorvoFenXmlHelper.PrettyPrintXml(content), Encoding.UTF8, true);
		}

		/// <summary>Removes the tray companion's logging configuration; its log files stay.</summary>
		public static void SetLoggingInactive()
		{
			LogConfigurationFilePath.SafeDelete();
		}

		private static ZlpDirectoryInfo currentUserBaseFolderPath
			=> ZlpDirectoryInfo.GetFolderPath(System.Environment.SpecialFolder.Personal).CombineDirectory(RuntimeBaseConfiguration.ApplicationTitle);

		private static ZlpDirectoryInfo miscSettingsFolderPath => currentUserBaseFolderPath.CombineDirectory(@"Settings");

		private static string loggingConfigurationFileTemplate
			=> @"<?xml version=""1.0"" encoding=""UTF-8"" ?>
                <configuration>
                    <log4net>
                        <appender name=""RollingLogFileAppender"" type=""log4net.Appender.RollingFileAppender"">
                            <param name=""File"" value=""{LogFilePath}"" />
                            <param name=""AppendToFile"" value=""true"" />
                            <param name=""MaxSizeRollBackups"" value=""5"" />
                            <param name=""MaximumFileSize"" value=""2MB"" />
                            <param name=""RollingStyle"" value=""Size"" />
                            <param name=""StaticLogFileName"" value=""true"" />
                            <layout type=""log4net.Layout.PatternLayout"">
                                <param name=""ConversionPattern"" value=""%d [%t] %-5p - %m%n"" />
                            </layout>
                        </appender>
                        <root>
                            <level value=""ALL"" />
                            <appender-ref ref=""RollingLogFileAppender"" />
                        </root>
                    </log4net>
                </configuration>";
	}
}
