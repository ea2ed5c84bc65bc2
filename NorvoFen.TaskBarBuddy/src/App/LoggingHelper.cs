/*
 * Writes a default log4net configuration file for the running program the first time logging is
 * set up, and leaves an existing file untouched. The file goes to Documents\<application
 * title>\Settings and is named after the entry assembly; for example, an entry file tbb.exe gives
 * tbb.logging.config. The template configures one size-based rolling file appender that receives
 * every log level.
 */
using System.Text;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.App;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBase;
using EltaTor.Common.IO.Compression;

namespace NorvoFen.TaskBarBuddy.App
{
    internal static class LoggingHelper
    {
        public static void SetLoggingActive()
        {
            if (!LogConfigurationFilePath.SafeExists())
            {
                // The log folder is still a placeholder at this point. The path is built with
                // backslashes for ZlpPathHelper and then switched to forward slashes for the XML.
                // The ${Environment...} markers in the file name are not replaced in this method.
                var logFilePath = ZlpPathHelper.Combine(DefaultLogFolderPath.Replace('/', '\\'), "(${Environment.UserDomainName}#${Environment.UserName} @ ${Environment.MachineName}) zp-tbb.log").Replace('\\', '/');

                var content = loggingConfigurationFileTemplate;
                content = content.Replace("{LogFilePath}", logFilePath);
                // This replacement runs after {LogFilePath} is inserted, so it also resolves the
                // placeholder inside the log file path, giving Documents\<title>\LogFiles.
                content = content.Replace("${CurrentUserStorageBaseFolderPath}", CurrentUserBaseFolderPath.FullName);

                UnicodeString.WriteTextFile(LogConfigurationFilePath, NorvoFenXmlHelper.PrettyPrintXml(content), Encoding.UTF8, true, UnicodeString.HtmlCharSetChange.Change);
            }
        }

        public static ZlpFileInfo LogConfigurationFilePath => MiscSettingsFolderPath.CombineFile(ApplicationBaseName + ".logging.config");

        private static ZlpDirectoryInfo CurrentUserBaseFolderPath
            => ZlpDirectoryInfo.GetFolderPath(System.Environment.SpecialFolder.Personal).CombineDirectory(RuntimeBaseConfiguration.ApplicationTitle);

        private static ZlpDirectoryInfo MiscSettingsFolderPath => CurrentUserBaseFolderPath.CombineDirectory("Settings");

        private static string ApplicationBaseName => ZlpPathHelper.GetFileNameWithoutExtension(ProducerAssemblyInformation.EntryAssemblyLocation);
        private static string DefaultLogFolderPath => "${CurrentUserStorageBaseFolderPath}\\LogFiles";

        /// <summary>
        /// Size rolling with MaxSizeRollBackups 5 and MaximumFileSize 2MB keeps the current file
        /// plus up to five 2 MB backups, roughly 12 MB in all. StaticLogFileName keeps writing to
        /// the same file name.
        /// </summary>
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
                                <param name=""Header"" value=""&#xD;&#xA;&#xD;&#xA;----------------------------------------&#xD;&#xA;"" />
                                <param name=""Footer"" value=""&#xD;&#xA;----------------------------------------&#xD;&#xA;&#xD;&#xA;"" />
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
