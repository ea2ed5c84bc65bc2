// Stand-in for ZetaUploader.ClientLib: the path of a new temporary file (with the given
// extension) that is deleted when disposed.
namespace ZetaUploader.ClientLib
{
    using System;
    using System.IO;

    public sealed class ZetaTemporaryFileCreator : IDisposable
    {
        private readonly ZetaFileDeleter _deleter;

        public ZetaTemporaryFileCreator(string extension)
        {
            FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + (extension ?? string.Empty));
            _deleter = new ZetaFileDeleter(FilePath);
        }

        public string FilePath { get; }

        public void Dispose()
        {
            _deleter.Dispose();
        }
    }
}
