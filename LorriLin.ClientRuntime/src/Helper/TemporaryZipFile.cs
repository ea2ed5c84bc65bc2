using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace LorriLin.ClientRuntime.Helper
{
    /// <summary>
    /// Create a temporary zip file
    /// </summary>
    internal sealed class TemporaryZipFile : IDisposable
    {
        private string _tempFilePath;
        private readonly TemporaryFilesHolder _temporaryFiles;

        private FileStream _fileOutputStream;
        private ZipOutputStream _zipOutputStream;

        /// <summary>
        ///     dispose flag
        /// </summary>
        private bool _disposedValue;

        /// <summary>
        ///     Size of the added files in bytes before zipping
        /// </summary>
        public long CurrentUnzippedSizeBytes { get; private set; }

        public TemporaryZipFile(TemporaryFilesHolder temporaryFiles)
        {
            _temporaryFiles = temporaryFiles;

            New();
        }

        /// <summary>
        /// Creates a new zip file in a temp path
        /// Ensures file deletion, when no longer needed
        /// </summary>
        public void New()
        {
            CurrentUnzippedSizeBytes = 0;

            _tempFilePath = Path.Combine(Path.GetTempPath(), $"zppft-{Guid.NewGuid():N}.zip");
            _temporaryFiles.AddFile(_tempFilePath);

            _fileOutputStream = new FileStream(_tempFilePath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None);

            _zipOutputStream = new ZipOutputStream(_fileOutputStream)
            {
                UseZip64 = UseZip64.Off
            };

            _zipOutputStream.SetLevel(9);
        }

        /// <summary>
        ///     Progress Notifier
        ///     Returns wether stop or not
        /// </summary>
        public Func<bool> Progress { get; set; }

        /// <summary>
        ///     path of temp file
        /// </summary>
        public string TempFilePath => _tempFilePath;

        /// <summary>
        /// Add a file to archive.
        /// File size counts the unzipped file size for progress.
        /// May throws exceptions, when no zip object created/availeble.
        /// </summary>
        /// <param name="localFilePath">local file path</param>
        /// <param name="relativeFilePathInZip">The relative archive file path.</param>
        public void AddFile(FileInfo localFilePath, string relativeFilePathInZip)
        {
            if (_fileOutputStream == null || _zipOutputStream == null)
            {
                throw new Exception();
            }

            var entry = new ZipEntry(string.IsNullOrEmpty(relativeFilePathInZip)
                ? Path.GetFileName(localFilePath.FullName)
                : relativeFilePathInZip)
            {
                DateTime = DateTime.Now
            };

            _zipOutputStream.PutNextEntry(entry);

            // add file to zip:
            using (var fs = new FileStream(localFilePath.FullName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (var reader = new BinaryReader(fs))
                {
                    var buffer = new byte[16384];
                    int bytesRead;

                    do
                    {
                        bytesRead = reader.Read(buffer, 0, buffer.Length);
                        _zipOutputStream.Write(buffer, 0, bytesRead);
                    } while (bytesRead > 0);
                }
            }

            _zipOutputStream.CloseEntry();

            CurrentUnzippedSizeBytes += localFilePath.Length;
        }

        /// <summary>
        /// Close current Zip.
        /// </summary>
        public void Finish()
        {
            if (CurrentUnzippedSizeBytes > 0)
            {
                _zipOutputStream?.Finish();
            }

            _zipOutputStream?.Dispose();
            _fileOutputStream?.Dispose();

            _zipOutputStream = null;
            _fileOutputStream = null;
        }

        /// <summary>
        /// real dispose
        /// </summary>
        private void doDispose()
        {
            if (_disposedValue) return;

            Finish();

            _disposedValue = true;
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~TemporaryZipFile()
        {
            doDispose();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            doDispose();
            GC.SuppressFinalize(this);
        }
    }
}
