using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace RalroVik.Shared
{
    /// <summary>
    /// Verwaltet Temp-Dateien, um Ports zu reservieren.
    /// 
    /// Der Dateiname enthält die PID des Prozesses, der den Port benutzt.
    /// Im finally-Block soll der Port wieder freigegeben werden.
    /// Sollte der im finally-Block die Seite unberechenbar Feierabend
    /// machen (schlimmstenfalls Absturz) würde der Port nicht mehr freigegeben.
    /// 
    /// Das Umleitungsprogramm zieht aus den existierenden Temp-Dateien
    /// Informationen zu Port + Process heraus. Von den Prozessen kann
    /// nur ein kleiner Teil wirklich noch existieren.
    /// </summary>
    static class UsedPortStorage
    {
        #region Constant definitions

        /// <summary>
        /// The process id comes first and the port second, e.g. PID 4120 and port 8080 give
        /// "norvofen.4120.8080.tmp"; the regex below reads the groups back in that order.
        /// </summary>
        private const String FileNameFormat = "norvofen.{0}.{1}.tmp";
        private const String FileNameSearchPattern = "norvofen.*.tmp";
        /// <summary>
        /// Matched against the name without ".tmp", so the pattern has no extension; names with
        /// anything other than two digit runs are skipped.
        /// </summary>
        private const String FileNameRegexPattern = @"^norvofen\.(\d+)\.(\d+)$";

        #endregion


        #region File and Folder naming strategy

        private static String getFolderPath()
        {
            return Path.GetTempPath();
        }

        private static String getFileName(Int32 port)
        {
            return String.Format(
                FileNameFormat,
                Process.GetCurrentProcess().Id,
                port);
        }

        #endregion


        #region Operations

        /// <summary>
        /// Reserviert einen Port
        /// </summary>
        public static void StoreUsedPort(Int32 port, String content = null)
        {
            var folderPath = getFolderPath();
            // Makes sure the temp folder exists before writing the marker file into it.
            Directory.CreateDirectory(folderPath);
            var fileName = getFileName(port);
            var filePath = Path.Combine(folderPath, fileName);
            // A null content is written as an empty file, so the marker exists and is listed even
            // without content.
            File.WriteAllText(filePath, content ?? String.Empty);
        }

        /// <summary>
        /// Gibt einen Port wieder frei
        /// </summary>
        public static void ClearUsedPort(Int32 port)
        {
            // Only the marker of the current process is removed, because the file name includes
            // this process's id; a port stored by another process stays listed.
            var folderPath = getFolderPath();
            var fileName = getFileName(port);
            var filePath = Path.Combine(folderPath, fileName);

            if (File.Exists(filePath)) File.Delete(filePath);
        }

        /// <summary>
        /// Enthält die Process-Informationen zu einem Temp-FIle
        /// </summary>
        public class ProcessPortInfo
        {
            /// <summary>
            /// Prozess-ID mit Download
            /// </summary>
            public Int32 ProcessID { get; internal set; }

            /// <summary>
            /// Port des Downloads
            /// </summary>
            public Int32 Port { get; internal set; }

            /// <summary>
            /// Content des Temp-Files
            /// </summary>
            public String Content { get; internal set; }
        }

        /// <summary>
        /// Generiert eine Liste von PID + Port
        /// </summary>
        public static IEnumerable<ProcessPortInfo> GetProcessPortInfos()
        {
            var resultList = new List<ProcessPortInfo>();

            // Lists markers from every process, including processes that have already ended, so
            // callers must not assume each PID is still running.
            var fileNames = Directory.GetFiles(getFolderPath(), FileNameSearchPattern);

            foreach (var fileName in fileNames)
            {
                var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
                var m = Regex.Match(fileNameWithoutExtension, FileNameRegexPattern, RegexOptions.Singleline);

                if (m.Success)
                {
                    // Convert.ToInt32 throws on digit runs beyond Int32 range, and ReadAllText
                    // throws if the file was deleted after listing; either ends the whole listing.
                    resultList.Add(new ProcessPortInfo
                    {
                        ProcessID = Convert.ToInt32(m.Groups[1].Value),
                        Port = Convert.ToInt32(m.Groups[2].Value),
                        Content = File.ReadAllText(fileName),
                    });
                }
            }

            return resultList.ToArray();
        }

        #endregion
    }
}
