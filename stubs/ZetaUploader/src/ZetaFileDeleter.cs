// Stand-in for ZetaUploader.ClientLib: deletes the given files or folders when disposed, for
// temporary files that live as long as a using block. Null paths are skipped; a path that
// cannot be deleted is traced and left.
namespace ZetaUploader.ClientLib
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;

    public sealed class ZetaFileDeleter : IDisposable
    {
        private readonly string[] _paths;

        public ZetaFileDeleter(string path)
            : this(new[] { path })
        {
        }

        public ZetaFileDeleter(IEnumerable<string> paths)
        {
            _paths = (paths ?? Enumerable.Empty<string>()).Where(p => !string.IsNullOrEmpty(p)).ToArray();
        }

        /// <summary>The (first) path deleted on dispose; null when none was given.</summary>
        public string FilePath => _paths.FirstOrDefault();

        public void Dispose()
        {
            foreach (var path in _paths)
            {
                try
                {
                    if (Directory.Exists(path))
                    {
                        Directory.Delete(path, true);
                    }
                    else if (File.Exists(path))
                    {
                        File.SetAttributes(path, FileAttributes.Normal);
                        File.Delete(path);
                    }
                }
                catch (Exception x) when (x is IOException || x is UnauthorizedAccessException)
                {
                    Trace.TraceWarning($"Could not delete '{path}': {x.Message}");
                }
            }
        }
    }
}
