/*
 * Turns diagnostic logging and profiling on and off by writing or deleting config files in the
 * settings folder, and reads those files back to find where logs and snapshots are written.
 * Initialize points LogCentral at the logging config path. The SetActive methods fill XML
 * templates with macro-based paths, and the TryDetect methods parse those paths back and expand
 * the macros. The folder and file helpers combine the detected folders with the storage manager's
 * log folder, so their contents can be opened, cleared or uploaded. The activation flags are
 * cached on first read and do not follow later toggles within the same process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using NorvoFen.Main.AppHost;
using NorvoFen.Main.ErrorHandling;
using NorvoFen.Main.WebAccess;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

using EltaTor.Common;
using EltaTor.Common.IO.Compression;
using EltaTor.Logging;
using EltaTor.WinForms.Common;

using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.RuntimeApp.Code;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.RuntimeTaskBarBuddy.Logging;
using MoreLinq;
using ZetaLongPaths;

namespace NorvoFen.Main.Logging
{
   public static class LogFileManager
   {
      /// <summary>
      /// Builds a zip of logs, profiling files, exported events and crash dumps, and hands it to
      /// ReportItemsForm for upload. The usings are nested so that the temp staging folder and the
      /// temp zip outlive ShowDialog, and both are deleted only after the dialog is disposed. The
      /// collector fixes its file list when it is constructed here, before the callback stops
      /// profiling and flushes the log, so only files present at this point are copied.
      /// </summary>
      public static void SendLogFilesToElteVan(Exception exception = null)
      {
         using (new WaitCursor(MainHost.GetIntelligentActiveForm()))
         {
            using (var tlfc = new TempLogFileCollector())
            {
               using (var tfc = new ZetaTemporaryFileCreator(".zip"))
               {
                  using (var dialog = new ReportItemsForm(
                              cancelable =>
                              {
                                 // Stop reports whether profiling was running. That flag is
                                 // returned as MustStartProfilingAfterUpload together with the
                                 // uploader settings.
                                 bool mustStartProfilingAfterUpload = NorvoFen.Main.App.ProfilingManager.Stop();

                                 // Writes buffered log entries to disk so that the copies made by
                                 // Collect include the latest lines.
                                 LogCentral.Current.Flush();
                                 cancelable.EnableCancelButton();

                                 // Collect copies the files into the staging folder and returns
                                 // the set to compress. The archive is written to the temp zip
                                 // path, and ClientFilePath below points the uploader at that
                                 // path.
                                 CompressionHelper.CompressHeterogeneousToFile(tlfc.Collect(exception), cancelable.GetCancelable(),
                                                                                    tfc.FilePath);



                                 var uploaderInfos = new global::ZetaUploader.ClientLib.ZetaUploaderInformation
                                 {
                                    Proxy = WebServiceManager.Current.WebProxy,
                                    ServerWebServiceUri = WebServiceManager.ZulServiceUrl,

                                    UserUniqueID = "UPLOADER_USER_ID_PLACEHOLDER",
                                    PasswordMode = global::ZetaUploader.ClientLib.PasswordMode.Musterkombi1_7,
                                    IsPasswordProtected = false,
                                    EMailSubject = "NorvoFen " + RuntimeBase.App.ProducerAssemblyInformation.ApplicationBuildVersionShort + " — " + (exception == null ? "Protokolldateien" : "Fehlerbericht"),
                                    SuggestedFileName = "norvofen-log-files.zip",
                                    EMailReceiverAddresses = new[] { "support-logs@reports.example", },
                                    ClientFilePath = tfc.FilePath,
                                 };


                                 return new ExtendedZetaUploaderInformation
                                 {
                                    Information = uploaderInfos,
                                    MustStartProfilingAfterUpload = mustStartProfilingAfterUpload,
                                 };
                              }, "Informationen senden", "Weitere Anmerkungen", "Die Informationen wurden erfolgreich an den NorvoFen-Support gesendet. Vielen Dank!"))
                  {
                     // The dialog runs modally over the active form, and every temp resource
                     // opened above stays alive while it is open.
                     dialog.ShowDialog(MainHost.GetIntelligentActiveForm());
                  }
               }
            }
         }
      }

      /// <summary>
      /// Gathers candidate folders from the logging config, the profiling config and the storage
      /// manager, and keeps only those that exist and contain something.
      /// </summary>
      private static IList<string> getAllLogFileFolders()
      {
         var pathList = new List<string>
         {
            TryDetectCurrentLogFolderPath(),
            TryDetectCurrentProfilingFolderPath(),
         };

         pathList.Add(((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager?.LogFilesFolder?.FullName);

         // The || short-circuits, so IsEmpty is queried only for folders that exist. Empty folders
         // are dropped, so callers neither open nor report them.
         pathList.RemoveAll(f => !ZlpSafeFileOperations.SafeDirectoryExists(f) || new ZlpDirectoryInfo(f).IsEmpty);


         // Removes duplicates only when two sources give the identical string. The default string
         // comparer is case-sensitive, so paths that differ only in case or by a trailing
         // backslash stay as separate entries.
         var pathHashSet = Enumerable.ToHashSet(pathList);

         return pathHashSet.ToList();
      }

      /// <summary>
      /// Opens each non-empty log folder through the shell, and shows a message only when no folder
      /// qualified.
      /// </summary>
      public static void OpenLogFilesFolders()
      {
         var fpl = getAllLogFileFolders();

         fpl.ForEach(f => MainHost.Instance.ShellExecute(f));

         if (fpl.None())
         {
            MainHost.Instance.MessageBoxShow(
                           MainHost.GetIntelligentActiveForm(),
                           "Es wurden keine Protokolldateien gefunden.",
                           RuntimeBaseConfiguration.ApplicationTitle,
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Asterisk);
         }
      }

      /// <summary>
      /// Applies SafeDeleteDirectoryContents to every folder from getAllLogFileFolders. This
      /// includes the profiling snapshot folder, so the call is not limited to files that match the
      /// log patterns used for upload.
      /// </summary>
      public static void DeleteLogFiles()
      {
         using (new WaitCursor(MainHost.GetIntelligentActiveForm(), WaitCursorOption.PushToScreen))
         {
            var fpl = getAllLogFileFolders();

            fpl.ForEach(ZlpSafeFileOperations.SafeDeleteDirectoryContents);
         }
      }

      /// <summary>
      /// Hooks LogCentral's config lookup so that it always uses the settings-folder config and
      /// stops searching even when that file is absent. The presence of this one file is also what
      /// IsLoggingActivated reports.
      /// </summary>
      public static void Initialize()
      {
         LogCentral.FindConfigurationFilePath += _ => new LogCentralFindConfigurationFilePathResult
         {
            LogFileConfigurationPath         = LogConfigurationFilePath.FullName,
            FinishSearchingEvenIfConfigurationFileDoesNotExists = true,
         };

         Logger.GloballyDisablePasswordProtection = true;
      }

      /// <summary>
      /// Both paths are rebuilt on every access from the settings folder and the entry assembly's
      /// file name. For example, an entry assembly Foo.exe gives Foo.logging.config and
      /// Foo.profiling.config.
      /// </summary>
      private static ZlpFileInfo LogConfigurationFilePath => new ZlpFileInfo(ZlpPathHelper.Combine(((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.MiscSettingsFolderPath.FullName, ApplicationBaseName + ".logging.config"));
      private static ZlpFileInfo ProfilingConfigurationFilePath => new ZlpFileInfo(ZlpPathHelper.Combine(((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager.MiscSettingsFolderPath.FullName, ApplicationBaseName + ".profiling.config"));
      private static string ApplicationBaseName                 => ZlpPathHelper.GetFileNameWithoutExtension(RuntimeBase.App.ProducerAssemblyInformation.EntryAssemblyLocation);

      /// <summary>
      /// The ${...} macro is left unexpanded here. Callers run LogCentral.ExpandFilePathMacros when
      /// they need a real path, while SetLoggingActive and SetProfilingActive write the macro into
      /// the config files unchanged.
      /// </summary>
      private static string DefaultLogFolderPath       => "${CurrentUserStorageBaseFolderPath}" + @"\LogFiles";
      private static string DefaultProfilingFolderPath => "${CurrentUserStorageBaseFolderPath}" + @"\ProfilingSnapshots";


      /// <summary>
      /// These reflect the config files at first read only. The SetActive and SetInactive methods
      /// do not refresh them for the rest of the process.
      /// </summary>
      public static bool IsLoggingActivated   => IsLoggingActivatedLazy.Value;
      public static bool IsProfilingActivated => IsProfilingActivatedLazy.Value;

      private static readonly Lazy<bool> IsLoggingActivatedLazy   = new Lazy<bool>(() => LogConfigurationFilePath.Exists);
      private static readonly Lazy<bool> IsProfilingActivatedLazy = new Lazy<bool>(() => ProfilingConfigurationFilePath.Exists);

      /// <summary>
      /// Defines five size-rolling appenders, each capped at 2MB with 9 backups, which allows up to
      /// ten files per appender. The root logger sends all levels to the main file. The named
      /// loggers WebDep, Publish, Timing and SlimScriptEngine also get their own files, and because
      /// log4net loggers are additive by default, their events reach the main file too.
      /// SetLoggingActive fills the {...} placeholders. TryDetectCurrentLogFolderPath reads back
      /// the first File param, so the main appender must stay first.
      /// </summary>
      private static string loggingConfigurationFileTemplate => @"<?xml version=""1.0"" encoding=""UTF-8"" ?>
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
                                <param name=""Header"" value=""&#xD;&#xA;&#xD;&#xA;----------------------------------------&#xD;&#xA;"" />
                                <param name=""Footer"" value=""&#xD;&#xA;----------------------------------------&#xD;&#xA;&#xD;&#xA;"" />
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
                                <param name=""Header"" value=""&#xD;&#xA;&#xD;&#xA;----------------------------------------&#xD;&#xA;"" />
                                <param name=""Footer"" value=""&#xD;&#xA;----------------------------------------&#xD;&#xA;&#xD;&#xA;"" />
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
                                <param name=""Header"" value=""&#xD;&#xA;&#xD;&#xA;----------------------------------------&#xD;&#xA;"" />
                                <param name=""Footer"" value=""&#xD;&#xA;----------------------------------------&#xD;&#xA;&#xD;&#xA;"" />
                                <param name=""ConversionPattern"" value=""%d [%t] %-5p - %m%n"" />
                            </layout>
                        </appender>

                        <appender name=""TimingAppender"" type=""log4net.Appender.RollingFileAppender"">
                            <param name=""File"" value=""{LogFilePathTiming}"" />
                            <param name=""AppendToFile"" value=""true"" />
                            <param name=""MaxSizeRollBackups"" value=""9"" />
                            <param name=""MaximumFileSize"" value=""2MB"" />
                            <param name=""RollingStyle"" value=""Size"" />
                            <param name=""StaticLogFileName"" value=""true"" />
                            <layout type=""log4net.Layout.PatternLayout"">
                                <param name=""Header"" value=""&#xD;&#xA;&#xD;&#xA;----------------------------------------&#xD;&#xA;"" />
                                <param name=""Footer"" value=""&#xD;&#xA;----------------------------------------&#xD;&#xA;&#xD;&#xA;"" />
                                <param name=""ConversionPattern"" value=""%d [%t] %-5p - %m%n"" />
                            </layout>
                        </appender>

                        <appender name=""SlimScriptEngineAppender"" type=""log4net.Appender.RollingFileAppender"">
                            <param name=""File"" value=""{LogFilePathSlimScriptEngine}"" />
                            <param name=""AppendToFile"" value=""true"" />
                            <param name=""MaxSizeRollBackups"" value=""9"" />
                            <param name=""MaximumFileSize"" value=""2MB"" />
                            <param name=""RollingStyle"" value=""Size"" />
                            <param name=""StaticLogFileName"" value=""true"" />
                            <layout type=""log4net.Layout.PatternLayout"">
                                <param name=""Header"" value=""&#xD;&#xA;&#xD;&#xA;----------------------------------------&#xD;&#xA;"" />
                                <param name=""Footer"" value=""&#xD;&#xA;----------------------------------------&#xD;&#xA;&#xD;&#xA;"" />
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

                        <logger name=""Timing"">
                            <level value=""ALL"" />
                            <appender-ref ref=""TimingAppender"" />
                        </logger>

                        <logger name=""SlimScriptEngine"">
                            <level value=""ALL"" />
                            <appender-ref ref=""SlimScriptEngineAppender"" />
                        </logger>
                    </log4net>
                </configuration>";

      /// <summary>
      /// SetProfilingActive fills the single placeholder, and TryDetectCurrentProfilingFolderPath
      /// reads it back.
      /// </summary>
      private static string profilingConfigurationFileTemplate => @"<?xml version=""1.0"" encoding=""UTF-8"" ?>
                <configuration>
                    <profiling>
                        <add key=""SnapshotFolderPath"" value=""{SnapshotFolderPath}"" />
                    </profiling>
                </configuration>";
      /// <summary>
      /// Both snapshots are built once, on first access, from the cached activation flags. For
      /// logging, the snapshot also takes the folder detected at that moment.
      /// </summary>
      public static LoggingInfos LoggingInfos => LoggingInfosLazy.Value;
      public static ProfilerInfos ProfilerInfos => ProfilerInfosLazy.Value;

      private static readonly Lazy<ProfilerInfos> ProfilerInfosLazy = new Lazy<ProfilerInfos>(() =>
      {
         var info = new ProfilerInfos();

         info.UseProfiler = IsProfilingActivated;

         return info;
      });


      private static readonly Lazy<LoggingInfos> LoggingInfosLazy = new Lazy<LoggingInfos>(() =>
      {
         var info = new LoggingInfos();

         info.IsActive = IsLoggingActivated;
         info.LogFolderBasePath = TryDetectCurrentLogFolderPath();

         return info;
      });


      /// <summary>
      /// Derives the log folder from the File param of the first appender, reloading the XML on
      /// every call. It falls back to the default folder when the config is missing, has no such
      /// param, or the path has no separator. Example:
      /// ${CurrentUserStorageBaseFolderPath}/LogFiles/(...) zp.log becomes
      /// ${CurrentUserStorageBaseFolderPath}\LogFiles, which is then expanded.
      /// </summary>
      private static string TryDetectCurrentLogFolderPath()
      {
         if (LogConfigurationFilePath.Exists)
         {
            var doc = XmlHelper.LoadXmlDocumentFromFile(LogConfigurationFilePath.FullName);
            var node = doc.SelectSingleNode(@"/configuration/log4net/appender/param[attribute::name=""File"" and attribute::value]");

            if (node?.Attributes?["value"] != null)
            {
               var path = node.Attributes["value"].Value;

               // SetLoggingActive writes forward slashes, so they are turned back into backslashes
               // before the code looks for the last separator.
               path = path.Replace('/', '\\');

               var li = path.LastIndexOf('\\');

               if (li >= 0)
               {
                  path = path.Substring(0, li);

                  return LogCentral.ExpandFilePathMacros(path);
               }
            }
         }

         return LogCentral.ExpandFilePathMacros(DefaultLogFolderPath);
      }


      /// <summary>
      /// Unlike the log config, the stored value here is the folder itself. Only trailing
      /// backslashes are trimmed before macro expansion, and a missing file or value falls back to
      /// the default snapshot folder.
      /// </summary>
      public static string TryDetectCurrentProfilingFolderPath()
      {
         if (ProfilingConfigurationFilePath.Exists)
         {
            var doc = XmlHelper.LoadXmlDocumentFromFile(ProfilingConfigurationFilePath.FullName);
            var node = doc.SelectSingleNode(@"/configuration/profiling/add[attribute::key=""SnapshotFolderPath"" and attribute::value]");

            if (node?.Attributes?["value"] != null)
            {
               var path = node.Attributes["value"].Value;

               path = path.Replace('/', '\\').TrimEnd('\\');

               return LogCentral.ExpandFilePathMacros(path);
            }
         }

         return LogCentral.ExpandFilePathMacros(DefaultProfilingFolderPath);
      }

      /// <summary>
      /// This base name is handed to the profiler info file along with the snapshot folder. It is
      /// expanded with the current domain, user and machine names.
      /// </summary>
      private static string GetScriptProfilingLogsBaseFileName()
      {
         return LogCentral.ExpandFilePathMacros("(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp scripting profiling");
      }

      /// <summary>
      /// Creates the expanded default folder, then writes a logging config whose five file paths
      /// still carry the ${...} macros. Each call overwrites the file, and the cached
      /// IsLoggingActivated value does not change.
      /// </summary>
      public static void SetLoggingActive()
      {
         var dir = DefaultLogFolderPath;

         new ZlpDirectoryInfo(LogCentral.ExpandFilePathMacros(dir)).CheckCreate();

         // Each path is combined using backslashes and then converted to forward slashes, for
         // example ${CurrentUserStorageBaseFolderPath}/LogFiles/(...) zp.log.
         var logFile = ZlpPathHelper.Combine(dir.Replace('/', '\\'), @"(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp.log").Replace('\\', '/');
         var webDepFile = ZlpPathHelper.Combine(dir.Replace('/', '\\'), @"(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp webdep-checker.log").Replace('\\', '/');

         var publishFile = ZlpPathHelper.Combine(dir.Replace('/', '\\'), @"(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp publish.log").Replace('\\', '/');
         var timingFile = ZlpPathHelper.Combine(dir.Replace('/', '\\'), @"(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp timing.log").Replace('\\', '/');
         var scriptFile = ZlpPathHelper.Combine(dir.Replace('/', '\\'), @"(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp scripting.log").Replace('\\', '/');


         // The real content
         var content = loggingConfigurationFileTemplate;
         // Replace matches literal text, so a placeholder renamed in the template but not here
         // would be written through unchanged as the File value.
         content = content.Replace("{LogFilePath}", logFile);
         content = content.Replace("{LogFilePathWebDep}", webDepFile);
         content = content.Replace("{LogFilePathPublish}", publishFile);
         content = content.Replace("{LogFilePathTiming}", timingFile);
         content = content.Replace("{LogFilePathSlimScriptEngine}", scriptFile);


         UnicodeString.WriteTextFile(LogConfigurationFilePath, NorvoFenXmlHelper.PrettyPrintXml(content),
                                     Encoding.UTF8, true);


         // LoggingHelper is notified only after the config file exists on disk.
         LoggingHelper.SetLoggingActive();
      }

      /// <summary>
      /// Writes the snapshot folder with its macro unexpanded, then registers the profiler COM
      /// component and writes the info file. The info file must come last, because
      /// TryDetectCurrentProfilingFolderPath reads the config written just above to get the
      /// expanded folder.
      /// </summary>
      public static void SetProfilingActive()
      {
         var dir = DefaultProfilingFolderPath;

         new ZlpDirectoryInfo(LogCentral.ExpandFilePathMacros(dir)).CheckCreate();

         
         // The real content
         var content = profilingConfigurationFileTemplate;
         content = content.Replace("{SnapshotFolderPath}", dir);


         UnicodeString.WriteTextFile(ProfilingConfigurationFilePath, NorvoFenXmlHelper.PrettyPrintXml(content),
                                     Encoding.UTF8, true);


         ProfilerComRegistration.Register();

         ProfilerInformationFileHelper.WriteInfosFile(TryDetectCurrentProfilingFolderPath(), GetScriptProfilingLogsBaseFileName());
      }


      /// <summary>
      /// Only the config file is removed; existing log files stay until DeleteLogFiles runs.
      /// </summary>
      public static void SetLoggingInactive()
      {
         LogConfigurationFilePath.SafeDelete();


         LoggingHelper.SetLoggingInactive();
      }

      /// <summary>
      /// Undoes SetProfilingActive in order: config file, info file, then COM registration.
      /// Snapshot files are left in place.
      /// </summary>
      public static void SetProfilingInactive()
      {                                  
         ProfilingConfigurationFilePath.SafeDelete();

         ProfilerInformationFileHelper.DeleteInfosFile();
         ProfilerComRegistration.Unregister();
      }

      /// <summary>
      /// Lists upload candidates from the storage manager's log folder, the configured log folder
      /// and the profiling folder. The first two may be the same folder, so the array can hold
      /// duplicates, which TempLogFileCollector removes by full name. The *.log.* pattern picks up
      /// rolled backups such as zp.log.1.
      /// </summary>
      internal static ZlpFileInfo[] GetLogAndProfilingFilesPaths()
      {
         var list = new List<ZlpFileInfo>();

         var logDir = ((IGlobalFolderEnvironment)MainHost.Instance).FolderStorageManager?.LogFilesFolder?.FullName;

         if (ZlpSafeFileOperations.SafeDirectoryExists(logDir))
         {
            list.AddRange(ZlpIOHelper.GetFiles(logDir, "*.log"));
            list.AddRange(ZlpIOHelper.GetFiles(logDir, "*.log.*"));
         }


         logDir = TryDetectCurrentLogFolderPath();

         if (ZlpSafeFileOperations.SafeDirectoryExists(logDir))
         {
            list.AddRange(ZlpIOHelper.GetFiles(logDir, "*.log"));
            list.AddRange(ZlpIOHelper.GetFiles(logDir, "*.log.*"));
         }


         // Snapshot, archive and .dtp files are taken from the profiling folder, and a missing
         // folder is skipped.
         var profDir = TryDetectCurrentProfilingFolderPath();

         if (ZlpSafeFileOperations.SafeDirectoryExists(profDir))
         {
            list.AddRange(ZlpIOHelper.GetFiles(profDir, "*.xml"));
            list.AddRange(ZlpIOHelper.GetFiles(profDir, "*.dtp"));
            list.AddRange(ZlpIOHelper.GetFiles(profDir, "*.dtp.*"));
            list.AddRange(ZlpIOHelper.GetFiles(profDir, "*.zip"));
         }

         
         return list.ToArray();
      }
   }
}
