using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.Annotations;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using EltaTor.Tools;
using EltaTor.Tools.Text;

namespace NorvoFen.Main.Backup
{
    /// <summary>
    ///     Liest Dateiinformationen zu einer Backup-Datei aus.
    ///     Diese Klasse wird für die Databinding der Backup-Dateien des Main-MDI im Backup-Manager verwendet.
    /// </summary>
    public class BackupArchiveFileInfo
    {
        private readonly ZlpFileInfo _file;

        public BackupArchiveFileInfo(ZlpFileInfo file)
        {
            _file = file;
        }

        public ZlpFileInfo File { get { return _file; } }
        
        /// <summary>
        ///     Liest den Namen des Projekts ohne Jahr und Zip-Extension aus einem Dateinamen aus.
        ///     Liefert einen leeren String, falls keine Datei mit zugeordnetem Namen vorliegt.
        /// </summary>
        [UsedImplicitly]
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
        public string Name
        {
            get
            {
                if (!_file.Exists)
                {
                    return string.Empty;
                }
                return ProjectBackupController.ExtractWebProjectNameFromZipFileName(_file.Name, true);
            }
        }

        /// <summary>
        ///     Liest die Größe einer Backup-Datei in Bytes aus.
        /// </summary>
        [UsedImplicitly]
        public long FileSize
        {
            get
            {
                if (!_file.Exists)
                {
                    return 0;
                }
                return _file.Length;
            }
        }

        /// <summary>
        ///     Liest die Änderungszeit einer Backup-Datei aus.
        /// </summary>
        [UsedImplicitly]
        public DateTime FileChangeDate
        {
            get
            {
                if (!_file.Exists)
                {
                    return DateTime.MinValue;
                }
                return _file.LastWriteTime;
            }
        }

        /// <summary>
        ///     Liefert die Größe an das System angepasst als Text.
        ///     Liefert einen leeren String, falls keine Datei mit zugeordnetem Namen vorliegt.
        /// </summary>
        [UsedImplicitly]
        public string PrintableFileSize
        {
            get
            {
                if (!_file.Exists)
                {
                    return string.Empty;
                }
                return StringHelper.FormatFileSize(FileSize);
            }
        }

        /// <summary>
        ///     Formatiert die Änderungszeit der Datei defaultmäßig mit FormattingHelperGerman.FormatAgo.
        ///     Liefert einen leeren String, falls keine Datei mit zugeordnetem Namen vorliegt.
        /// </summary>
        [UsedImplicitly]
        public string FormattedFileChangeDate
        {
            get
            {
                DateTime fcDate = FileChangeDate;
                if (fcDate <= DateTime.MinValue)
                {
                    return string.Empty;
                }
                return FormattingHelperGerman.FormatAgo(fcDate);
            }
        }
    }
}
