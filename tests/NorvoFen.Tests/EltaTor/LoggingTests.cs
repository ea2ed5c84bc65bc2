/*
 * Checks the logging layer in three tests. The first has LogCentral write through a log4net
 * configuration found via its FindConfigurationFilePath event, with path macros expanded and a
 * password masked. The second covers trace messages for nested exceptions, text indenting and
 * macro expansion. The third covers the environment summary, which handlers can extend.
 */
using System;
using System.IO;
using EltaTor.Logging;
using Xunit;

namespace NorvoFen.Tests.EltaTor
{
    public class LoggingTests
    {
        // LogCentral reads its configuration once per process: the test runs in its own AppDomain.
        [Fact]
        public void LogCentral_WritesTheFileThatTheFoundConfigurationNames()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The new domain reuses the current setup so the test assemblies load there. Unloading
            // it in finally discards LogCentral's state.
            var domain = AppDomain.CreateDomain("logging", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // LogWriter derives from MarshalByRefObject, so Write runs inside the new domain
                // through a proxy.
                var writer = (LogWriter)domain.CreateInstanceAndUnwrap(typeof(LogWriter).Assembly.FullName, typeof(LogWriter).FullName);
                writer.Write(folder);

                // The name follows the configured path once its macros are expanded: the folder
                // from the environment variable, then the user name.
                var logFile = Path.Combine(folder, "LogFiles", "(" + Environment.UserName + ") zp.log");
                var text = File.ReadAllText(logFile);
                // The pattern %-5p pads the level to five characters, so "INFO" is followed by two
                // spaces before " - ", while "ERROR" needs none.
                Assert.Contains("INFO  - Application started. Version 16.0.", text);
                // The exception is written on the line after the message.
                Assert.Contains("ERROR - Upload failed" + Environment.NewLine + "System.InvalidOperationException: no connection", text);
                Assert.Contains("WARN  - ftp login password=***", text);
                // The value after "password=" is replaced by asterisks.
                Assert.DoesNotContain("secret", text);
                // The named logger writes through the same root appender.
                Assert.Contains("INFO  - [WebDep] checked", text);
            }
            finally
            {
                AppDomain.Unload(domain);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Logger_FormatsExceptionsAndIndents()
        {
            Exception exception;
            try
            {
                throw new InvalidOperationException("outer", new ArgumentException("inner"));
            }
            catch (Exception x)
            {
                exception = x;
            }

            // The trace message starts with the outer exception and includes the inner one.
            var text = Logger.MakeTraceMessage(exception);
            Assert.StartsWith("System.InvalidOperationException: outer", text);
            Assert.Contains("System.ArgumentException: inner", text);
            // Each line of the input is prefixed, and the lines are joined with
            // Environment.NewLine.
            Assert.Equal("    a" + Environment.NewLine + "    b", Logger.IndentText("a\r\nb", "    "));
            // A known macro is expanded and an unknown one is left as written.
            Assert.Equal(Environment.MachineName + "/${NoSuchMacro}", LogCentral.ExpandFilePathMacros("${Environment.MachineName}/${NoSuchMacro}"));
        }

        [Fact]
        public void LoggingInformation_AddsWhatTheApplicationKnows()
        {
            // The event is static, so the handler is removed in finally.
            EventHandler<NeedMoreInfoEventArgs> handler = (_, args) => args.MoreInformation = "LicenseKey: FREE";
            LoggingInformation.NeedMoreInfo += handler;
            try
            {
                var all = LoggingInformation.All;
                Assert.Contains("MachineName: " + Environment.MachineName, all);
                Assert.Contains("LicenseKey: FREE", all);
            }
            finally
            {
                LoggingInformation.NeedMoreInfo -= handler;
            }
        }

        public sealed class LogWriter : MarshalByRefObject
        {
            public void Write(string folder)
            {
                var configPath = Path.Combine(folder, "test.logging.config");
                // The configured file path names this variable as a macro.
                Environment.SetEnvironmentVariable("CurrentUserStorageBaseFolderPath", folder);
                File.WriteAllText(configPath, @"<?xml version=""1.0"" encoding=""UTF-8"" ?>
<configuration>
  <log4net>
    <appender name=""RollingLogFileAppender"" type=""log4net.Appender.RollingFileAppender"">
      <param name=""File"" value=""${CurrentUserStorageBaseFolderPath}/LogFiles/(${Environment.UserName}) zp.log"" />
      <param name=""AppendToFile"" value=""true"" />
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
</configuration>");

                // FinishSearchingEvenIfConfigurationFileDoesNotExists stops the search at this
                // path.
                LogCentral.FindConfigurationFilePath += _ => new LogCentralFindConfigurationFilePathResult
                {
                    LogFileConfigurationPath = configPath,
                    FinishSearchingEvenIfConfigurationFileDoesNotExists = true
                };

                // The format arguments are filled into the message.
                LogCentral.Current.Info("Application started. Version {0}, date {1}.", "16.0.1", "2026-12-18");
                LogCentral.Current.Error(new InvalidOperationException("no connection"), "Upload failed");
                LogCentral.Current.LogWarn("ftp login password=secret");
                LogCentral.Current["WebDep"].Info("[WebDep] checked");
                // Flushes so the file is complete before the calling domain reads it.
                LogCentral.Current.Flush();
            }
        }
    }
}
