/*
 * Appends timestamped, user-tagged lines to two log files: one beside the executing assembly with
 * a .log extension, and a file of the same name in the user's temp folder. Each path is computed
 * on first use and then cached in its static field. Write failures are swallowed separately for
 * each file, so an unwritable location does not stop the other write.
 */
namespace IxdeRix {
    using System;
    using System.IO;
    using System.Reflection;

    internal static class QuickLogger {
        private static string _logFilePath;
        private static string _secondaryLogFilePath;

        private static string logFilePath {
            get {
                if (_logFilePath == null) {
                    var logFilePath = Path.ChangeExtension(Assembly.GetExecutingAssembly().Location, ".log");
                    // CreateDirectory does nothing if the folder already exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(logFilePath));
                    _logFilePath = logFilePath;
                }

                return _logFilePath;
            }
        }

        private static string secondaryLogFilePath {
            get {
                if (_secondaryLogFilePath == null) {
                    var fileName = Path.GetFileName(Path.ChangeExtension(Assembly.GetExecutingAssembly().Location, ".log"));
                    var tempFolderPath = Path.GetTempPath();
                    Directory.CreateDirectory(tempFolderPath);
                    _secondaryLogFilePath = Path.Combine(tempFolderPath, fileName);
                }

                return _secondaryLogFilePath;
            }
        }

        public static void Log(string text, params object[] args) {
            // Null or empty text writes nothing.
            if (!string.IsNullOrEmpty(text)) {
                var textToWrite = string.Format("[{0}, {1}\\{2}] {3}" + Environment.NewLine, DateTime.Now, Environment.UserDomainName, Environment.UserName, (args == null || args.Length == 0) ? text : string.Format(text, args));
                try {
                    File.AppendAllText(logFilePath, textToWrite);
                } catch (Exception) {
                    // do nothing on purpose here
                }
                try {
                    File.AppendAllText(secondaryLogFilePath, textToWrite);
                } catch (Exception) {
                    // do nothing on purpose here
                }
            }
        }
    }
}
