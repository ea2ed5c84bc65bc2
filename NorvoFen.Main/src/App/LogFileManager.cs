/*
 * Switches file logging on and off by writing or deleting a log4net configuration file, whose
 * existence alone marks logging as active. SetLoggingActive fills the three file-path placeholders
 * of a built-in template and writes the indented XML. TryDetectCurrentLogFolderPath reads the main
 * appender's File value back to recover the folder, and otherwise falls back to the default macro
 * path. GetLogFilesPaths collects a folder's log files. They are either deleted after a
 * confirmation, or copied with exported event logs and crash dumps into a temporary folder, zipped
 * and handed to an upload dialog. A second report path packs a single exception trace with
 * environment text for the same dialog.
 */
namespace NorvoFen.Main.App
{
	using System;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;
	using EltaTor.Common;
	using EltaTor.Common.IO.Compression;
	using EltaTor.Logging;
	using EltaTor.WinForms.Common;
	using ZetaLongPaths;
	using ZetaLongPaths.Native;
	using NorvoFen.Main.AppHost;
	using NorvoFen.Main.ErrorHandling;
	using NorvoFen.Main.Properties;
	using NorvoFen.Main.ZetaUploader;
	using NorvoFen.RuntimeApp;
	using NorvoFen.RuntimeBase;
	using NorvoFen.RuntimeBase.App;
	using NorvoFen.RuntimeBase.Configuration;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using StringCollection = NorvoFen.RuntimeBase.Collections.StringCollection;

	/// <summary>
	/// FehlerProtokollieren.
	/// </summary>
	public static class LogFileManager
	{
		/// <summary>
		/// Gibt den Dateipfad für die Log-Datei zurück.
		/// </summary>
		public static ZlpFileInfo LogConfigurationFilePath
		{
			// The name is the entry assembly's file name without extension plus ".logging.config",
			// placed in the misc settings folder. For example, an entry assembly "App.exe" gives
			// "App.logging.config".
			get
			{
				string logFileName = RuntimeBase.App.ProducerAssemblyInformation.EntryAssemblyLocation;
				logFileName = ZlpPathHelper.GetFileNameWithoutExtension(logFileName) + ".logging.config";
				logFileName = ZlpPathHelper.Combine(((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.MiscSettingsFolderPath.FullName, logFileName);

				return new ZlpFileInfo(logFileName);
			}  // get
		}  // LogConfigurationFilePath

		/// <summary>
		/// Gibt an, ob der Loggingmechanismus aktiv ist.
		/// </summary>
		public static bool IsLoggingActivated
		{
			get
			{
				// Nothing else is checked: logging counts as active exactly while this file
				// exists. SetLoggingActive writes the file and SetLoggingInactive deletes it.
				return LogConfigurationFilePath.Exists;
			}  // get
		}  // IsLoggingActivated

		/// <summary>
		/// Default-Log-Ordner.
		/// </summary>
		public static string DefaultLogFolderPath
		{
			get
			{
				// The macro is returned unexpanded. Callers get this text both when no folder was
				// given and when detection fails.
				return @"${CurrentUserStorageBaseFolderPath}\LogFiles";
			}
		} // DefaultLogFolderPath

		/// <summary>
		/// Aktiviert das Loggen in Logdateien.
		/// </summary>
		/// <param name="logFolderPath">Der Log-Ordner.</param>
		public static void SetLoggingActive(string logFolderPath)
		{
			// A null or empty argument falls back to the default macro path.
			if (string.IsNullOrEmpty(logFolderPath)) logFolderPath = DefaultLogFolderPath;
			// Only the folder creation uses the expanded path. The file paths below are built from
			// the original text, so a macro folder stays in macro form inside the written
			// configuration.
			new ZlpDirectoryInfo(LogCentral.ExpandFilePathMacros(logFolderPath)).CheckCreate();

			// Backslashes are normalised before Combine, and the result is turned into forward
			// slashes for the configuration. The ${Environment...} parts are left in the text as
			// macros, so each domain, user and machine gets its own file name. The next two lines
			// follow the same pattern for the web dependency and publish logs.
			var logFilePath = (ZlpPathHelper.Combine(logFolderPath.Replace('/', '\\'), "(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp.log")).Replace('\\', '/');
			var logFilePathWebDep = (ZlpPathHelper.Combine(logFolderPath.Replace('/', '\\'), "(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp webdep-checker.log")).Replace('\\', '/');
			var logFilePathPublish = (ZlpPathHelper.Combine(logFolderPath.Replace('/', '\\'), "(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp publish.log")).Replace('\\', '/');

			// Plain text replacement of the three placeholders; the template contains no other
			// brace-delimited names.
			var logConfigurationFileText = loggingConfigurationFileTemplate;
			logConfigurationFileText = logConfigurationFileText.Replace("{LogFilePath}", logFilePath);
			logConfigurationFileText = logConfigurationFileText.Replace("{LogFilePathWebDep}", logFilePathWebDep);
			logConfigurationFileText = logConfigurationFileText.Replace("{LogFilePathPublish}", logFilePathPublish);
			// prettyPrintXml parses the filled template. A folder path containing characters such
			// as & or " makes that parse throw before anything is written.
			UnicodeString.WriteTextFile(LogConfigurationFilePath, prettyPrintXml(logConfigurationFileText), Encoding.UTF8, true);
		}  // SetLoggingActive

		/// <summary>
		/// Deaktiviert das Loggen.
		/// </summary>
		public static void SetLoggingInactive()
		{
			// Deactivation only removes the configuration file; existing log files stay in place.
			LogConfigurationFilePath.SafeDelete();
		} // SetLoggingInactive

		/// <summary>
		/// Löscht alle Log-Dateien.
		/// </summary>
		/// <param name="logFolderPath">Der Log-Ordner.</param>
		public static void DeleteAllLogFiles(string logFolderPath = null)
		{
			using (new WaitCursor(MainHost.GetIntelligentActiveForm()))
			{
				// With no folder given, this searches the folder storage manager's LogFilesFolder,
				// not the folder named in the configuration.
				var logFilePaths = GetLogFilesPaths(logFolderPath);
				if (logFilePaths is null || logFilePaths.Length == 0)
				{
					MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), Resources.Str_LogFileManager_NoLogfilesWereFound, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				} // if

				var messageBoxInformation = new NorvoFen.ExtendedControls.Core.Specialized.MessageBox.MyMessageBoxInformation
				{
					Owner = MainHost.GetIntelligentActiveForm(),
					Text = Resources.Str_LogFileManager_DoYouReallyWantToDeleteAllLogfiles,
					Caption = RuntimeBaseConfiguration.ApplicationTitle,
					Buttons = MessageBoxButtons.YesNo,
					Icon = MessageBoxIcon.Question,
					DefaultButton = MessageBoxDefaultButton.Button2,
				};
				// The Yes and No buttons get custom captions. Button2 is the default, so pressing
				// Enter cancels the delete.
				messageBoxInformation.SetButtonText(DialogResult.Yes, Resources.SR_DeleteLogFiles);
				messageBoxInformation.SetButtonText(DialogResult.No, Resources.SR_Cancel);

				if (MainHost.Instance.MessageBoxShow(messageBoxInformation) == DialogResult.Yes)
				{
					// A file counts as failed when it still exists after SafeDeleteFile. A
					// deletion that could not happen therefore shows up only in this count, not as
					// an exception.
					int failureCount = 0;
					foreach (var item in logFilePaths)
					{
						item.SafeDeleteFile();
						if (item.SafeExists())
						{
							failureCount++;
						} // if
					}

					// failureCount chooses which of the two resource messages is shown; the dialog
					// does not report the count itself.
					var suffix = failureCount > 0
						? Resources.Str_LogFileManager_DeletedSuccessfully
						: Resources.Str_LogFileManager_TheLogfilesWereDeletedSuccessfully;
					MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), suffix, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				} // if
			} // using
		} // DeleteAllLogFiles

		/// <summary>
		/// Läßt sich potentielle Logdateien liefern.
		/// </summary>
		/// <param name="logFolderPath">Der Ordner.</param>
		/// <returns>Logdateien.</returns>
		internal static ZlpFileInfo[] GetLogFilesPaths(string logFolderPath = null)
		{
			var logFolder = string.IsNullOrEmpty(logFolderPath) ? ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.LogFilesFolder : new ZlpDirectoryInfo(logFolderPath);

			var logFilePaths = new System.Collections.Generic.List<ZlpFileInfo>();
			// "*.log" matches the current files. "*.log.*" matches numbered backups such as "x
			// zp.log.1", which the size-rolled appenders in the template create.
			logFilePaths.AddRange(ZlpIOHelper.GetFiles(logFolder.FullName, "*.log"));
			logFilePaths.AddRange(ZlpIOHelper.GetFiles(logFolder.FullName, "*.log.*"));

			return logFilePaths.ToArray();
		} // GetLogFilesPaths

		/// <summary>
		/// Sendet die Log-Dateien an den Support.
		/// </summary>
		/// <param name="logFolderPath">Der Pfad.</param>
		public static void SendLogFilesToElteVan(string logFolderPath)
		{
			using (new WaitCursor(MainHost.GetIntelligentActiveForm()))
			{
				var logFilePaths = GetLogFilesPaths(logFolderPath);
				if (logFilePaths is null || logFilePaths.Length == 0)
				{
					MainHost.Instance.MessageBoxShow(MainHost.GetIntelligentActiveForm(), Resources.Str_LogFileManager_NoLogfilesWereFound, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				} // if

				// The GUID-named folder under the temp path keeps separate runs apart. The finally
				// block deletes it whether the dialog succeeds, fails or is cancelled.
				var tempFolderPath = ZlpDirectoryInfo.GetTemp().CombineDirectory($"zp-temp-logfiles-{System.Guid.NewGuid():n}").CheckCreate();
				var tempLogFilePaths = new StringCollection();
				try
				{
					// The delegate passed to ReportItemsForm builds the upload. It copies the logs
					// into the temp folder, adds exported event logs and crash dumps, and zips
					// everything together with the environment text.
					using (var dlg = new ReportItemsForm(() =>
					{
						foreach (var logFilePath in logFilePaths)
						{
							var tempLogFilePath = tempFolderPath.CombineFile(logFilePath.Name);
							// Overwrite is allowed. All source files come from one folder, so
							// their names are already distinct in the temp folder.
							logFilePath.CopyTo(tempLogFilePath, true);
							tempLogFilePaths.Add(tempLogFilePath.FullName);
						}

						// Windows Event-Logs exportieren und mitliefern.
						var evtLogFilePaths = EventViewerExporter.ExportToFolder(tempFolderPath);
						tempLogFilePaths.AddRange(evtLogFilePaths);

						// CrashDump-Dateien exportieren und mitliefern.
						var crashDumpFilePaths = CrashDumpExporter.ExportToFolder(tempFolderPath);
						tempLogFilePaths.AddRange(crashDumpFilePaths);

						// Sendeinfo.
						var infos = new ZetaUploaderCommunicationClientTransferInformation2
						{
							EMailSubject = $"NorvoFen {RuntimeBase.App.ProducerAssemblyInformation.ApplicationBuildVersionShort} - Protokolldateien",
							FileName = "norvofen-log-files.zip",
							AdditionalRemarks = RuntimeBaseConfiguration.ReplaceApplicationTitle(Resources.Str_LogFileManager_AdditionalRemarks),
							EMailReceiverAddresses = new[] { "report-logs@support.example", "passwordMode-DoNotSend@configuration.uploader.example" },
						};
						// This is a mixed archive: the copied files on disk plus an in-memory text
						// entry named system-environment.txt.
						var compressInfos = new CompressHeterogeneousInfos();
						compressInfos.AddFiles(tempLogFilePaths.ToArray());
						compressInfos.AddString(LoggingInformation.All, "system-environment.txt");
						infos.FileContent = CompressionHelper.CompressHeterogeneous(compressInfos);

						return infos;
					}, "Protokolldateien senden", "Weitere Anmerkungen", "Die Protokolldateien wurden erfolgreich an den NorvoFen-Support gesendet. Vielen Dank!"))
					{
						dlg.ShowDialog(MainHost.GetIntelligentActiveForm());
					} // using
				}
				finally
				{
					tempFolderPath.SafeDelete();
				} // try
			} // using
		}  // SendLogFilesToElteVan

		/// <summary>
		/// Versucht den aktuellen Log-Ordner zu erfahren.
		/// </summary>
		/// <returns>Ergebnis.</returns>
		public static string TryDetectCurrentLogFolderPath()
		{
			// Log-Konfigurationsdatei da?
			if (LogConfigurationFilePath.Exists)
			{
				// The file read here is the one SetLoggingActive writes, so its structure follows
				// the template below.
				var xml = XmlHelper.LoadXmlDocumentFromFile(LogConfigurationFilePath.FullName);

				// Diese Xml-Struktur ist in der Bereitstellungsdatei des Loggers festgelegt!!!!
				var node = xml.SelectSingleNode(@"/configuration/log4net/appender/param[attribute::name=""File"" and attribute::value]");
				// The match needs a param named File that has a value attribute. Any other
				// structure falls through to the default path.
				if (node is { Attributes: { } } && node.Attributes["value"] is not null)
				{
					var value = node.Attributes["value"].Value;

					// Sämtliche Nicht-Windows-Schrägstriche mach ich sicherheitshalber raus.
					value = value.Replace('/', '\\');

					// Dateinamen abtrennen.
					var index = value.LastIndexOf('\\');
					// Everything before the last separator is the folder. For example, "C:/Logs/a
					// zp.log" becomes "C:\Logs". A value with no separator falls back to the
					// default.
					if (index >= 0)
					{
						value = value.Substring(0, index);
						return value;
					} // if
				} // if
			} // if

			// This returns the macro form, not an expanded path.
			return DefaultLogFolderPath;
		} // TryDetectCurrentLogFolderPath

		/// <summary>
		/// Fehler an den Support melden.
		/// </summary>
		/// <param name="exception">Der Fehler.</param>
		public static void ReportExceptionToElteVan(System.Exception exception)
		{
			using (var dlg = new ReportItemsForm(() =>
			{
				var infos = new ZetaUploaderCommunicationClientTransferInformation2
				{
					EMailSubject = $"NorvoFen {RuntimeBase.App.ProducerAssemblyInformation.ApplicationBuildVersionShort} - Fehlerbericht",
					FileName = "norvofen-error.zip",
					EMailReceiverAddresses = new[] { "report-error@support.example", "passwordMode-DoNotSend@configuration.uploader.example" },
				};
				// This holds only two in-memory strings, the exception trace and the environment
				// text, with no files.
				var compressInfos = new CompressStringsInfo();
				compressInfos.AddString(Logger.MakeTraceMessage(exception), "error-message.txt");
				compressInfos.AddString(LoggingInformation.All, "system-environment.txt");
				infos.FileContent = CompressionHelper.CompressStrings(compressInfos);

				return infos;
			}))
			{
				dlg.ShowDialog(MainHost.GetIntelligentActiveForm());
			} // using
		} // ReportExceptionToElteVan

		/// <summary>
		/// Log-Konfigurationsdatei.
		/// </summary>
		private static string loggingConfigurationFileTemplate
		{
			get
			{
				// The template defines three size-rolled appenders, each holding up to 2MB plus 9
				// backups. The root logger sends every level to the main file. The "WebDep" and
				// "Publish" loggers also write to their own files, and because log4net loggers are
				// additive by default, their messages reach the main file too.
				var loggingConfigurationFileTemplate =
					@"<?xml version=""1.0"" encoding=""UTF-8"" ?>
					<configuration>
						<log4net>
							<appender name=""RollingLogFileAppender"" type=""log4net.Appender.RollingFileAppender"">
								<param name=""File"" value=""{LogFilePath}"" />
								<param name=""AppendToFile"" value=""true"" />
								<param name=""MaxSizeRollBackups"" value=""9"" />
								<param name=""MaximumFileSize"" value=""2MB"" />
								<param name=""RollingStyle"" value=""Size"" />
								<param name=""StaticLogFileName"" value=""true"" />
								<layout type=""log4net.Layout.PatternLayout"">
									<param name=""Header"" value=""----------------------------------------"" />
									<param name=""Footer"" value=""----------------------------------------"" />
									<param name=""ConversionPattern"" value=""%d [%t] %-5p - %m%n"" />
								</layout>
							</appender>

							<appender name=""WebDepAppender"" type=""log4net.Appender.RollingFileAppender"">
								<param name=""File"" value=""{LogFilePathWebDep}"" />
								<param name=""AppendToFile"" value=""true"" />
								<param name=""MaxSizeRollBackups"" value=""9"" />
								<param name=""MaximumFileSize"" value=""2MB"" />
								<param name=""RollingStyle"" value=""Size"" />
								<param name=""StaticLogFileName"" value=""true"" />
								<layout type=""log4net.Layout.PatternLayout"">
									<param name=""Header"" value=""----------------------------------------"" />
									<param name=""Footer"" value=""----------------------------------------"" />
									<param name=""ConversionPattern"" value=""%d [%t] %-5p - %m%n"" />
								</layout>
							</appender>

							<appender name=""PublishAppender"" type=""log4net.Appender.RollingFileAppender"">
								<param name=""File"" value=""{LogFilePathPublish}"" />
								<param name=""AppendToFile"" value=""true"" />
								<param name=""MaxSizeRollBackups"" value=""9"" />
								<param name=""MaximumFileSize"" value=""2MB"" />
								<param name=""RollingStyle"" value=""Size"" />
								<param name=""StaticLogFileName"" value=""true"" />
								<layout type=""log4net.Layout.PatternLayout"">
									<param name=""Header"" value=""----------------------------------------"" />
									<param name=""Footer"" value=""----------------------------------------"" />
									<param name=""ConversionPattern"" value=""%d [%t] %-5p - %m%n"" />
								</layout>
							</appender>

							<root>
								<level value=""ALL"" />
								<appender-ref ref=""RollingLogFileAppender"" />
							</root>

							<logger name=""WebDep"">
								<level value=""ALL"" />
								<appender-ref ref=""WebDepAppender"" />
							</logger>

							<logger name=""Publish"">
								<level value=""ALL"" />
								<appender-ref ref=""PublishAppender"" />
							</logger>
						</log4net>
					</configuration>
				";
				return loggingConfigurationFileTemplate;
			}  // get
		} // loggingConfigurationFileTemplate

		/// <summary>
		/// Dateinamen aus Executable-Namen bilden.
		/// </summary>
		private static string ApplicationBaseName
		{
			get
			{
				// This builds the same base name that LogConfigurationFilePath uses for the
				// configuration file.
				var baseName = ZlpPathHelper.GetFileNameWithoutExtension(ProducerAssemblyInformation.EntryAssemblyLocation);
				return baseName;
			}  // get
		} // ApplicationBaseName

		/// <summary>
		/// Formatiert das Xml mit Einrückungen.
		/// </summary>
		/// <param name="xml">Der XML-Text.</param>
		/// <returns>Die Formatierung.</returns>
		private static string prettyPrintXml(string xml)
		{
			// LoadXml throws on malformed input, so callers get an exception rather than
			// unformatted text.
			var document = new XmlDocument();
			document.LoadXml(xml);

			// Tabs and the platform newline give the written file its indentation. UTF-8 without a
			// BOM keeps a byte-order mark out of the decoded string.
			var salida = new XmlWriterSettings
			{
				Indent = true,
				IndentChars = "\t",
				NewLineChars = Environment.NewLine,
				NewLineHandling = NewLineHandling.Replace,
				Encoding = new UTF8Encoding(false),
			};

			using (var stream = new MemoryStream())
			{
				using (XmlWriter xmlTextWriter = XmlWriter.Create(stream, salida))
				{
					document.Save(xmlTextWriter);
					return Encoding.UTF8.GetString(stream.ToArray());
				} // using
			} // using
		} // prettyPrintXml
	}  // class LogFileManager
}
