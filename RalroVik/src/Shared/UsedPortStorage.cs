/*
 * Records which process uses which port by writing marker files to the temp folder, named
 * norvofen.<processId>.<port>.tmp, with optional content inside. StoreUsedPort and ClearUsedPort
 * act on the current process ID only. GetProcessPortInfos scans every matching file, parses the ID
 * and port from the name and reads the content. IpcNotifier later connects to a record's port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using Diagnostics = System.Diagnostics;

namespace RalroVik.Shared
{
    internal static class UsedPortStorage
    {
        private const string FileNameFormat        = @"norvofen.{0}.{1}.tmp";
        private const string FileNameSearchPattern = @"norvofen.*.tmp";
        /// <summary>
        /// Matched against the name without ".tmp". Example: "norvofen.1234.8080" gives groups 1234
        /// and 8080.
        /// </summary>
        private const string FileNameRegexPattern  = @"^norvofen\.(\d+)\.(\d+)$";

        private static string getFolderPath()
        {
            return System.IO.Path.GetTempPath();
        }

        private static string getFileName(int port)
        {
            // Example: port 8080 in process 1234 gives "norvofen.1234.8080.tmp".
            return string.Format(FileNameFormat, Diagnostics.Process.GetCurrentProcess().Id, port);
        }

        /// <summary>
        /// Stores used port.
        /// </summary>
        /// <param name="port">Port number.</param>
        /// <param name="content">Some content to store inside temp file (file name stores process ID and port number).</param>
        public static void StoreUsedPort(int port, string content = null)
        {
            var path = getFolderPath();
            Directory.CreateDirectory(path);

            var fileName = getFileName(port);
            var filePath = System.IO.Path.Combine(path, fileName);
            // Overwrites any earlier file for the same process and port. Null content is stored as
            // an empty file.
            System.IO.File.WriteAllText(filePath, content ?? string.Empty);
        }

        /// <summary>
        /// Clears a used port.
        /// </summary>
        /// <param name="port">Port number.</param>
        public static void ClearUsedPort(int port)
        {
            var path = getFolderPath();
            var fileName = getFileName(port);
            var filePath = System.IO.Path.Combine(path, fileName);
            // Does nothing when no file exists for this process and port.
            if (System.IO.File.Exists(filePath))
                System.IO.File.Delete(filePath);
        }

        /// <summary>
        /// Gets information about used ports and process IDs.
        /// </summary>
        public static IEnumerable<ProcessPortInfo> GetProcessPortInfos()
        {
            var list = new List<ProcessPortInfo>();

            // The wildcard also matches names such as norvofen.x.tmp; the regex below filters
            // these out.
            var filePaths = Directory.GetFiles(getFolderPath(), FileNameSearchPattern);
            foreach (var filePath in filePaths)
            {
                var fileName = System.IO.Path.GetFileNameWithoutExtension(filePath);
                var m = Regex.Match(fileName, FileNameRegexPattern, RegexOptions.Singleline);
                if (m.Success)
                {
                    list.Add(new ProcessPortInfo
                             {
                                 ProcessID = Convert.ToInt32(m.Groups[1].Value),
                                 Port      = Convert.ToInt32(m.Groups[2].Value),
                                 Content   = File.ReadAllText(filePath),
                             });
                }
            }

            // Returns an array copy, which is empty when no file matches.
            return list.ToArray();
        }

        /// <summary>
        /// The setters are internal, so only this assembly fills records.
        /// </summary>
        public class ProcessPortInfo
        {
            public int    ProcessID { get; internal set; }
            public int    Port      { get; internal set; }
            public string Content   { get; internal set; }
        }
    }
}
