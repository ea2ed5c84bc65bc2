using System;
using System.Collections.Generic;
using System.IO;

namespace LorriLin.ClientRuntime.Helper
{
    /// <summary>
    /// Thrash container for temporary files.
    /// Files will be deleted automaticly.
    /// </summary>
    internal sealed class TemporaryFilesHolder : IDisposable
    {
        /// <summary>
        /// filepaths to delete
        /// </summary>
        private readonly List<string> _filePaths = new List<string>();

        /// <summary>
        /// dispose flag
        /// </summary>
        private bool _disposedValue;

        /// <summary>
        /// Add a new file, wich will be deleted later.
        /// </summary>
        /// <param name="filePath">The filepath</param>
        public void AddFile(string filePath)
        {
            _filePaths.Add(filePath);
        }

        /// <summary>
        /// real worker
        /// </summary>
        private void doDispose()
        {
            if (_disposedValue) return;

            // detach files:
            while (_filePaths.Count > 0)
            {
                // get first
                var filePath = _filePaths[0];
                // remove from list, because file is deletable:
                _filePaths.RemoveAt(0);
                // delete:
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }

            _disposedValue = true;
        }

        /// <summary>
        ///     Destructor
        /// </summary>
        ~TemporaryFilesHolder()
        {
            doDispose();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            doDispose();
            GC.SuppressFinalize(this);
        }
    }
}
